using Foundation;
namespace EvvoZa
{
    /// <summary>
    /// 最新版本 (/dalbedex/common/getCZuiXinBanBen): status "991" forced / "992" optional update,
    /// data the title, exeDownload the download, configDownload the notes ("Align;text").
    /// </summary>
    public class Update_OutParam : LKModel
    {
        public string data;
        public string exeDownload;
        public string configDownload;
        public string status;
        public string url;
    }
}
