/*
 * A user control that pairs an image with a label. It exposes three dependency properties whose
 * change callbacks copy each new value straight onto the Img or Lbl child. Values set through the
 * wrappers, XAML, styles or bindings all pass through the property system, so the callbacks keep
 * the children in step.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaneRix.View.SubPages.SubControls
{
    /// <summary>
    /// UcImageLabel.xaml 的交互逻辑
    /// </summary>
    public partial class UcImageLabel : UserControl
    {
        /// <summary>
        /// Registered as LblText to match the wrapper below. The default value does not invoke the
        /// callback, so Lbl only shows text once a value is actually set.
        /// </summary>
        public static readonly DependencyProperty LabelTextProperty =
         DependencyProperty.Register("LblText", typeof(object), typeof(UcImageLabel),
         new PropertyMetadata("中国", new PropertyChangedCallback(
                               (obj, e) => ((UcImageLabel)obj).Lbl.Content = e.NewValue)));

        /// <summary>
        /// The callback casts e.NewValue from object to ImageSource. A null value leaves Img with
        /// no source.
        /// </summary>
        public static readonly DependencyProperty ImgSourceProperty =
            DependencyProperty.Register("ImgSource", typeof(System.Windows.Media.ImageSource), typeof(UcImageLabel),
            new PropertyMetadata(null, new PropertyChangedCallback(
                                  (obj, e) => ((UcImageLabel)obj).Img.Source = (System.Windows.Media.ImageSource)e.NewValue)));

        public static readonly DependencyProperty LblForegroundProperty =
          DependencyProperty.Register("LblForeground", typeof(System.Windows.Media.Brush), typeof(UcImageLabel),
            new PropertyMetadata(null, new PropertyChangedCallback(
                                  (obj, e) => ((UcImageLabel)obj).Lbl.Foreground = (System.Windows.Media.Brush)e.NewValue)));


        public UcImageLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Category attribute groups these three properties under one heading in a designer's
        /// property grid.
        /// </summary>
        [Category("扩展")]
        public Brush LblForeground
        {
            // XAML and bindings skip these wrappers and call the property system directly, so any
            // extra logic belongs in the callbacks.
            get { return (Brush)GetValue(LblForegroundProperty); }
            set { SetValue(LblForegroundProperty, value); }
        }

        [Category("扩展")]
        public object LblText
        {
            get { return GetValue(LabelTextProperty); }
            set { SetValue(LabelTextProperty, value); }
        }

        [Category("扩展")]
        public ImageSource ImgSource
        {
            get { return (ImageSource)GetValue(ImgSourceProperty); }
            set { SetValue(ImgSourceProperty, value); }
        } 
    }
}
