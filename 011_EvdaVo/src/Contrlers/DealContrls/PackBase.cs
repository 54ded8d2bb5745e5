using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using EvdaVo.Forms.DealForm.MyLuke.CourseShlef;
using EvdaVo.Forms.DealForm.MyLuke.CourseShlef.course;
using EvdaVo.Forms.DealForm.subForm.MyLuke.CourseShlef.subform;
using log4net;

namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// Message data shared by list requests: which list, the display mode, and the search state.
    /// </summary>
    public class Packbase
    {
        public LukeType lukeType = LukeType.LOCAL;
        public LukeShowType lukeSType = LukeShowType.NONE;
        public bool isQuery = false;
        public string QueryStr = "";

    }
    public class MyLkPack : Packbase
    {
        public LukeOptEnum lukeOptEnum;
        public string LukeID;
        public int CurrentPage;

    }
    public class ChgShowType : Packbase
    {
        public int Num;
    }
}
