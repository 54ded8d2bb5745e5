/*
 * Pairs a queue model with a task; the task is null until assigned.
 */
using System.Threading.Tasks;

namespace FenriVan.QueueStruct
{
    public class QueueTaskModel<T>
    {
        public QueueModel<T> QModel { get; set; } = new QueueModel<T>();
        public Task QTask { get; set; } = null;
    }
}
