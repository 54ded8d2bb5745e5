using System;
using System.Drawing;

namespace EvdaVo.Cotrols.DealCtrls.DalbedexRecorder.subCtrls
{
    /// <summary>
    /// 平面旋转变换（角度制，屏幕坐标 Y 向下时为顺时针）
    /// </summary>
    public static class Transform3d
    {
        /// <summary>
        /// 绕原点旋转 angle 度
        /// </summary>
        public static PointF M_Projection(PointF pt, float angle)
        {
            double a = angle * Math.PI / 180;
            double c = Math.Cos(a), s = Math.Sin(a);
            return new PointF((float)(pt.X * c - pt.Y * s), (float)(pt.X * s + pt.Y * c));
        }

        /// <summary>
        /// 绕原点反向旋转 angle 度（M_Projection 的逆变换）
        /// </summary>
        public static PointF M_Projection1(PointF pt, float angle)
        {
            return M_Projection(pt, -angle);
        }

        /// <summary>
        /// pt 加上 offset
        /// </summary>
        public static void addPt(ref PointF pt, PointF offset)
        {
            pt = new PointF(pt.X + offset.X, pt.Y + offset.Y);
        }

        /// <summary>
        /// pt 换算为相对 center 的坐标（减去 center）
        /// </summary>
        public static void plusPt(ref PointF pt, PointF center)
        {
            pt = new PointF(pt.X - center.X, pt.Y - center.Y);
        }
    }
}
