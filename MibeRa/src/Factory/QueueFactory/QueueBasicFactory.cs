/*
 * Declares what each queue factory provides: setting up a queue model with its worker task,
 * starting, waiting on and ending that task, and adding, finishing and searching items. T stands
 * for the queue's item type, which MicroCourseQueueFactory casts to its own model.
 */
using System.Threading.Tasks;
using FenriVan.QueueStruct;

namespace MibeRa.Factory.QueueFactory
{
    /// <summary>
    /// 队列工厂基类：一个队列类型一个工厂，持有队列与其工作任务
    /// </summary>
    public abstract class QueueBasicFactory
    {
        /// <summary>
        /// 已有的队列任务模型（QueueTaskModel&lt;T&gt;），尚未初始化时为 null
        /// </summary>
        public abstract object Inital();

        /// <summary>
        /// 以新的队列与工作任务初始化
        /// </summary>
        public abstract void InitalTask<T>(Task task, QueueModel<T> model);

        public abstract void StartTask();

        public abstract void WaitTask();

        public abstract void DisposeTask();

        public abstract void Enqueue<T>(T data);

        public abstract void Dequeue<T>(T data);

        /// <summary>
        /// 队列中是否已有该项
        /// </summary>
        public abstract bool SeachData<T>(T data);
    }
}
