namespace EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls
{
    /// <summary>
    /// 上传的状态
    /// </summary>
    public enum UploadStatus
    {
        /// <summary>
        /// No explicit values are given, so the states number 0 to 4 in declaration order.
        /// </summary>
        uploading,/** 上传中 */
        nostart,/** * 未开始 */
        waiting,/** 等待中 */
        syncfail,/** 上传失败 */
        syncstop,/** 上传停止 */
    }
}
