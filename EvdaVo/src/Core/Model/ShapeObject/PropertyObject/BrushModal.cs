/*
 * Brush settings: a colour (black by default), a colour index defaulting to 5, and a tool
 * thickness from 1 to 9 that defaults to 1.
 */
using System.Drawing;

namespace EvdaVo.Core.Model.ShapeObject.PropertyObject
{
    public class BrushModal
    {
        public BrushModal() { }
        public Color Color { get; set; } = Color.Black;
        public int ColorIndex { get; set; } = 5;
        /// <summary>
        /// 工具大小
        /// 1-9
        /// </summary>
        public int Thickness { get; set; } = 1;
    }
}
