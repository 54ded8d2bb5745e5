/*
 * Declares the types used for drawing while recording. These are callback delegates, the DrawType
 * list of tools, EditModal for screen or control captures, and LineType for one tool's colour and
 * width. PrepModal holds the preparation state, including one LineType per tool.
 */
using EvdaVo.LukeHelper;
using EvdaVo.Protocol;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvdaVo.Cotrols.DealCtrls;
using EvdaVo.Cotrols.DealCtrls.LukeRecorder.subCtrls;

namespace EvdaVo.Cotrols.DealCtrls.LukeRecorder
{
    public delegate void Del_CallBackPPTOpen(bool isopen);
}

namespace EvdaVo.Cotrols.DealCtrls.LukeRecorder.subCtrls
{
    public enum DrawType
    {
        MouseMove,
        DrawPen,
        DrawMarker,
        DrawEraser,
        DrawStrightLine,
        DrawEllipse,
        DrawRectangle,
        DrawText,

        InsertPic,
        ModifyBg,
        //文档相关呢
        Other,
    }

    public delegate void Del_ShowSet(bool isshow);
}

namespace EvdaVo.Contrlers.DealContrls
{
        /// <summary>
        /// Rect and ShowCtrl must be set before the matching Get method is called.
        /// </summary>
        public class EditModal
        {


        public Rectangle Rect { get; set; }

        /// <summary>
        /// Static, so one control is shared by every EditModal. GetImgCtrl reads both it and its
        /// Size.
        /// </summary>
        public static Control ShowCtrl { get; set; }


        public Bitmap GetImg()
        {

            
            // Captures the screen area given by Rect at the moment of the call.
            return CoreHelper.UIHelper.PicLoad.CaptureScreenByBitBlt(Rect);
            
        }

        public Bitmap GetImgCtrl()
        {

           
            return CoreHelper.UIHelper.PicLoad.CaptureControl(ShowCtrl, ShowCtrl.Size);
            

        }



    }

    /// <summary>
    /// 画图数据模型
    /// </summary>
     public class LineType
    {
    
        /// <summary>
        /// 画笔颜色
        /// </summary>
        Color drawcolor = Color.Black;

        public Color Drawcolor
        {
            get
            {
                return drawcolor;
            }
            set
            {
                drawcolor = value;
            }
        }

        /// <summary>
        /// 画笔粗细
        /// </summary>
        int penframe = 1;
        public int Penframe
        {
            get
            {
                return penframe;
            }
            set
            {
                penframe = value;
            }
        }

        public int ColorIndex=5;

    }

    //录制的初始准备状态
    public class PrepModal
    {






        /// <summary>
        /// 课程类型
        /// </summary>
        string lgtype = "Ch";
        public string Lgtype
        {
            get
            {
                return lgtype;
            }
            set
            {
                lgtype = value;
            }
        }


        bool isTime = false;



        public bool IsTime
        {
            get
            {
                return isTime;
            }
            set
            {
                isTime = value;
            }
        }





        bool isMicOn = false;



        public bool IsMicOn
        {
            get
            {
                return isMicOn;
            }
            set
            {
                isMicOn = value;
            }
        }

        /// <summary>
        /// 记忆笔宽度
        /// </summary>
        bool isPenOn = false;
        public bool IsPenOn
        {
            get
            {
                return isPenOn;
            }
            set
            {
                isPenOn = value;
            }
        }

        /// <summary>
        /// 所有画图控制
        /// </summary>
        public Dictionary<DrawType,LineType> DrawSource = new Dictionary<DrawType,LineType>();


        public PrepModal()
        {
            // Adds one LineType per DrawType value, so looking up any tool in DrawSource finds an
            // entry. A tool added to the enum gets its own entry automatically.
            foreach (DrawType dt in Enum.GetValues(typeof(DrawType)))
            {
                // Each entry starts black with width 1. Afterwards only the marker's width is
                // replaced by RecordCom.MarkerWidth.
                DrawSource.Add(dt, new LineType());

            }
            //马克笔默认值
            DrawSource[DrawType.DrawMarker].Penframe = RecordCom.MarkerWidth;


        }
    }
}
