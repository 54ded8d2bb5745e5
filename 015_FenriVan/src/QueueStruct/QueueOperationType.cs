namespace FenriVan.QueueStruct
{
    public enum QueueOperationType
    {
        /// <summary>
        /// Zero, the default value of an unset field.
        /// </summary>
        None = 0,
        Inital = 1,
        StartTask = 2,
        WaitTask = 3,
        DisposeTask = 4,
        Enqueue = 5,
        Dequeue = 6,
        SeachData = 7
    }
}
