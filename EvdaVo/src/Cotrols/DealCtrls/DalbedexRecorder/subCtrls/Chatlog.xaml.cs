/*
 * Holds small data types for the recorder's subtitle controls: a search-list item, a toggle that
 * switches subtitle display between one and two languages, a 16-bit point with a 4-byte packed
 * form, and drawing element properties. The toggle writes the chosen style to both the subtitle
 * form and the project config, so the two stay in step. The two PointG.GetData overloads undo each
 * other for byte arrays whose length is a multiple of 4.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;


namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    public class ItemData                      //搜索容器中子的元素
    {
        public System.Drawing.Image Img { set; get; }   //显示类型的图标
        public string MenuName { set; get; }   //具体存储路径，如此处存储年份和接近用户需要的年份的时间差
        public string InfoName { set; get; }    //显示的具体信息 ，如此处显示具体年份
    }

    /// <summary>
    /// 双语字幕显示切换
    /// </summary>
    public class CDoubleSelM : CDoubleSel
    {
        /// <summary>
        /// A click does something only when IsCanAliTrans is set and no recording is running. Each
        /// accepted click flips isChooseTime, swaps the background image, and stores the new style
        /// on both FrmSubtitle.Instance and ProjectConfig.Instance.
        /// </summary>
        protected override void CDoubleSel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (EvdaVo.Global.GLobalRecord.IsCanAliTrans && !EvdaVo.Protocol.RecordCom.IsRecording)
            {
                if (isChooseTime)
                {
                    this.BackgroundImage = EvdaVo.Properties.Resources.M_unsel;
                    isChooseTime = false;
                    EvdaVo.MsgForms.FrmSubtitle.Instance.LanguageShow = SytaRo.E_LANSHOWSTYLE.SINGLE_LAN;
                    SytaRo.ProjectConfig.Instance.LanShowStyle = SytaRo.E_LANSHOWSTYLE.SINGLE_LAN;
                }
                else
                {
                    this.BackgroundImage = EvdaVo.Properties.Resources.M_sel;
                    isChooseTime = true;
                    EvdaVo.MsgForms.FrmSubtitle.Instance.LanguageShow = SytaRo.E_LANSHOWSTYLE.DOUBLE_LAN;
                    SytaRo.ProjectConfig.Instance.LanShowStyle = SytaRo.E_LANSHOWSTYLE.DOUBLE_LAN;
                }
            }
        }

        public CDoubleSelM()
        {
        }
    }

    [Serializable]
    public struct PointG
    {
        public short X;
        public short Y;

        /// <summary>
        /// Stores width as X and height as Y, with no scaling or checks.
        /// </summary>
        public PointG(short width, short height)
        {
            X = width;
            Y = height;
        }

        public PointG(System.Drawing.Point px)
        {
            // In the default unchecked context the cast keeps only the low 16 bits, so an X of
            // 40000 becomes -25536.
            X = (short)px.X;
            Y = (short)px.Y;
        }

        /// <summary>
        /// 点数组转为字节数组(每点4字节)
        /// </summary>
        public static byte[] GetData(PointG[] data)
        {
            if (data == null)
                return null;

            // Each point takes 4 bytes, with X in the first two and Y in the next two, in
            // BitConverter's machine byte order. For 3 points the buffer is 12 bytes, and point 2
            // starts at offset 8.
            byte[] bytes = new byte[data.Length * 4];
            for (int index = 0; index < data.Length; index++)
            {
                int offset = index * 4;
                byte[] part = BitConverter.GetBytes(data[index].X);
                bytes[offset] = part[0];
                bytes[offset + 1] = part[1];
                part = BitConverter.GetBytes(data[index].Y);
                bytes[offset + 2] = part[0];
                bytes[offset + 3] = part[1];
            }
            return bytes;
        }

        /// <summary>
        /// 字节数组转为点数组(每点4字节)
        /// </summary>
        public static PointG[] GetData(byte[] data)
        {
            if (data == null)
                return null;

            // The point count is the length divided by 4, so 8 bytes give 2 points, read from
            // offsets 0 and 4 in the layout that GetData(PointG[]) writes.
            PointG[] points = new PointG[data.Length / 4];
            byte[] buffer = new byte[2];
            short x, y;
            int index = 0;
            for (int offset = 0; offset < data.Length; offset += 4, index++)
            {
                buffer[0] = data[offset];
                buffer[1] = data[offset + 1];
                x = BitConverter.ToInt16(buffer, 0);
                buffer[0] = data[offset + 2];
                buffer[1] = data[offset + 3];
                y = BitConverter.ToInt16(buffer, 0);
                points[index] = new PointG(x, y);
            }
            return points;
        }
    }

    [Serializable]
    public struct ElemtProp
    {
        /// <summary>
        /// DefaultValue is only metadata for designers and serializers, so a new ElemtProp still
        /// has Color and Width at 0 unless the constructor sets them.
        /// </summary>
        [DefaultValue(-1)]
        public int Color;
        [DefaultValue(-1)]
        public int Width;
        public string Name;

        public ElemtProp(int color, int width, string name = "微软雅黑")
        {
            Color = color;
            Width = width;
            Name = name;
        }
    }
}
