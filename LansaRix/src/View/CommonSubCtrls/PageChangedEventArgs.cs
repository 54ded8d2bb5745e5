using System;

namespace LansaRix.View.CommonSubCtrls
{
    /// <summary>
    /// 翻页码事件
    /// </summary>
    public class PageChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 页码
        /// </summary>
        public int Page { get; } = 1;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="page">页码</param>
        public PageChangedEventArgs(int page) => Page = page;
    }
}
