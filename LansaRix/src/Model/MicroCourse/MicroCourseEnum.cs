using System;

namespace LansaRix.Model.MicroCourse
{
    /// <summary>
    /// 微课枚举
    /// </summary>
    public static class MicroCourseEnum
    {
        /// <summary>
        /// 微课命令。视图发往外部的命令用外部处理的名称；本地、云端两项与
        /// FenriVan.MicroCourse.MicroCourseType 同名，外部按名称解析成列表类型
        /// </summary>
        public enum MicroCourseCommand
        {
            /// <summary>
            /// 本地微课标签
            /// </summary>
            MicroCourseLocalContent,
            /// <summary>
            /// 云端微课标签
            /// </summary>
            MicroCourseCloudContent,
            /// <summary>
            /// 搜索微课
            /// </summary>
            SendCmdFilterMicroCourseFromView,
            /// <summary>
            /// 返回录制
            /// </summary>
            SendCmdRecordMicroCourseFromView,
            /// <summary>
            /// 播放视频
            /// </summary>
            SendCmdPlayMicroCourseFromView,
            /// <summary>
            /// 编辑微课
            /// </summary>
            SendCmdEditInfoFromView,
            /// <summary>
            /// 编辑字幕
            /// </summary>
            SendCmdEditSubtitleFromView,
            /// <summary>
            /// 同步到云端
            /// </summary>
            SendCmdSyncFromView,
            /// <summary>
            /// 分享
            /// </summary>
            SendCmdShareFromView,
            /// <summary>
            /// 删除
            /// </summary>
            SendCmdDeleteFromView,
            /// <summary>
            /// 下载到本地
            /// </summary>
            SendCmdDownloadFromView,
            /// <summary>
            /// 微课加载完成
            /// </summary>
            ItemLoadFinish,
            /// <summary>
            /// 重定位页码
            /// </summary>
            ReCalculatePage,
        }

        /// <summary>
        /// 微课过滤类型
        /// </summary>
        [Flags]
        public enum MicroCouseFilterType
        {
            None = 0,
            /// <summary>
            /// 按微课名称过滤
            /// </summary>
            MicroCouseNameFilter = 1,
        }
    }
}
