using System;
using System.Drawing;
using System.IO;

namespace MibeRa.CoreHelper.UIHelper
{
    /// <summary>
    /// 多语言图片资源：按键与界面语言取图片（程序集内嵌 Resources/&lt;key&gt;_&lt;language&gt;.png）
    /// </summary>
    public class ResourcesHelper
    {
        private static readonly Lazy<ResourcesHelper> _instance = new Lazy<ResourcesHelper>(() => new ResourcesHelper());

        /// <summary>
        /// 当前实例
        /// </summary>
        public static ResourcesHelper Instance
        {
            get { return _instance.Value; }
        }

        private ResourcesHelper()
        {
        }

        /// <summary>
        /// 取图片；无此键或此语言时返回 null
        /// </summary>
        public Bitmap GetResources(string key, string language)
        {
            using (Stream stream = typeof(ResourcesHelper).Assembly.GetManifestResourceStream("MibeRa.Resources." + key + "_" + language + ".png"))
            {
                if (stream == null) return null;
                // A copy, so the stream can be closed: GDI+ keeps reading from the stream a Bitmap was made from.
                using (var image = new Bitmap(stream))
                {
                    return new Bitmap(image);
                }
            }
        }
    }
}
