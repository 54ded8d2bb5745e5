/*
 * Plain data holders. SyncPackbase keeps a file type, a display type, a query flag and its text.
 * The two Packbase subclasses carry either an operation with its item id and page, or a count.
 */
using DalbedexCommon;

namespace EvdaVo.Contrlers.DealContrls
{
    public class SyncPackbase
    {
        public MicroCourseFileType dalbedexType = MicroCourseFileType.LOCAL;
        public MicroCourseDisplayType dalbedexSType = MicroCourseDisplayType.NONE;
        public bool isQuery = false;
        public string QueryStr = "";
    }
    public class MyLkSyncPack : Packbase
    {
        public MicroCourseOperationType dalbedexOptEnum;
        public string DalbedexID;
        public int CurrentPage;

    }
    public class ChgSyncShowType : Packbase
    {
        public int Num;
    }
}
