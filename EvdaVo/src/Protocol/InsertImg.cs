/*
 * Carries a drawing-tool change or an image or background insertion, and broadcasts it through the
 * static E_InsertImgHandler event. DrawTypes sorts tool types into two groups. Drawing tools get a
 * fresh instance whose colour and thickness come from the current draw source. Pointer, eraser,
 * background change and picture insert reuse the stored BackgroundImg, or a new instance if none
 * is stored, and are skipped when isBg is 0. InsertOneImg raises the event and, for a background
 * change, remembers that instance as BackgroundImg.
 */
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder;
using EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls;
using EvdaVo.Contrlers.DealContrls;
using EvdaVo.CoreHelper.UIHelper;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaVo.Protocol
{
    public class InsertImg
    {
        public static event Del_Insert E_InsertImgHandler;
        public static int IsDrawBackground { get; set; }
        public Image Img { get; set; }  /*图片（背景）对象*/
        public int ImgType { get; set; } = -1;
        public Color Bgcolor { get; set; }  /*背景颜色*/
        public ImageLayout Type { get; set; }  /*大小*/
        public Point InsertPoint;   /*区域位置*/
        public int PictureType { get; set; } = 0;      /*测试为背景(背景为2)，画图工具为1  0为其他工具*/
        public static DelAction delAction;
        public bool PageCh { get; set; } = false; /*图片目标状态，背景、白板，键盘等，不管主页还是预览*/

        public DrawPointerType DrawPointerType = DrawPointerType.DrawPointer;
        public static DrawPointerType DrawType { get; set; } = DrawPointerType.Other;
        public float PenWidth = 1;
        public Color DrawColor;
        public Font DrawFont;
        /// <summary>
        /// 静态变量，背景颜色，对于前后背景中切换背景参照
        /// </summary>
        public static InsertImg BackgroundImg { get; set; } = null;
        public static bool IsBkFrtStatus { get; set; } = false;

        public static void DrawTypes(DrawPointerType type, int isBg = 2, bool PageCh = false)
        {
            // Other is ignored entirely; no state changes and no event is raised.
            if (type == DrawPointerType.Other) return;

            if (type != DrawPointerType.DrawPointer && type != DrawPointerType.DrawEraser &&
                type != DrawPointerType.ModifyBackground && type != DrawPointerType.InsertPic)
            {
                // Only this branch updates the static IsDrawBackground and DrawType. DrawType must
                // be set first because it is the key for the colour and thickness lookups that
                // follow.
                IsDrawBackground = isBg;
                DrawType = type;
 
                InsertImg e = new InsertImg()
                {
                    PictureType = isBg,
                    DrawPointerType = type,
                    DrawColor = EvdaVo.Contrlers.DealContrls.RecordCtrl.recordModal.drawModal.CurDrawSource[DrawType].Color,
                    PenWidth = EvdaVo.Contrlers.DealContrls.RecordCtrl.recordModal.drawModal.CurDrawSource[DrawType].Thickness,
                    PageCh = PageCh
                };

                e.InsertOneImg();
            }
            else
            {
                if (isBg != 0)
                {
                    // Reusing BackgroundImg means its Img and Bgcolor travel with pointer and
                    // eraser events too, and the fields set below change that shared instance.
                    var i = BackgroundImg ?? new InsertImg();
                    i.DrawPointerType = type;
                    i.PictureType = isBg;
                    i.PageCh = PageCh;
                    i.InsertOneImg();
                }
            }
        }

        public void InsertOneImg()
        {
            // Subscribers receive the object before BackgroundImg is updated; with no subscribers
            // the background is still recorded.
            E_InsertImgHandler?.Invoke(this);
            if (DrawPointerType == DrawPointerType.ModifyBackground)
            {
                BackgroundImg = this;
                // Whenever a background carries an image, its colour is reset to white.
                if (Img != null)
                    Bgcolor = Color.White;
            }
        }
    }
}
