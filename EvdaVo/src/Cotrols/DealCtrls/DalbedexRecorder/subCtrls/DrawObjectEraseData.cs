/*
 * Keeps a control's edit history in four separate OpterLogTmp logs, one each for erase steps,
 * element properties, bounds and text. Each log has an Add overload and back/front accessors that
 * move that log's cursor. GetIntialData scans a bitmap and records the position and alpha of every
 * pixel whose alpha is non-zero. The records go, in row-major order, into three parallel arrays.
 */
using EvdaVo.CoreHelper.UIHelper;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    /// <summary>
    /// 绘图对象
    /// </summary>
    [Serializable]
    public class DrawObjectEraseData
    {
        /// <summary>
        /// Index i across DataErasesX, DataErasesY and Transport describes one pixel: its x, its y
        /// and its alpha.
        /// </summary>
        public short[] DataErasesX = null;
        public short[] DataErasesY = null;
        public byte[] Transport = null;
        public string ctrlname =  "";
        /// <summary>
        /// History of erase steps; GetBackEraseData moves its cursor back and GetFrontEraseData
        /// moves it forward.
        /// </summary>
        public OpterLogTmp<OnceEraseData> HisEraseOPTs = new OpterLogTmp<OnceEraseData>();

        public OpterLogTmp<ElemtProp> HisEleProsOPTs = new OpterLogTmp<ElemtProp>();
        public OpterLogTmp<RECTTEXT> HisBoundsOPTs = new OpterLogTmp<RECTTEXT>();
        public OpterLogTmp<string> HisTextOPTs = new OpterLogTmp<string>();

        public void Add(OnceEraseData onceEraseData)
        {
            this.HisEraseOPTs.Add(onceEraseData);
        }

        /// <summary>
        /// Returns the entry at the log's cursor, then moves the cursor one step back;
        /// OpterLogTmp.GetBack handles the start of the log and an empty log.
        /// </summary>
        public OnceEraseData GetBackEraseData()
        {
            return this.HisEraseOPTs.GetBack();
        }

        /// <summary>
        /// Returns null straight after any Add, because OpterLogTmp.GetFront yields default until
        /// GetBack has been called.
        /// </summary>
        public OnceEraseData GetFrontEraseData()
        {
            return this.HisEraseOPTs.GetFront();
        }

        public void Add(ElemtProp elemtprop)
        {
            this.HisEleProsOPTs.Add(elemtprop);
        }
        public ElemtProp GetBackElePros()
        {
            return this.HisEleProsOPTs.GetBack();
        }

        public ElemtProp GetFrontElePros()
        {
            return this.HisEleProsOPTs.GetFront();
        }

        public void Add(RECTTEXT bound)
        {
            this.HisBoundsOPTs.Add(bound);
        }
        public RECTTEXT GetBackBounds()
        {
            return this.HisBoundsOPTs.GetBack();
        }
        public RECTTEXT GetFrontBounds()
        {
            return this.HisBoundsOPTs.GetFront();
        }

        public void Add(string text)
        {
            this.HisTextOPTs.Add(text);
        }
        public string GetBackText()
        {
            return this.HisTextOPTs.GetBack();

        }
        public string GetFrontText()
        {
            return this.HisTextOPTs.GetFront();
        }


        /// <summary>
        /// Locks the whole bitmap as 32bpp ARGB, read-only, and reads byte 3 of each 4-byte pixel,
        /// which holds alpha in GDI+'s B, G, R, A byte order. Each row starts at a multiple of
        /// Stride because scan lines may be padded.
        /// </summary>
        public unsafe void GetIntialData(Bitmap orBit)
        {
            if (orBit != null)
            {
                // Only DataErasesX is reset, so a fully transparent bitmap leaves it null while
                // DataErasesY and Transport keep their earlier contents.
                DataErasesX = null;
                List<PointG> ListPos = new List<PointG>();
                List<byte> ListTran = new List<byte>();
                System.Drawing.Imaging.BitmapData bmpDataB = orBit.LockBits(new Rectangle(0, 0,
                         orBit.Width, orBit.Height),
                        System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                byte* ptrB = (byte*)(bmpDataB.Scan0.ToPointer());
                // Coordinates are counted as short to match the short arrays that store them.
                for (short y = 0; y < orBit.Height; y++)
                {
                    int pos = y * bmpDataB.Stride;
                    for (short x = 0; x < orBit.Width; x++)
                    {
                        int i = pos + x * 4;
                        var tran = ptrB[i + 3];
                        // A 100x100 image containing one 10x10 area of non-zero alpha yields 100
                        // entries.
                        if (tran != 0)
                        {
                            ListPos.Add(new PointG(x, y));
                            ListTran.Add(tran);
                        }
                    }
                }
                if (ListPos.Count > 0)
                {
                    DataErasesX = new short[ListPos.Count];//记录消除矩阵像素区域
                    DataErasesY = new short[ListPos.Count];//记录消除矩阵像素区域
                    Transport = ListTran.ToArray();
                    for (int i = 0; i < ListPos.Count; i++)
                    {
                        DataErasesX[i] = ListPos[i].X;
                        DataErasesY[i] = ListPos[i].Y;
                    }
                    ListPos.Clear();
                    ListTran.Clear();
                    ListTran = null;
                    ListPos = null;
                }
                // Releases the lock taken above; ptrB is only valid up to this call.
                orBit.UnlockBits(bmpDataB);
            }
        }

    }
}
