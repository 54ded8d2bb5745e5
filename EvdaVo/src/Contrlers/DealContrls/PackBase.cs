/*
 * Plain data carriers. Packbase holds the file type, display type and query state, defaulting to
 * LOCAL, NONE, no query and an empty string. MyLkPack adds an operation, an id and a page;
 * ChgShowType adds a number.
 */
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using log4net;

namespace EvdaVo.Contrlers.DealContrls
{
    public class Packbase
    {
        public MicroCourseFileType lukeType = MicroCourseFileType.LOCAL;
        public MicroCourseDisplayType lukeSType = MicroCourseDisplayType.NONE;
        public bool isQuery = false;
        public string QueryStr = "";

    }
    public class MyLkPack : Packbase
    {
        public MicroCourseOperationType lukeOptEnum;
        public string LukeID;
        public int CurrentPage;

    }
    public class ChgShowType : Packbase
    {
        public int Num;
    }
}
