using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace JalraTro
{
    /// <summary>
    /// The lessons waiting to upload, one at a time in the order they were asked for. A model adds
    /// itself when its upload starts and marks itself as the one uploading (isupload, uploadid);
    /// when it ends it leaves the queue and the next one starts.
    /// </summary>
    public class UploadQueue<T> where T : class
    {
        private readonly object SyncObj = new object();
        private readonly Func<T, string> IdOf;
        private readonly Action<T> StartUpload;
        private readonly Dictionary<string, T> Models = new Dictionary<string, T>();

        /// <summary>
        /// The ids waiting or uploading, first asked first.
        /// </summary>
        public List<string> queue = new List<string>();
        public bool isupload;
        public string uploadid = "";

        public UploadQueue(Func<T, string> idOf, Action<T> startUpload)
        {
            IdOf = idOf;
            StartUpload = startUpload;
        }

        public string UploadID => uploadid;

        public T getQueueModel(string id)
        {
            lock (SyncObj)
            {
                return id != null && Models.TryGetValue(id, out T model) ? model : null;
            }
        }

        public T GetModel(string id) => getQueueModel(id);

        public void addUploadQueue(T model)
        {
            lock (SyncObj)
            {
                string id = IdOf(model);
                if (!queue.Contains(id))
                {
                    queue.Add(id);
                }
                Models[id] = model;
            }
        }

        public void delModel(string id)
        {
            lock (SyncObj)
            {
                queue.Remove(id);
                Models.Remove(id);
                if (id == uploadid)
                {
                    isupload = false;
                    uploadid = "";
                }
            }
        }

        /// <summary>
        /// The current upload's turn is over (done or failed): it leaves the queue and the first
        /// waiting model starts.
        /// </summary>
        public void startNextUpload()
        {
            T next;
            lock (SyncObj)
            {
                if (uploadid.Length > 0)
                {
                    queue.Remove(uploadid);
                    Models.Remove(uploadid);
                }
                isupload = false;
                uploadid = "";
                string id = queue.FirstOrDefault();
                next = id == null ? null : Models[id];
            }
            if (next != null)
            {
                Task.Run(() => StartUpload(next));
            }
        }
    }

    /// <summary>
    /// The upload queue of the old lesson list (lukeModel).
    /// </summary>
    public class UploadQueue : UploadQueue<lukeModel>
    {
        public static readonly UploadQueue uploadModel = new UploadQueue();

        private UploadQueue() : base(model => model.sqlData["id"], model => model.upload())
        {
        }
    }
}
