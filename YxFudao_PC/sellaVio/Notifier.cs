/*
 * Queues notification messages and writes them to the console from one thread-pool work item
 * started in the constructor. Notify adds messages under a lock on the queue's SyncRoot, and the
 * worker dequeues under the same lock. Close stops new messages and blocks until the worker has
 * drained the queue.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace sellaVio
{
    class Notifier : IDisposable
    {
        volatile bool _enabled;
        Queue<NotificationMessage> _queue;
        object _sync;
        ManualResetEvent _waitHandle;

        /// <summary>
        /// 构造 Notifier 类的新实例。
        /// </summary>
        public Notifier()
        {
            _enabled = true;
            _queue = new Queue<NotificationMessage>();
            // SyncRoot gives Notify, Count and dequeue one shared lock object.
            _sync = ((System.Collections.ICollection)_queue).SyncRoot;
            _waitHandle = new ManualResetEvent(false);

            // The loop runs until the notifier is disabled and the queue is empty, so messages
            // queued before Close are still written; an empty queue is polled every 500 ms.
            ThreadPool.QueueUserWorkItem((state) =>
            {
                //这个方法执行的次数很多
                while (_enabled || this.Count > 0)
                {
                    NotificationMessage msg = dequeue();
                    if (msg != null)
                    {
                            Console.WriteLine(msg);
                    }
                    else
                    {
                        // Wait!
                        Thread.Sleep(500);
                    }
                }

                // Signals Close that the worker has finished.
                _waitHandle.Set();
            });
        }

        /// <summary>
        /// 获取队列中的消息数量。
        /// </summary>
        public int Count
        {
            get
            {
                lock (_sync)
                    return _queue.Count;
            }
        }

        NotificationMessage dequeue()
        {
            // Returns null for an empty queue, which the worker takes as the signal to sleep.
            lock (_sync)
                return _queue.Count > 0 ? _queue.Dequeue() : null;
        }

        /// <summary>
        /// 关闭 Notifier，等待队列中剩余的通知消息处理完毕。
        /// </summary>
        public void Close()
        {
            // Clearing _enabled first stops Notify from adding; WaitOne then blocks until the
            // worker finds the queue empty on a later poll.
            _enabled = false;
            _waitHandle.WaitOne();
            _waitHandle.Close();
        }

        /// <summary>
        /// 将通知消息压入队列中。
        /// </summary>
        /// <param name="notificationmessage">
        /// 将入队的 NotificationMessage。
        /// </param>
        public void Notify(NotificationMessage notificationmessage)
        {
            lock (_sync)
            {
                // Messages passed in after Close has begun are silently dropped.
                if (_enabled)
                    _queue.Enqueue(notificationmessage);
            }
        }

        void IDisposable.Dispose()
        {
            Close();
        }
    }

    class NotificationMessage
    {
        // Define Summary, Body and Icon.
        public string Body
        {
            get;
            set;
        }

        public object data
        {
            get;
            set;
        }

        public string Icon
        {
            get;
            set;
        }

        public string Summary
        {
            get;
            set;
        }

        public override string ToString()
        {
            // Example: Summary "A" with Body "B" gives "A: B"; Icon and data are not included.
            return string.Format("{0}: {1}", Summary, Body);
        }
    }
}
