using EvdaVo.Core.Model.UIObject;
using EvdaVo.Global;
using EvdaVo.Properties;
using System.Collections.Generic;
using System.Drawing;

namespace EvdaVo.CoreHelper.UIHelper
{
    /// <summary>
    /// 录制界面主题：白板录制用浅色（Tint），屏幕与 PowerPoint 录制用深色（Dark）；
    /// 工具栏按钮按控件名取选中/未选中图标，画笔与荧光笔按颜色下标取图标
    /// </summary>
    class ThemeHelper
    {
        internal enum ThemeType
        {
            Dark,
            Tint
        }

        private static ThemeHelper instance;
        internal static ThemeHelper Instance => instance ?? (instance = new ThemeHelper());

        internal Theme CurTheme { get; private set; } = new Theme();

        private ThemeHelper()
        {
            SetGraphicToolsTheme(ThemeType.Tint);
        }

        /// <summary>
        /// 录制头部的颜色
        /// </summary>
        internal void SetRecordHeadTheme(ThemeType type)
        {
            RecordViewTheme head = new RecordViewTheme();
            if (type == ThemeType.Dark)
            {
                head.HeadForeColor = Color.White;
                head.HeadBackColor = Color.FromArgb(25, 29, 32);
                head.HeadCmbLanguageForeColor = Color.White;
                head.HeadCmbLanguageBackColor = Color.FromArgb(25, 29, 32);
                head.HeadCmbLanguageUnSelColor = Color.FromArgb(60, 64, 68);
                head.HeadCmbLanguageSelColor = Color.FromArgb(45, 49, 52);
            }
            CurTheme.RecordViewThem = head;
        }

        /// <summary>
        /// 工具栏图标；深色主题（屏幕录制）没有插图与背景按钮
        /// </summary>
        internal void SetGraphicToolsTheme(ThemeType type)
        {
            GraphicToolsTheme tools = new GraphicToolsTheme();
            tools.GraphicPointer = Button();
            tools.GraphicPen = new GraphicDrawButtonModel(ColorBits(new[] {
                Resources.UcGraphicTools_PicPen_SelectWhitePen, Resources.UcGraphicTools_PicPen_SelectRedPen,
                Resources.UcGraphicTools_PicPen_SelectYellowPen, Resources.UcGraphicTools_PicPen_SelectGreenPen,
                Resources.UcGraphicTools_PicPen_SelectBluePen, Resources.UcGraphicTools_PicPen_SelectBlackPen }))
            { BitUnselect = Resources.M_unsel };
            tools.GraphicMarker = new GraphicDrawButtonModel(ColorBits(new[] {
                Resources.UcGraphicTools_PicMarker_SelectWhitePen, Resources.UcGraphicTools_PicMarker_SelectRedPen,
                Resources.UcGraphicTools_PicMarker_SelectYellowPen, Resources.UcGraphicTools_PicMarker_SelectGreenPen,
                Resources.UcGraphicTools_PicMarker_SelectBluePen, Resources.UcGraphicTools_PicMarker_SelectBlackPen }))
            { BitUnselect = Resources.M_unsel };
            tools.GraphicTouch = Button();
            tools.GraphicEraser = new GraphicButtonModel() { BitSelect = Resources.UcGraphicTools_PicEraser_Select, BitUnselect = Resources.M_unsel };
            tools.GraphicLine = Button();
            tools.GraphicEllipse = Button();
            tools.GraphicRectangle = Button();
            tools.GraphicText = Button();
            if (type == ThemeType.Tint)
            {
                tools.GraphicImage = Button();
                tools.GraphicBackground = Button();
            }
            tools.LstGraphicTools.AddRange(new GraphicButtonModel[] { tools.GraphicPointer, tools.GraphicPen, tools.GraphicMarker,
                tools.GraphicTouch, tools.GraphicEraser, tools.GraphicLine, tools.GraphicEllipse, tools.GraphicRectangle, tools.GraphicText });
            if (tools.GraphicImage != null) tools.LstGraphicTools.Add(tools.GraphicImage);
            if (tools.GraphicBackground != null) tools.LstGraphicTools.Add(tools.GraphicBackground);
            CurTheme.GraphicToolsTheme = tools;
        }

        /// <summary>
        /// 按控件名取按钮模型，没有则为 null
        /// </summary>
        internal GraphicButtonModel GetGraphicToolsModel(string ctrlName)
        {
            foreach (GraphicButtonModel model in CurTheme.GraphicToolsTheme.LstGraphicTools)
            {
                if (model.Name == ctrlName) return model;
            }
            return null;
        }

        private static GraphicButtonModel Button()
        {
            return new GraphicButtonModel() { BitSelect = Resources.M_sel, BitUnselect = Resources.M_unsel };
        }

        /// <summary>
        /// 颜色下标与 GLobalRecord.SelectDrawClrs 一致（白、红、黄、绿、蓝、黑）
        /// </summary>
        private static List<RecordViewGraphicDrawColorBitmapModel> ColorBits(Bitmap[] bits)
        {
            List<RecordViewGraphicDrawColorBitmapModel> list = new List<RecordViewGraphicDrawColorBitmapModel>();
            for (int i = 0; i < bits.Length; i++)
                list.Add(new RecordViewGraphicDrawColorBitmapModel() { ColorIndex = i, Color = GLobalRecord.SelectDrawClrs[i], BitSelect = bits[i] });
            return list;
        }
    }
}
