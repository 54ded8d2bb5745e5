namespace DalbedexCommon
{
    /// <summary>
    /// The upload queue of the lesson list (DalbedexModel): the same queue as JalraTro's, one
    /// lesson at a time, in the order asked for.
    /// </summary>
    public class UploadQueue : JalraTro.UploadQueue<DalbedexModel>
    {
        public static UploadQueue Instance { get; } = new UploadQueue();

        private UploadQueue() : base(model => model.SQLData[JalraTro.Sql_zd.id], model => model.Upload())
        {
        }
    }
}
