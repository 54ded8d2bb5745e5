/*
 * Carries one pen or touch sample in a single shape, whether it came from the ObriRex library's
 * Dot, from a TouchModel, or from explicit values. Each constructor fills every property itself.
 * The parameterless one zeroes everything and the Dot one copies field by field. The touch one
 * splits each double coordinate into an integer part and hundredths, and parses the action from a
 * string. Most setters are private, so after construction only Force, ForceScopeWidth,
 * ForceScopeHeight, TouchType and PointDevice can still change, and only from inside the assembly.
 */
using System;

using ObriRex;

namespace VeldaVo.SmartPenHelper
{
    /// <summary>
    /// 自訂義的筆資料結構
    /// </summary>
    public class DotStruct
    {
        /// <summary>
        /// 落點計數
        /// </summary>
        public int Count { get; private set; }


        public float Ab_y { get; private set; }


        public float Ab_x { get; private set; }


        public int Color { get; private set; }


        public int Angle { get; private set; }


        public int Force { get; internal set; }

        /// <summary>
        /// Among the constructors, only the touch constructor and the explicit-value constructor
        /// store a non-zero scope; for touch it holds the contact width and height, and Force is
        /// then -1.
        /// </summary>
        public double ForceScopeWidth { get; internal set; }
        public double ForceScopeHeight { get; internal set; }

        public int X { get; private set; }

        public int Y { get; private set; }


        public int FloatX { get; private set; }

        public int FloatY { get; private set; }


        public int PageId { get; private set; }


        public int NoteId { get; private set; }


        public int SectionId { get; private set; }


        public int OwnerId { get; private set; }


        public DotAction PenType { get; private set; }

        public TouchAction TouchType { get; internal set; }


        public bool IsMouseDown { get; private set; }


        public long TimeLong { get; private set; }

        /// <summary>
        /// Stays -1 unless the touch constructor copies a touch point ID into it; the other
        /// constructors leave the default, so -1 means the sample was not built from a TouchModel.
        /// </summary>
        public int PointDevice { get; internal set; } = -1;

        /// <summary>
        /// 初始化所有屬性為零
        /// </summary>
        public DotStruct()
        {
            Count = 0;
            OwnerId = 0;
            SectionId = 0;
            NoteId = 0;
            PageId = 0;
            X = 0;
            Y = 0;
            FloatX = 0;
            FloatY = 0;
            Force = 0;
            ForceScopeWidth = 0;
            ForceScopeHeight = 0;
            TimeLong = 0;
            PenType = DotAction.None;
            TouchType = TouchAction.None;
            Color = 0;
            Angle = 0;
            Ab_x = 0f;
            Ab_y = 0f;
        }

        /// <summary>
        /// 將lib提供的筆資料結構轉為自訂義的結構
        /// </summary>
        /// <param name="dot"></param>
        public DotStruct(Dot dot)
        {
            Count = dot.count;
            OwnerId = dot.ownerId;
            SectionId = dot.sectionId;
            NoteId = dot.noteId;
            PageId = dot.pageId;
            X = dot.x;
            Y = dot.y;
            FloatX = dot.fx;
            FloatY = dot.fy;
            Force = dot.force;
            ForceScopeWidth = 0;
            ForceScopeHeight = 0;
            TimeLong = dot.timeLong;
            // Enum.ToObject converts the library's type by its integer value without checking that
            // it is a defined DotAction member, so an unknown code yields an unnamed enum value
            // instead of an exception.
            PenType = (DotAction)Enum.ToObject(typeof(DotAction), (int)dot.type);
            TouchType = TouchAction.None;
            Color = dot.color;
            Angle = dot.angle;
            Ab_x = dot.ab_x;
            Ab_y = dot.ab_y;
        }

