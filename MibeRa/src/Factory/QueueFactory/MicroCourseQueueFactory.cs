/*
 * Implements the queue factory for microcourse jobs around one QueueTaskModel built in InitalTask,
 * which every other member reads. Enqueue optionally saves an item to the local database, adds it
 * to the in-memory queue under SyncObj and wakes the worker through NQTask; Dequeue only removes
 * the saved record. InitalTask must run before the other members, since they use TaskModel without
 * a null check.
 */
using System.Linq;
using System.Threading.Tasks;
using FenriVan.MicroCourse;
using FenriVan.QueueStruct;
using MibeRa.Business.MicroCourse;
using MibeRa.CoreHelper.SoftwareHelper;

namespace MibeRa.Factory.QueueFactory
{
    /// <summary>
    /// 微课操作队列：视频合成与上传。队列项按需写入本地数据库，重启后由 MicroCourseOperation.LoadQueue 恢复。
    /// </summary>
    public class MicroCourseQueueFactory : QueueBasicFactory
    {
        private QueueTaskModel<MicroCourseQueueModel> TaskModel { get; set; }

        /// <summary>
        /// Returns null until InitalTask has run.
        /// </summary>
        public override object Inital()
        {
            return TaskModel;
        }

        public override void InitalTask<T>(Task task, QueueModel<T> model)
        {
            // T must be MicroCourseQueueModel; the cast through object throws InvalidCastException
            // for any other type, and the other generic members cast in the same way.
            var qModel = (QueueModel<MicroCourseQueueModel>)(object)model;
            qModel.QName = QueueType.MicroCourse.ToString();
            // 工作线程取到队首后回调微课操作执行该任务
            qModel.SendCommand += MicroCourseOperation.Instance.ReceiveQueueCommand;
            TaskModel = new QueueTaskModel<MicroCourseQueueModel> { QModel = qModel, QTask = task };
        }

        public override void StartTask()
        {
            // TaskModel is null before InitalTask, so this call needs InitalTask to have run
            // first.
            TaskModel.QTask.Start();
        }

        public override void WaitTask()
        {
            TaskModel.QTask.Wait();
        }

        /// <summary>
        /// 队列做完后结束工作任务
        /// </summary>
        public override void DisposeTask()
        {
            // The flag is set before NQTask is signalled, so it is already true when the worker
            // wakes.
            TaskModel.QModel.IsFinishTask = true;
            TaskModel.QModel.NQTask.Set();
        }

        public override void Enqueue<T>(T data)
        {
            var item = (MicroCourseQueueModel)(object)data;
            var qModel = TaskModel.QModel;
            lock (qModel.SyncObj)
            {
                // Saving and enqueuing both happen under SyncObj, the lock SeachData takes; items
                // with IsWriteDatabase false exist only in memory and are not restored by
                // LoadQueue.
                if (item.IsWriteDatabase)
                    DatabaseHelper.Instance.InsertMicroCourseOperationQueue(item);
                qModel.TQueue.Enqueue(item);
            }
            // Wakes the worker for the new item once the lock has been released.
            qModel.NQTask.Set();
        }

        /// <summary>
        /// 队首任务完成：只删其数据库记录，出队由工作线程在回调返回后做
        /// </summary>
        public override void Dequeue<T>(T data)
        {
            var item = (MicroCourseQueueModel)(object)data;
            if (item.IsDeleteDatabase)
                DatabaseHelper.Instance.DeleteMicroCourseOperationQueue(item);
        }

        /// <summary>
        /// Matches the same four fields that DeleteMicroCourseOperationQueue uses; IsBackTask is
        /// ignored, so a background task and a foreground task for the same operation count as the
        /// same item.
        /// </summary>
        public override bool SeachData<T>(T data)
        {
            var item = (MicroCourseQueueModel)(object)data;
            var qModel = TaskModel.QModel;
            lock (qModel.SyncObj)
            {
                return qModel.TQueue.Any(q => q.LoginID == item.LoginID && q.LoginPhone == item.LoginPhone
                                              && q.McID == item.McID && q.McOperation == item.McOperation);
            }
        }
    }
}
