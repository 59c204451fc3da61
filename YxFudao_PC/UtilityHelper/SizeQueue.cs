/*
 * A bounded first-in-first-out queue shared between threads. The inner Queue serves as both the
 * lock and the Monitor wait object. Enqueue waits while the count is at maxSize and wakes all
 * waiters after adding an item. Dequeue removes an item without waiting and wakes waiters when the
 * queue drops from full. Count reads under the same lock.
 */
using System.Collections.Generic;

namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// 用阻塞版限制列出屏内存大小
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class SizeQueue<T>
    {
        /// <summary>
        /// With maxSize 0 or below, Enqueue's wait condition is always true, so it never adds
        /// anything.
        /// </summary>
        private readonly int maxSize;

        private readonly Queue<T> queue = new Queue<T>();

        public SizeQueue(int maxSize)
        {
            this.maxSize = maxSize;
        }

        /// <summary>
        /// 进列方法，当队列满时阻塞
        /// </summary>
        /// <param name="item"></param>
        public void Enqueue(T item)
        {
            lock (queue)
            {
                //当队列满了之后就阻塞
                while (queue.Count >= maxSize)
                {
                    // Wait releases the lock until a pulse arrives. The loop then rechecks,
                    // because another producer may have filled the slot first.
                    System.Threading.Monitor.Wait(queue);
                }

                //进列
                queue.Enqueue(item);

                if (queue.Count > 0)
                {
                    //将唤醒项中的线程
                    System.Threading.Monitor.PulseAll(queue);
                }
            }
        }

        /// <summary>
        /// 出列方法
        /// </summary>
        /// <returns></returns>
        public T Dequeue()
        {
            T data;
            lock (queue)
            {
                // On an empty queue Queue.Dequeue throws InvalidOperationException; this method
                // does not wait for items.
                data = queue.Dequeue();

                // Example with maxSize 3: the count drops from 3 to 2, which equals maxSize - 1,
                // so blocked producers are woken.
                if (queue.Count == maxSize - 1)
                {
                    System.Threading.Monitor.PulseAll(queue);
                }

                return data;
            }
        }


        public int Count
        {
            get
            {
                lock (queue)
                {
                    return queue.Count;
                }
            }
        }
    }
}