        /// <summary>
        /// 將觸控轉成筆觸結構
        /// </summary>
        /// <param name="touchModel"></param>
        public DotStruct(TouchModel touchModel)
        {
            Count = 0;
            OwnerId = 0;
            SectionId = 0;
            NoteId = 0;
            PageId = 0;
            PointDevice = touchModel.PointDevice;
            X = (int)touchModel.PointX;
            Y = (int)touchModel.PointY;
            // Keeps the first two decimals as hundredths, truncated toward zero: PointX 12.345
            // gives X 12 and FloatX 34, and PointX -1.25 gives X -1 and FloatX -25.
            FloatX = ((int)((touchModel.PointX - (int)touchModel.PointX) * 100));
            FloatY = ((int)((touchModel.PointY - (int)touchModel.PointY) * 100));
            // Force -1 marks the sample as touch input, distinct from the 0 set by the
            // parameterless constructor.
            Force = -1;
            ForceScopeWidth = touchModel.PointWidth;
            ForceScopeHeight = touchModel.PointHeight;
            TimeLong = 0;
            // PointState must name a member of both DotAction and TouchAction, or be a number.
            // Otherwise Enum.Parse throws ArgumentException, and a null state throws
            // ArgumentNullException.
            PenType = (DotAction)Enum.Parse(typeof(DotAction), touchModel.PointState);
            TouchType = (TouchAction)Enum.Parse(typeof(TouchAction), touchModel.PointState);
            IsMouseDown = touchModel.IsMouseDown;
            Color = 0;
            Angle = 0;
            Ab_x = 0f;
            Ab_y = 0f;
        }

        /// <summary>
        /// 依據傳入參數初始化結構
        /// </summary>
        /// <param name="count"></param>
        /// <param name="ownerId"></param>
        /// <param name="sectionId"></param>
        /// <param name="noteId"></param>
        /// <param name="pageId"></param>
        /// <param name="timeLong"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="fx"></param>
        /// <param name="fy"></param>
        /// <param name="force"></param>
        /// <param name="forceScopeWidth"></param>
        /// <param name="ForceScopeHeight"></param>
        /// <param name="type"></param>
        /// <param name="color"></param>
        /// <param name="angle"></param>
        public DotStruct(int count, int ownerId, int sectionId, int noteId, int pageId
            , long timeLong, int x, int y, int fx, int fy, int force, double forceScopeWidth, double ForceScopeHeight, DotAction type
            , int color, int angle)
        {
            Count = count;
            OwnerId = ownerId;
            SectionId = sectionId;
            NoteId = noteId;
            PageId = pageId;
            X = x;
            Y = y;
            FloatX = fx;
            FloatY = fy;
            Force = force;
            ForceScopeWidth = forceScopeWidth;
            this.ForceScopeHeight = ForceScopeHeight;
            TimeLong = timeLong;
            PenType = type;
            TouchType = TouchAction.None;
            Color = color;
            Angle = angle;
            // Ab_x and Ab_y come from the library's Dot.toAbsolute, not from ToAbsolute below; the
            // Dot constructor copies them and the other constructors leave them at zero.
            Ab_x = Dot.toAbsolute(x, fx);
            Ab_y = Dot.toAbsolute(y, fy);
        }

        /// <summary>
        /// 計算實際坐標
        /// </summary>
        /// <param name="x"></param>
        /// <param name="fx"></param>
        /// <returns></returns>
        public static float ToAbsolute(int x, int fx)
        {
            // Scales the integer coordinate plus its hundredths by 15: x 10 and fx 50 give (10 +
            // 0.5) × 15 = 157.5.
            return (x + fx / 100.0f) * 15f;
        }


        /// <summary>
        /// 轉字串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Ab_x, Ab_y, Color, Angle, the force scope and the touch fields are left out of the
            // text.
            return string.Format("Dot - owner : {0}, section : {1}, book : {2}, page : {3}, time : {4}, x : {5}, y : {6}, fx : {7}, fy : {8}, force : {9}, type : {10}"
                , OwnerId, SectionId, NoteId, PageId, TimeLong, X, Y, FloatX, FloatY, Force, PenType.ToString());
        }

    }
}
