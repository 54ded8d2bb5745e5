using EvdaVo.Core.Model.EnumObject;
using EvdaVo.MsgForms.Msgctrls;
using EvdaVo.Protocol;
using System.Drawing;

namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// 录制
    /// </summary>
    public delegate void Del_GetImg(ref Bitmap bit);
    /// <summary>
    /// 实体笔动作结果
    /// </summary>
    /// <param name="action"></param>
    /// <param name="StopEnd"></param>
    public delegate void Del_MicAction(ERCResult action, int StopEnd);
    /// <summary>
    /// 页面切换
    /// </summary>
    /// <param name="pageStyle"></param>
    internal delegate void Del_PageCh(SubViewModel_Record pageStyle);
    /// <summary>
    /// 批注时的用户操作
    /// </summary>
    /// <param name="userAction"></param>
    public delegate void Del_UserAction(UserAction userAction);
    /// <summary>
    /// 录制按钮标记
    /// </summary>
    public enum LKRECORD
    {
        /// <summary>
        /// 新建
        /// </summary>
        NEWPAGE = 1,
        /// <summary>
        /// 添加
        /// </summary>
        ADDPAGE = 2,
        /// <summary>
        /// 删除
        /// </summary>
        DELETEPAGE = 3,
        /// <summary>
        /// 修改
        /// </summary>
        EDITPAGE = 4,
        /// <summary>
        /// 保存
        /// </summary>
        SAVEPAGE = 5,
        /// <summary>
        /// 全部删除
        /// </summary>
        DELETEALL = 6,
        /// <summary>
        /// 重新编辑橡皮擦
        /// </summary>
        REBACK_ERASEIMG = 7,
        /// <summary>
        /// 批注录制中预览布局变动 用于插入图片 预览窗体默认铺满录制窗体
        /// </summary>
        PREVREFRSH = 8,
        /// <summary>
        /// 显示批注子View的工具条
        /// </summary>
        SHOWTOOLREGION = 9,
    }
    /// <summary>
    /// 修改属性的类型
    /// </summary>
   public enum MODIFYPROP
    {
        /// <summary>
        /// Only NONE is explicit. The rest number from 0, and TransformAction treats any value
        /// other than NONE as a property edit.
        /// </summary>
        NONE=-1,
        MODIFY_DATA,
        MODIFY_BOND,
        MODIFY_DRAW_ELE,
        MODIFY_TEXT
    }

    /// <summary>
    /// 微课显示类型
    /// </summary>
    public enum MicroCourseDisplayType
    {
        /// <summary>
        /// -1 means no filter.
        /// </summary>
        NONE = -1,
        ALL = 0,
        DRAFT = 1
    }

    /// <summary>
    /// 微课文件位置
    /// </summary>
    public enum MicroCourseFileType
    {
        LOCAL = 0,
        SEVER = 1
    }

    /// <summary>
    /// 微课操作类型
    /// </summary>
    public enum MicroCourseOperationType
    {
        /// <summary>
        /// Numbering starts at 1.
        /// </summary>
        DELETE = 1,
        ADD = 2,
        DEFAULT = 3
    }

    /// <summary>
    /// 微课状态
    /// </summary>
    public enum MicroCourseStatus
    {
        /// <summary>
        /// Numbering starts at 1, so 0 is not a valid status.
        /// </summary>
        DRAFT = 1,
        PUBLISHED = 2,
        AUDITING = 3,
        AUDITED = 4,
        BACK = 5
    }

    /// <summary>
    /// 源控件类型
    /// </summary>
    internal enum SOURCECTRLTYPE
    {
        /// <summary>
        /// Numbering starts at 1.
        /// </summary>
        PICBOX = 1,
        LABLE = 2,
        TEXTBOX = 3
    }

}
