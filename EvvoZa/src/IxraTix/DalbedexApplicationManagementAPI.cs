using Foundation;
using EvvoZa;

namespace IxraTix
{
    /// <summary>
    /// 小助手领域
    /// </summary>
    public class DalbedexApplicationManagementAPI
    {

        /// <summary>
        /// 根据组织机构查询教材目录树
        /// </summary>
        public static void getTextbookCatalogueTreeByZzjg(APGetTextbookCatalogueTreeByZzjg_InParam  inParam,handler<APGetTextbookCatalogueTreeByZzjg_OutParam> action)
        {
            // Posts to "/dalbedex/applicationManagement/..." and returns a nested catalogue tree
            // for km, nj, xd and orgcode.
            HttpRequest.execute<APGetTextbookCatalogueTreeByZzjg_InParam>(inParam, "/dalbedex/applicationManagement/getTextbookCatalogueTreeByZzjg", (result, error) =>
            {

                //出现错误
                if (error != null) {
                    // The reply is null whenever error is set, so the tree must not be walked.
                    action(null, error);
                    return;
                }

                //反序列化
                action(DalbedexUtility.JsonString. Deserialize<APGetTextbookCatalogueTreeByZzjg_OutParam>(result), null);
            }, "POST");
        }
    }
}
