namespace LansaRix.Model.MicroCourse
{
    /// <summary>
    /// 微课空内容区模型
    /// </summary>
    public class MicroCourseContentNoneModel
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
        ///  微课控件控IDBC我的课程根据语言地区获得上一次的区域视图模型UC名称
        /// </summary>
        public NoneName NoneName { get; set; } = new NoneName();
        /// <summary>
        ///  微课控件控IDBC我的课程根据语言地区获得上一次的区域视图模型UC标题
        /// </summary>
        public NoneCaption NoneCaption { get; set; } = new NoneCaption();
    }

    /// <summary>
    /// 微课空内容区名称
    /// </summary>
    public class NoneName
    {
        /// <summary>
        /// 提示文本名称
        /// </summary>
        public string TxtName
        {
            get
            {
                // Fixed lookup key, not display text. The shown caption comes from
                // NoneCaption.TxtCaption, which the controller copies into the empty-area view
                // model. This value must match the key the view expects.
                return "LansaRix_UcMicroCourseContentNone_Tag_Content";
            }
        }
        /// <summary>
        /// 录制按钮名称
        /// </summary>
        public string BtnName
        {
            get
            {
                // Read-only like TxtName, so every instance carries the same key. Only the paired
                // BtnCaption changes with language and district.
                return "LansaRix_UcMicroCourseContentNone_RecordCourse";
            }
        }
    }

    /// <summary>
    /// 微课空内容区标题
    /// </summary>
    public class NoneCaption
    {
        /// <summary>
        /// 提示文本名称
        /// </summary>
        public string TxtCaption { get; set; }
        /// <summary>
        /// 录制按钮名称
        /// </summary>
        public string BtnCaption { get; set; }
    }


}
