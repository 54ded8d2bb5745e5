/*
 * A stroke point that carries either a pen force or a width factor. GetDiameter turns a base pen
 * width into a stroke diameter from whichever of the two is set, falling back to the base width.
 */
using EvdaVo.Core.Model.DrawObject;
using Foundation;
using EvdaVo.CoreHelper.HardwareHelper;
using System.Drawing;

namespace EvdaVo.Core.Model.ShapeObject
{
    public class EntPoint : Entity
    {
        public Point Point { get; set; }
        /// <summary>
        /// 笔比重
        /// </summary>
        public int Force
        {
            get => ForceValue;
            set
            {
                ForceValue = value;
                // Force at or above zero switches force scaling on; a negative value switches it
                // off.
                EnabledForce = ForceValue >= 0;
            }
        }

        private int ForceValue { get; set; } = -1;
        private bool EnabledForce { get; set; } = false;
        /// <summary>
        /// 电子笔压力是其中一种写入工具得出的笔迹粗细调整值，故增加一个变量确定不同的笔迹以确定不同的路径样式；
        /// </summary>
        public double Width { get; set; } = -1;

        private EntPoint() { }

        public EntPoint(int x, int y)
        {
            Point = new Point(x, y);
            // This constructor leaves force off and Width at -1, so GetDiameter returns PenWidth
            // unchanged.
            EnabledForce = false;
        }
        public EntPoint(int x, int y, int force)
        {
            Point = new Point(x, y);
            Force = force;
        }
        public EntPoint(int x, int y, double width)
        {
            Point = new Point(x, y);
            Width = width;
        }

        public float GetDiameter(float PenWidth)
        {
            if (EnabledForce)
            {
                return (float)(SmartPenHelper.GetSmartPenWidthScale(Force) * PenWidth);
            }
            else if (Width > 0)
            {
                // The division is floating-point: Width 2 with PenWidth 10 gives 2*(1+1)=4, and
                // with PenWidth 5 it gives 2*(0.5+1)=3.
                return (float)Width * ((PenWidth / 10) + 1);
            }
            else
            {
                return PenWidth;
            }
        }
        /// <summary>
        /// Force is set through its setter, so the clone's force switch is recomputed; a source
        /// Force of -1 keeps it off.
        /// </summary>
        public EntPoint DeepClone() => new EntPoint { Point = Point, Force = Force, Width = Width };
    }
}
