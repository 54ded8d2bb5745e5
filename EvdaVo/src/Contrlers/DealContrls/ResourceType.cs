/*
 * Defines serializable records that store and rebuild workspace content: fonts, raw 32-bit ARGB
 * bitmaps, and picture, drawing and text edit controls. Each control record class copies state
 * from a live control in GetDataFromCtrl and creates a new control from that state in GetFromData.
 * The index field is carried into the new control's Tag and Name. DalbedexSourePage keeps a page's
 * records in one list keyed by index and writes it to LPG{name}.xml under GLobalRecord.WorkDBPath.
 * SourceModal tracks .bmp files in a workspace folder and mirrors that list in SourceModal.xml;
 * the remaining classes are plain field holders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;


using System.Windows.Forms;
using EvdaVo;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using DalbedexUtility;
using System.IO;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder.subCtrls;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Global;
using EvdaVo.CoreHelper;
namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// 可序列化的字体数据
    /// </summary>
    [Serializable]
    public class LukeFont
    {
        public string Fname;//字体名
        public float Size;//字号
        public bool Bold;
        public bool Italic;
        public bool Underline;

        public LukeFont()
        {
        }
        /// <summary>
        /// Captures only the family name, size and the bold, italic and underline flags, so
        /// strikeout and the size unit are dropped; GetFromData restores the size through the
        /// Font(string, float, FontStyle) constructor, which uses points.
        /// </summary>
        public LukeFont(Font font)
        {
            Size = font.Size;
            Fname = font.FontFamily.Name;
            Bold = font.Bold;
            Italic = font.Italic;
            Underline = font.Underline;
        }
        /// <summary>
        /// 复原字体
        /// </summary>
        public Font GetFromData()
        {
            // ORs the stored flags onto Regular; for example, Bold and Underline give
            // FontStyle.Bold | FontStyle.Underline.
            FontStyle style = FontStyle.Regular;
            if (Bold)
                style |= FontStyle.Bold;
            if (Italic)
                style |= FontStyle.Italic;
            if (Underline)
                style |= FontStyle.Underline;
            return new Font(Fname, Size, style);
        }
    }

    //图片cotrol
    [Serializable]
    public class DalbedexImg
    {
        public int Width;//宽度
        public int Height;//高度
        public int BgTye;//背景是棋盘还是白板
        /// <summary>
        /// Raw locked-bitmap bytes in Format32bppArgb, row after row, Stride * Height long; in
        /// memory each pixel is stored as B, G, R, A.
        /// </summary>
        public byte[] FColorData;//前景色数据

        /// <summary>
        /// Sets only the background kind; Width, Height and FColorData stay at their defaults, so
        /// Transform2Img returns null.
        /// </summary>
        public DalbedexImg(int BgTye)
        {
            this.BgTye = BgTye;
        }
        /// <summary>
        /// An empty name or a missing file leaves the pixel data null.
        /// </summary>
        public DalbedexImg(string filename)
        {
            Transform(filename);
        }

        public DalbedexImg(Bitmap bitmap)
        {
            GetDataFromImg(bitmap);
        }
        /// <summary>
        /// 序列化转换成一张图片
        /// </summary>
        public System.Drawing.Bitmap Transform2Img()
        {
            // Null data yields null rather than an empty bitmap; otherwise Width and Height must
            // match the stored byte count.
            if (FColorData != null)
            {
                MemoryStream myMemoryStream = new MemoryStream(this.FColorData);
                return ByteGrayRgb32Img(FColorData, this.Width, this.Height);
            }
            return null;

        }
        private void GetDataFromImg(Bitmap bit)
        {
            Width = bit.Width;
            Height = bit.Height;
            FColorData = ByteGrayRgb32Img(bit);
        }
        private void Transform(string filename)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                if (File.Exists(filename))
                {
                    // The image is loaded, its pixels are copied, and it is disposed, so this
                    // object does not keep the file open.
                    var img = System.Drawing.Image.FromFile(filename);
                    Width = img.Width;
                    Height = img.Height;
                    FColorData = ByteGrayRgb32Img((Bitmap)img);
                    img.Dispose();

                }
            }
        }
        /// <summary>
        /// 将图片转化为一个byte数组
        /// </summary>
        /// <param name="bit"></param>
        /// <returns></returns>
        private unsafe byte[] ByteGrayRgb32Img(Bitmap bit)
        {
            if (bit != null)
            {
                // Locking with Format32bppArgb makes GDI+ hand out pixels in that format whatever
                // the source format is, so the copy is always 4 bytes per pixel; a 10 x 5 image
                // gives Stride 40 and 200 bytes.
                BitmapData bitmapdata = bit.LockBits(new Rectangle(0, 0, bit.Width, bit.Height), ImageLockMode.ReadOnly,
                                                     System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                byte* pix = (byte*)bitmapdata.Scan0.ToPointer();
                int byteLen = bitmapdata.Stride * bit.Height;
                byte[] pixvalues = new byte[byteLen];
                fixed (byte* ptr = pixvalues)
                {
                    for (int i = 0; i < byteLen; i++)
                    {
                        pixvalues[i] = pix[i];
                    }
                }

                bit.UnlockBits(bitmapdata);
                return pixvalues;
            }
            return null;
        }
        /// <summary>
        /// 将byte数组转化为一张图片
        /// </summary>
        private unsafe Bitmap ByteGrayRgb32Img(byte[] bytes, int width, int height)
        {
            // A new Bitmap(width, height) is already Format32bppArgb, so the bytes copy straight
            // in; the array must hold at least Stride * height bytes, or the indexer throws past
            // its end.
            Bitmap bit = new Bitmap(width, height);
            BitmapData bitmapdata = bit.LockBits(new Rectangle(0, 0, bit.Width, bit.Height), ImageLockMode.ReadWrite,
                                                 PixelFormat.Format32bppArgb);

            byte* pix = (byte*)bitmapdata.Scan0.ToPointer();
            int byteLen = bitmapdata.Stride * bit.Height;
            fixed (byte* ptr = bytes)
            {
                for (int i = 0; i < byteLen; i++)
                {
                    pix[i] = bytes[i];
                }
            }
            bit.UnlockBits(bitmapdata);

            return bit;
        }

    }
    /// <summary>
    /// 此类对应在CEditPic的原始数据。可以被序列化。
    /// </summary>
    [Serializable]
    public class DalbedexCtrlBase
    {
        /// <summary>
        /// Identity of the record within a page: ChangeData replaces by it, Remove deletes by it,
        /// and GetFromData puts it back into the control's Tag and Name.
        /// </summary>
        public int index;//在分配空间的时候会有用
        public EvdaVo.CoreHelper.UIHelper.RECT Rect;//此条记录的空间位置
        public EvdaVo.CoreHelper.UIHelper.RECTTEXT BeforeBound;//编辑前的边界文字框大小
        public bool IsExist = true;//橡皮是否擦除他
        public Single Angle = 0;//翻转的角度
        public int DrawWinFormType = 0;
        public DrawObjectEraseData drawObjectEraseData = null;
    }
    /// <summary>
    /// 此类对应在CEditPic的原始数据。可以被序列化。
    /// </summary>
    [Serializable]
    public class DalbedexImgCtrl : DalbedexCtrlBase
    {
        public DalbedexImg Img;//图片的背景
        public int FrameColor;
        public int FrameWidth;
        /// <summary>
        /// 取出保存的图片
        /// </summary>
        public Bitmap GetImg()
        {
            return Img?.Transform2Img();
        }
        /// <summary>
        /// 将一个对象转化为当前的状态
        /// </summary>
        /// <param name="selCtrl"></param>
        public void GetDataFromCtrl(CEditPic selCtrl)
        {

            // Tag must hold a boxed int, or the unboxing cast throws.
            this.index = (int)selCtrl.Tag;
            this.Rect = new EvdaVo.CoreHelper.UIHelper.RECT()
            {
                Left = selCtrl.Location.X,
                Top = selCtrl.Location.Y,
                Width = selCtrl.Width,
                Height = selCtrl.Height
            };

            // A control without a back bitmap leaves Img untouched, so a reused record keeps its
            // previous picture.
            if (selCtrl.picbx.bitback != null)
                this.Img = new DalbedexImg(selCtrl.picbx.bitback);
            this.drawObjectEraseData = selCtrl.drawObjModifyData;
            this.IsExist = selCtrl.IsExist;
            this.BeforeBound = selCtrl.BeforeBound;
            this.DrawWinFormType = selCtrl.DrawWinFormType;
        }
        /// <summary>
        /// 复原工作台对象
        /// </summary>
        /// <returns></returns>
        public CEditPic GetFromData()
        {
            CEditPic newCtrl = new CEditPic()
            {
                Location = new System.Drawing.Point(this.Rect.Left, this.Rect.Top),
                Width = this.Rect.Width,
                Height = this.Rect.Height,
            };

            if (Img != null)
                newCtrl.picbx.bitback = Img.Transform2Img();
            // FrameColor is applied as BackColor but is not filled by GetDataFromCtrl, so on a
            // record set only there it stays 0, which Color.FromArgb turns into transparent black.
            newCtrl.BackColor = Color.FromArgb(this.FrameColor);

            newCtrl.Tag = this.index;
            newCtrl.Name = newCtrl.Tag.ToString();
            newCtrl.IsExist = this.IsExist;
            newCtrl.BeforeBound = this.BeforeBound;
            newCtrl.drawObjModifyData = this.drawObjectEraseData;
            newCtrl.DrawWinFormType = this.DrawWinFormType;
            return newCtrl;
        }
    }
    /// <summary>
    /// 此类对应在CEditDraw的原始数据。可以被序列化。
    /// </summary>
    [Serializable]
    public class DalbedexDrawCtrl : DalbedexImgCtrl
    {
        /// <summary>
        /// Nullable struct snapshot of the control's drawing object; it is null when the control
        /// had none.
        /// </summary>
        public DrawObjectBack? drawObjectBack = null;
        /// <summary>
        /// Pixel coordinates with per-point alpha, as built by GetImgDate; record and control pass
        /// this same reference back and forth without copying it.
        /// </summary>
        public ImgData imgData = null;
        /// <summary>
        /// Pixel size of the bitmap read by GetImgDate and rebuilt by GetToImg; (0, 0) means there
        /// is no bitmap.
        /// </summary>
        public PointG Size = new PointG(0, 0);
        /// <summary>
        /// 将一个对象转化为当前的状态
        /// </summary>
        /// <param name="selCtrl"></param>
        public void GetDataFromCtrl(CEditDraw selCtrl)
        {
            // This overload is chosen for a CEditDraw argument, while the base-class CEditPic
            // overload stays callable.
            this.index = (int)selCtrl.Tag;
            this.Rect = new EvdaVo.CoreHelper.UIHelper.RECT()
            {
                Left = selCtrl.Location.X,
                Top = selCtrl.Location.Y,
                Width = selCtrl.Width,
                Height = selCtrl.Height
            };
            // The drawing object is snapshotted only when present; otherwise the earlier value
            // remains.
            if (selCtrl.dobj != null)
            {
                drawObjectBack = new DrawObjectBack(selCtrl.dobj);
            }
            this.drawObjectEraseData = selCtrl.drawObjModifyData;
            this.imgData = selCtrl.imgData;
            this.BeforeBound = selCtrl.BeforeBound;
            this.IsExist = selCtrl.IsExist;
            this.DrawWinFormType = selCtrl.DrawWinFormType;
        }
        /// <summary>
        /// 复原工作台对象
        /// </summary>
        /// <returns></returns>
        public CEditDraw GetFromData()
        {
            // This GetFromData hides the base method of the same signature, so the static type of
            // the reference decides which runs; through a DalbedexImgCtrl variable, a CEditPic is
            // built instead.
            CEditDraw newCtrl = new CEditDraw()
            {
                Location = new System.Drawing.Point(this.Rect.Left, this.Rect.Top),
                Width = this.Rect.Width,
                Height = this.Rect.Height,
                Tag = (object)index,
                IsExist = this.IsExist,
                BeforeBound = this.BeforeBound,
                DrawWinFormType = this.DrawWinFormType
            };



            newCtrl.Name = newCtrl.Tag.ToString();


            // The drawing object is rebuilt from its snapshot before the erase data and point list
            // are handed over.
            if (drawObjectBack != null)
            {
                newCtrl.dobj = DrawObjectBack.GetDrawObject(drawObjectBack.Value);
            }
            newCtrl.drawObjModifyData = drawObjectEraseData;
            // Only hands the shared ImgData to the control; no bitmap is rendered here.
            GetToImg1(newCtrl);

            return newCtrl;
        }

        /// <summary>
        /// 将位图中的每一个透明度比较高的点都收集起来
        /// </summary>
        /// <param name="bit"></param>
        private unsafe void GetImgDate(Bitmap bit)
        {
            // Keeps every pixel whose alpha byte is non-zero, storing x, y and alpha in three
            // parallel arrays. A 3 x 2 bitmap with only (1,0) at alpha 255 and (2,1) at alpha 128
            // gives X [1, 2], Y [0, 1] and Transport [255, 128].
            if (bit != null)
            {
                // Width and height are narrowed to short, so values above 32767 wrap.
                this.Size.X = (short)bit.Width;
                this.Size.Y = (short)bit.Height;

                BitmapData btwm = bit.LockBits(new Rectangle(0, 0, bit.Width, bit.Height), ImageLockMode.ReadOnly,
                                              PixelFormat.Format32bppArgb);
                byte* pt = (byte*)btwm.Scan0.ToPointer();
                int nOffset = btwm.Stride * bit.Height;

                List<PointG> pdatas = new List<PointG>();
                List<byte> c = new List<byte>();
                for (short i = 0; i < btwm.Height; i++)
                {
                    int startWidth = i * btwm.Stride;

                    for (short j = 0; j < btwm.Width; j++)
                    {
                        // Byte offset of pixel (j, i) is the row start plus 4 bytes per pixel, and
                        // offset 3 in that group is alpha; with Stride 40, pixel (3, 2) starts at
                        // 80 + 12 = 92.
                        int str = startWidth + (j) * 4;
                        if (pt[str+3]!= 0)//表示改像素点有颜色
                        {
                            pdatas.Add(new PointG(j, i));
                            c.Add(pt[str + 3]);
                        }
                    }
                }
                // A fully transparent bitmap leaves the previous imgData in place.
                if (pdatas.Count > 0)
                {
                    this.imgData = new ImgData()
                    {
                        DataErasesX = new short[pdatas.Count],
                        DataErasesY = new short[pdatas.Count],
                        Transport = c.ToArray()

                    };
                    for (int i = 0; i < pdatas.Count; i++)
                    {
                        imgData.DataErasesX[i] = pdatas[i].X;
                        imgData.DataErasesY[i] = pdatas[i].Y;
                    }
                    pdatas.Clear();
                    c.Clear();
                    c = null;
                    pdatas = null;
                }
                bit.UnlockBits(btwm);
            }
        }
        /// <summary>
        /// Builds a bitmap of Size, or returns null when either dimension is 0. Without a snapshot
        /// it stays fully transparent; with IsBreak false the control's object is drawn in,
        /// otherwise the stored points are painted in the pen color.
        /// </summary>
        private unsafe Bitmap GetToImg(CEditDraw selCtrl)
        {
            if (Size.X * Size.Y != 0)
            {
                Bitmap bmp = new Bitmap(Size.X, Size.Y);
                if (drawObjectBack != null)
                {
                    if (!drawObjectBack.Value.IsBreak)
                    {
                        Graphics graphics = Graphics.FromImage(bmp);
                        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        // The object is cloned before drawing, so whatever DrawElement does to it
                        // never reaches selCtrl.dobj.
                        DrawObject dj = selCtrl.dobj.DeepClone();
                        EvdaVo.Protocol.RecordCom.DrawElement(graphics, dj);
                        graphics.Dispose();

                    }
                    else
                    {
                        BitmapData btwm = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite,
                                                      PixelFormat.Format32bppArgb);

                        Color color1 = Color.FromArgb(this.drawObjectBack.Value.PenColor);

                        byte* pt = (byte*)btwm.Scan0.ToPointer();
                        if (this.imgData != null && this.imgData.DataErasesY != null)
                        {
                            for (int i = 0; i < this.imgData.DataErasesY.Length; i++)
                            {
                                // Each stored point is written in memory order B, G, R, A, with
                                // color from PenColor and alpha from Transport; every point must
                                // lie within Size because the offset is not range-checked.
                                int dw = imgData.DataErasesY[i] * btwm.Stride + this.imgData.DataErasesX[i] * 4;
                                pt[dw] = color1.B;
                                pt[dw + 1] = color1.G;
                                pt[dw + 2] = color1.R;
                                pt[dw + 3] = this.imgData.Transport[i];

                            }
                        }

                        bmp.UnlockBits(btwm);

                    }
                }


                return bmp;
            }
            else
                return null;
        }
        private void GetImgDate(ImgData bit)
        {
            imgData = bit;
        }
        private void GetToImg1(CEditDraw selCtrl)
        {
            selCtrl.imgData = this.imgData;
        }

    }
    /// <summary>
    /// 此类对应在CEditText的原始数据。可以被序列化。
    /// </summary>
    [Serializable]
    public class DalbedexTextCtrl : DalbedexCtrlBase
    {
        /// <summary>
        /// Decides whether GetFromData applies BgColor; GetDataFromCtrl always writes false here.
        /// </summary>
        public bool IsLable = false;

        #region 业务逻辑
        public string Text;//文本内容
        public LukeFont LFont;//当前的字体
        public int FColor;//前景色
        public int BgColor;//背景色
        #endregion

        #region 业务方法
        /// <summary>
        /// 将一个对象转化为当前的状态
        /// </summary>
        /// <param name="selCtrl"></param>
        public void GetDataFromCtrl(CEditText selCtrl)
        {
            index = (int)selCtrl.Tag;
            // Position and size come from LocIntial, SWidth and RHeight rather than Location,
            // Width and Height, and GetFromData writes them back to the same properties.
            Rect = new EvdaVo.CoreHelper.UIHelper.RECT()
            {
                Left = (int)selCtrl.LocIntial.X,
                Top = (int)selCtrl.LocIntial.Y,
                Width = selCtrl.SWidth,
                Height = selCtrl.RHeight
            };

            BgColor = selCtrl.BackColor.ToArgb();
            FColor = selCtrl.ForeColor.ToArgb();
            Text = selCtrl.Text;
            Angle = selCtrl.Angle;
            IsLable = false;
            LFont = new LukeFont(selCtrl.Font);

            this.drawObjectEraseData = selCtrl.drawObjModifyData;
            this.IsExist = selCtrl.IsExist;
            this.BeforeBound = selCtrl.BeforeBound;
            this.DrawWinFormType = selCtrl.DrawWinFormType;
        }
        /// <summary>
        /// 复原工作台对象
        /// </summary>
        /// <returns></returns>
        public CEditText GetFromData()
        {
            CEditText newCtrl = new CEditText()
            {
                Text = this.Text
            };
            // Only label records restore the stored background; the others keep the new control's
            // default BackColor.
            if (IsLable)
                newCtrl.BackColor = Color.FromArgb(this.BgColor);
            newCtrl.ForeColor = Color.FromArgb(this.FColor);

            // SetFont runs after Font is assigned, and only when a font was stored.
            if (LFont != null)
            {
                newCtrl.Font = LFont.GetFromData();
                newCtrl.SetFont();
            }
            newCtrl.Angle = this.Angle;
            // Location is reset to (0, 0), and the stored position goes into LocIntial instead.
            newCtrl.Location = new System.Drawing.Point();
            newCtrl.LocIntial = new System.Drawing.Point(this.Rect.Left, this.Rect.Top);
            newCtrl.SWidth = this.Rect.Width;
            newCtrl.RHeight = this.Rect.Height;

            newCtrl.Tag = this.index;
            newCtrl.Name = newCtrl.Tag.ToString();
            newCtrl.IsExist = this.IsExist;
            newCtrl.BeforeBound = this.BeforeBound;
            newCtrl.drawObjModifyData = this.drawObjectEraseData;
            newCtrl.DrawWinFormType = this.DrawWinFormType;

            return newCtrl;
        }
        #endregion

    }

    /// <summary>
    /// 此类对应工作台的工作区。
    /// </summary>
    [Serializable]
    public class DalbedexSourePage
    {

        /// <summary>
        /// The page is stored as LPG{PicName}.xml; an empty name means Save will pick a free
        /// number.
        /// </summary>
        public string PicName = string.Empty;//页面名字
        public int maxIndex = 0;//当前记录编号
        public DalbedexImg BackImg;//背景图片
        public bool IsHasePErase = false;
        public int backcolor = -102;
        public int ImagType = -1;//背景是否为棋盘背景图，是为1，否为-1
        /// <summary>
        /// Records of all control kinds on the page, which ChangeData keeps unique by index.
        /// </summary>
        public List<DalbedexCtrlBase> dalbedexImg = new List<DalbedexCtrlBase>();
        public DalbedexImg Img;
        /// <summary>
        /// Static counter for unnamed pages: it starts at 0 in each process, and Save skips numbers
        /// whose page file already exists.
        /// </summary>
        private static int indexi = 0;
        public void Save()
        {
            string xmlpath = string.Empty;
            if (string.IsNullOrEmpty(this.PicName))
            {
                // Example: with indexi at 0 and both LPG0.xml and LPG1.xml present, the page is
                // named 2 and indexi moves to 3.
                while (File.Exists(Path.Combine(GLobalRecord.WorkDBPath, string.Format("LPG{0}.xml", indexi))))
                    indexi++;
                this.PicName = indexi.ToString() ?? "";
                indexi++;
            }

            // Both folders are created on demand before writing, though only WorkDBPath receives
            // the file here.
            if (!Directory.Exists(GLobalRecord.WorkDBPath))
                Directory.CreateDirectory(GLobalRecord.WorkDBPath);
            if (!Directory.Exists(GLobalRecord.WorkPicPath))
                Directory.CreateDirectory(GLobalRecord.WorkPicPath);

            xmlpath = Path.Combine(GLobalRecord.WorkDBPath, string.Format("LPG{0}.xml", this.PicName));
            SerializableClass.Save<DalbedexSourePage>(this, xmlpath);
        }
        /// <summary>
        /// Rebuilds the list without every record carrying this index, duplicates included; an
        /// unknown index changes nothing.
        /// </summary>
        public void Remove(int indexi)
        {
            this.dalbedexImg = this.dalbedexImg.Where(o => o.index != indexi).ToList();
        }
        /// <summary>
        /// 此函数对应全部页面的清楚数据的操作
        /// </summary>
        public void Clear()
        {
            this.dalbedexImg.Clear();
        }
        /// <summary>
        /// 改变添加控件之后的数据域
        /// </summary>
        /// <param name="newdata"></param>
        public void ChangeData(DalbedexCtrlBase newdata)
        {
            ChangeData<DalbedexCtrlBase>(ref dalbedexImg, newdata);
        }
        /// <summary>
        /// 加载对象
        /// </summary>
        /// <param name="picname"></param>
        /// <returns></returns>
        public static DalbedexSourePage Load(string picname)
        {
            // A missing file yields a fresh empty page with that name instead of null; a saved
            // page comes back as the serializer restores it.
            string xmlpath = Path.Combine(GLobalRecord.WorkDBPath, string.Format("LPG{0}.xml", picname));
            if (File.Exists(xmlpath))
            {
                DalbedexSourePage lsoucepage = SerializableClass.Load<DalbedexSourePage>(xmlpath);

                return lsoucepage;
            }
            else
            {
                DalbedexSourePage lsoucepage = new DalbedexSourePage()
                {
                    PicName = picname,
                };
                return (lsoucepage);
            }
        }
        /// <summary>
        /// Removes only the page file; a missing file is ignored.
        /// </summary>
        public static void Delete(string picname)
        {
            string xmlpath = Path.Combine(GLobalRecord.WorkDBPath, string.Format("LPG{0}.xml", picname));
            if (File.Exists(xmlpath))
            {
                File.Delete(xmlpath);
            }


        }
        /// <summary>
        /// Deletes the whole page folder with all of its contents, then recreates it empty.
        /// </summary>
        public static void ClearAll()
        {
            if (Directory.Exists(GLobalRecord.WorkDBPath))
                Directory.Delete(GLobalRecord.WorkDBPath, true);
            Directory.CreateDirectory(GLobalRecord.WorkDBPath);

        }
        /// <summary>
        /// Replaces the first record whose index matches, else appends; with indexes [1, 4, 7], a
        /// record with index 4 overwrites position 1 and one with index 9 becomes the fourth entry.
        /// </summary>
        private void ChangeData<T>(ref List<T> OldData, T newdata) where T : DalbedexCtrlBase
        {
            bool isActiveEvent = false;
            int indexi = 0;
            foreach (var value in OldData)
            {
                if (value.index == newdata.index)
                {
                    isActiveEvent = true;
                    break;
                }
                indexi++;
            }
            if (isActiveEvent)
                OldData[indexi] = newdata;
            else
                OldData.Add(newdata);
        }
    }
    [Serializable]
    public class SourceModal 
    {
        /// <summary>
        /// Full paths of the attachment bitmaps; the indexer returns each file name without folder
        /// or extension.
        /// </summary>
        public List<string> SourcePaths { get; set; } = new List<string>();
        public string DirWorkspace { get; set; }//工作空间路径
        public int Space { get; set; } = 0;//添加的空间位置
        public string this[int indexi]
        {
            get
            {
                return Path.GetFileNameWithoutExtension(SourcePaths[indexi]);
            }
        }
        /// <summary>
        /// 添加附件，现在这个流程由你来保存
        /// </summary>
        /// <param name="bit"></param>
        public string AddAfile(Bitmap bit)
        {
            // The file name is the current time to the millisecond in yyyyMMddHHmmssfff form, 17
            // digits.
            string sworth = System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
            string filepath = Path.Combine(DirWorkspace, string.Format("{0}.{1}", sworth, "bmp"));
            bit.Save(filepath);
            SourcePaths.Add(filepath);
            // Every add rewrites SourceModal.xml at once.
            Save();
            return filepath;
        }
        /// <summary>
        /// Uses the caller's name instead of a timestamp and returns that name, not the full path
        /// the other overload returns; an existing file of that name is overwritten.
        /// </summary>
        public string AddAfile(Bitmap bit, string filename)
        {
            string filepath = Path.Combine(DirWorkspace, string.Format("{0}.{1}", filename, "bmp"));
            bit.Save(filepath);
            SourcePaths.Add(filepath);
            Save();
            return filename;
        }
        /// <summary>
        /// Overwrites the bitmap file for filename without touching SourcePaths or SourceModal.xml.
        /// </summary>
        public string ModifyData(Bitmap bit, string filename)
        {
            string filepath = Path.Combine(DirWorkspace, string.Format("{0}.{1}", filename, "bmp"));
            bit.Save(filepath);
            return filename;
        }
        /// <summary>
        /// 删除附件
        /// </summary>
        /// <param name="indexi"></param>
        public void DelAfile(int indexi)
        {
            // An out-of-range index throws before anything is deleted.
            string filepath = SourcePaths[indexi];
            if (File.Exists(filepath))
                File.Delete(filepath);
            SourcePaths.RemoveAt(indexi);
            // Removing the last entry deletes SourceModal.xml instead of saving an empty list, so
            // the next GetDataIni scans the folder's .bmp files again.
            if (SourcePaths.Count == 0)
                File.Delete(Path.Combine(DirWorkspace, "SourceModal.xml"));
            else
                Save();
        }
        public void ChangePos(int m, int j)
        {

        }

        /// <summary>
        /// Points the model at path and fills it. A saved SourceModal.xml supplies the paths and
        /// Space; a folder without that file is scanned for .bmp files; a missing folder is
        /// created. The last two cases write SourceModal.xml.
        /// </summary>
        public void GetDataIni(string path)
        {
            this.DirWorkspace = path;
            string xmlpath = Path.Combine(path, "SourceModal.xml");
            if (Directory.Exists(path))
            {

                if (File.Exists(xmlpath))
                {
                    SourceModal newsr = Load();
                    if (newsr != null)
                    {
                        this.SourcePaths = newsr.SourcePaths;
                        this.Space = newsr.Space;
                        // Paths are re-based in case the folder has moved since they were saved.
                        CheckData();
                    }
                }
                else
                {
                    this.SourcePaths = Directory.GetFiles(path, string.Format("*.{0}", "bmp")).ToList();
                    if (SourcePaths == null)
                        SourcePaths = new List<string>();
                    Save();
                }
            }
            else
            {
                Directory.CreateDirectory(path);
                Save();
            }
        }
        /// <summary>
        /// 路径随意修改的时候
        /// </summary>
        public void CheckData()
        {
            // Compares only the first entry's folder with DirWorkspace, as an exact string. On a
            // mismatch every entry is moved into DirWorkspace, keeping its name and forcing .bmp
            // (old/a.bmp becomes DirWorkspace/a.bmp), and the list is saved.
            if (SourcePaths.Count > 0)
            {
                var tx = Path.GetDirectoryName(SourcePaths[0]);
                if(tx != DirWorkspace)
                {
                    for (int i = 0; i < SourcePaths.Count; i++)
                    {
                        var fnname = Path.GetFileNameWithoutExtension(SourcePaths[i]);
                        SourcePaths[i] = Path.Combine(DirWorkspace, string.Format("{0}.bmp", fnname));
                    }
                    Save();
                }
               
            }
        }
        /// <summary>
        /// Deletes the workspace folder and everything in it, then recreates it empty; SourcePaths
        /// is left as it was.
        /// </summary>
        public void ClearAll()
        {
            if (Directory.Exists(DirWorkspace))
                Directory.Delete(DirWorkspace, true);
            Directory.CreateDirectory(DirWorkspace);
        }
        public void Save()
        {
            // DirWorkspace must already be set, as GetDataIni does, because both Save and Load
            // build their path from it.
            string filepath = Path.Combine(DirWorkspace, "SourceModal.xml");
            SerializableClass.Save<SourceModal>(this, filepath);

        }
        public SourceModal Load()
        {
            string filepath = Path.Combine(DirWorkspace, "SourceModal.xml");
            return SerializableClass.Load<SourceModal>(filepath);
        }



    }
    /// <summary>
    /// Groups the open Avd file name with the PrepertyModal, IntelPenModal and SourceModal
    /// instances, each created together with the holder.
    /// </summary>
    public class RecordModal
    {
        public string Avdfilename { get; set; }//当前打开的Avd文件
        public PrepertyModal drawModal = new PrepertyModal();
        public IntelPenModal intelPenModal = new IntelPenModal();
        public SourceModal sourceModal = new SourceModal();

    }


    /// <summary>
    /// Plain record of one user action; the constructor sets only UAction and Ctrol, and the other
    /// fields keep their defaults until set by callers.
    /// </summary>
    class UserActionCtrl
    {
        public int ActionIndexi = 0;
        public E_UserAction UAction = E_UserAction.NONE;
        public E_UserAction CtrlAction = E_UserAction.NONE;
        public List<string> PointToCtrlNames = new List<string>();
        public CEditbase Ctrol = null;
        public MODIFYPROP ModifyProp = MODIFYPROP.NONE;
        public UserActionCtrl(E_UserAction action, CEditbase ctrol=null)
        {
            this.UAction = action;
            this.Ctrol = ctrol;
        }
    }
    /// <summary>
    /// Plain holder for a batch of controls and their flags, with no logic of its own.
    /// </summary>
    class ControlAddDel
    {
        public int Del_Add = 0;
        public MODIFYPROP ModifyProp = MODIFYPROP.NONE;

        public bool IsBackOrFront = false;
        public List<Control> Controls = new List<Control>();

    }
    /// <summary>
    /// 中间协议传回控件的总空间
    /// </summary>
    public class LKRecordPackage<T>
    {
        public TypeILKRecorderCtrl type;
        public LKRECORD lkrecord;
        public T pathname;
        public bool IsMouse = false;//确认是鼠标驱动的空间添加
        public Control ToolH = null;//传进返回来的上下文关系。
    }


}
