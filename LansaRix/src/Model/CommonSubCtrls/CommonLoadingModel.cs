namespace LansaRix.Model.CommonSubCtrls
{
    /// <summary>
    /// 通用加载模型
    /// </summary>
    public class CommonLoadingModel
    {
        /// <summary>
        /// 语言
        /// </summary>
        public string Language { get; set; }
        /// <summary>
        /// 地区
        /// </summary>
        public string District { get; set; }
        /// <summary>
        /// 加载器名称模型
        /// </summary>
        public LoadingName LoadingName { get; set; } = new LoadingName();
        /// <summary>
        /// 加载器标题模型
        /// </summary>
        public LoadingCaption LoadingCaption { get; set; } = new LoadingCaption();
    }

    /// <summary>
    /// 加载器名称模型
    /// </summary>
    public class LoadingName
    {
        /// <summary>
        /// 加载器提示文本
        /// </summary>
        public string TxtLoadingName
        {
            get
            {
                // Constant key for the loading hint. Only LoadingCaption.TxtLoadingCaption reaches
                // the view, and it is copied once in CommonLoadingLoad. Later changes to the
                // caption model show only after that method runs again.
                return "LansaRix_UcLoading_Tag_Content";
            }
        }
    }

    /// <summary>
    /// 加载器标题模型
    /// </summary>
    public class LoadingCaption
    {
        /// <summary>
        /// 加载器提示文本
        /// </summary>
        public string TxtLoadingCaption { get; set; }
    }
}
