/*
 * Names the lifecycle steps of a queue and its item operations.
 */
namespace FenriVan.QueueStruct
{
    public enum QueueOperationType
    {
        None = 0,
        Init = 1,
        Start = 2,
        Wait = 3,
        Dispose = 4,
        AddItem = 5,
        RemoveHead = 6,
        SearchItem = 7
    }
}
