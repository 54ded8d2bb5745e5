/*
 * Keeps one queue factory per QueueType and runs every queue action through the generic Operation
 * method. For MicroCourse the factory is created on first use and cached in LstQueue, and
 * CurFactory is set to it at the start of each call. Init wraps QTaskWorker in a Task. The worker
 * repeatedly runs the callback for the head item under the model's SyncObj lock, dequeues the item
 * and sleeps. When the queue is empty it waits on NQTask, and it ends once IsFinishTask is set.
 * Any exception inside Operation is logged and returned as false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FenriVan.QueueStruct;
using MibeRa.Factory.QueueFactory;
using ObleFen;
using FenriVan.MicroCourse;
using System.Threading;

namespace MibeRa.Controllers
{
    /// <summary>
    ///  队列管理控制器
    /// </summary>

    public class QueueManagementCtrl
    {

        #region 参数

        /// <summary>
        /// 实例化当前单态
        /// </summary>
        private static readonly Lazy<QueueManagementCtrl> _instance = new Lazy<QueueManagementCtrl>(() => new QueueManagementCtrl());

        public static QueueManagementCtrl Instance
        {
            get { return _instance.Value; }
        }


        /// <summary>
        /// Holds one factory per queue type, so later operations on that type reach the same queue.
        /// </summary>
        Dictionary<QueueType, QueueBasicFactory> LstQueue { get; } = new Dictionary<QueueType, QueueBasicFactory>();

        /// <summary>
        /// 当前队列
        /// </summary>
        QueueBasicFactory CurFactory { get; set; }
        #endregion

        #region 构造函数
        private QueueManagementCtrl()
        {

        }
        #endregion

        #region  队列操作接口
        /// <summary>
        /// 队列操作
        /// </summary>
        /// <param name="queueType">队列类型-一个类型一个队列</param>
        /// <param name="queueOperationType">队列操作</param>
        /// <param name="data">队列数据</param>
        /// <returns></returns>
        public bool Operation<T>(QueueType queueType,
                                 QueueOperationType queueOperationType,
                                 T data)
        {
            try
            {
                switch (queueType)
                {
                    case QueueType.MicroCourse:
                        // Only MicroCourse is matched here. Another type leaves CurFactory
                        // unchanged, and while it is still null the call throws and returns false.
                        if (LstQueue.ContainsKey(queueType))
                        {
                            CurFactory = (MicroCourseQueueFactory)LstQueue[queueType];
                        }
                        else
                        {
                            CurFactory = new MicroCourseQueueFactory();
                            LstQueue.Add(queueType, CurFactory);
                        }
                        break;
                }

                switch (queueOperationType)
                {
                    case QueueOperationType.Init:

                        // If the factory returns a QueueTaskModel<T>, the task is attached to its
                        // QModel. Otherwise a new QueueModel<T> and its task are handed to
                        // InitalTask. T comes from the compile-time type of data.
                        var model = CurFactory.Inital() as QueueTaskModel<T>;

                        if (model != null)
                            model.QTask = new Task(() => QTaskWorker(model.QModel));
                        else
                        {

                            var qModel = new QueueModel<T>();
                            var t = new Task(() => QTaskWorker(qModel));
                            CurFactory.InitalTask(t, qModel);

                        }

                        break;
                    case QueueOperationType.Start:
                        CurFactory.StartTask();
                        break;
                    case QueueOperationType.Wait:
                        CurFactory.WaitTask();
                        break;
                    case QueueOperationType.Dispose:
                        CurFactory.DisposeTask();
                        break;
                    case QueueOperationType.AddItem:
                        CurFactory.Enqueue(data);
                        break;
                    case QueueOperationType.RemoveHead:
                        CurFactory.Dequeue(data);
                        break;
                    case QueueOperationType.SearchItem:
                        // SearchItem returns the factory's answer. Every other operation returns
                        // true unless it throws.
                        return CurFactory.SeachData(data);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.ErrorLog("QueueManagementCtrl.Operation<T>:"+ex.Message);
                return false;
            }
        } 

        /// <summary>
        /// Runs until IsFinishTask is set on an empty queue. The items are handled one at a time,
        /// in the order Peek returns them.
        /// </summary>
        void QTaskWorker<T>(QueueModel<T> CurModel)
        {
            Console.WriteLine("Current queue name:" + CurModel.QName);
            while (true)
            {
                if (CurModel.TQueue.Count > 0)
                {
                    lock (CurModel.SyncObj)
                    {
                        // The count is checked again inside the lock, because another thread may
                        // have emptied the queue after the first check.
                        if (CurModel.TQueue.Count > 0)
                        {
                            // The item stays at the head while the callback runs under the lock.
                            // It is dequeued only after the callback returns or throws.
                            T model = CurModel.TQueue.Peek();
                            
                            try
                            {
                                CurModel.CallBack(model);//激活外层注册的回调函数
                            }
                            catch (Exception ex)
                            {
                                Logger.ErrorLog("QueueManagementCtrl.QTaskWorker<T>:" + ex.Message);
                            }
                            // The item is dequeued even when the callback threw, so a failing item
                            // is not retried here.
                            CurModel.TQueue.Dequeue();
                        }
                    }
                    Thread.Sleep(200);//线程休眠（需要根据任务的特性来设置合适的休眠时间，已确保其他线程可以尽快抢占到CPU)
                }
                else
                {
                    if (!CurModel.IsFinishTask)
                    {
                        Console.WriteLine("Current queue name:" + CurModel.QName);
                        Console.WriteLine("---Wait One---");
                        // Blocks until NQTask is signalled, then loops and checks the queue again.
                        CurModel.NQTask.WaitOne();//线程等待
                    }
                    else
                    {
                        Console.WriteLine("Current queue name:" + CurModel.QName);
                        Console.WriteLine("---Queue Over---");
                        return;//线程终止
                    }
                }
            }
        }
        #endregion
    }
}
