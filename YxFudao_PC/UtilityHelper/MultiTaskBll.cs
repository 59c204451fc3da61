/*
 * Runs a shared queue of work items on several worker threads, and each worker takes items one at
 * a time under a single lock until the queue is empty or AbortTask is set. Subclasses supply the
 * per-item work through DoWork and the stop behaviour through CancelAllTask. After each item whose
 * result is still Success, dlg_OneTaskFinished receives the value that DoWork returned. The worker
 * whose exit brings the finished count up to the thread count raises dlg_AllTaskFinished. The
 * queue has to be filled before Start, because a worker that finds it empty exits at once.
 */
using System.Collections.Generic;
using System.Threading;
using sellaVio.UtilityHelper;

namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// 并发-任务管理器
    /// 
    /// 使用说明：
    /// 调用Start开启线程执行任务，
    /// 调用Dispose强制结束所有线程
    /// </summary>
    public abstract class MultiTaskBll
    {
        #region 委托
        /// <summary>
        /// 完成一个任务后发生
        /// paras:要传递的参数
        /// </summary>
        public event CompleteOneTaskChangeHandle dlg_OneTaskFinished;
        public delegate void CompleteOneTaskChangeHandle(object data);

        /// <summary>
        /// 完成全部任务后发生
        /// </summary>
        public event CompleteAllTaskChangeHandle dlg_AllTaskFinished;
        public delegate void CompleteAllTaskChangeHandle();

        /// <summary>
        /// 任务执行进度改变后调用
        /// </summary>
        /// <param name="cnt"></param>
        /// <param name="total"></param>
        public delegate void TaskProgressHandle(int cnt,int total);
        #endregion

        #region 实体属性
        /// <summary>
        /// 停止执行任务
        /// </summary>
        public bool AbortTask
        {
            // Each worker reads this flag before it takes the next item, so setting it to true
            // stops a worker only after its current DoWork call returns.
            get
            {
                return _isAbortTask;
            }
            set
            {
                _isAbortTask = value;
            }
        }

        /// <summary>
        /// 实际要做任务的队列
        /// </summary>
        public Queue<object> TargetQueue
        {
            get
            {
                // The queue is created on first access, so subclasses can enqueue through this
                // property in their constructors.
                if (_targetQueue == null)
                {
                    _targetQueue = new Queue<object>();
                }
                return _targetQueue;
            }
            set
            {
                // The queue is swapped under the same lock that workers hold while dequeuing, so a
                // dequeue sees either the old queue or the new one as a whole.
                lock (lockDataModifyObj)
                {
                    this._targetQueue = value;
                }
            }
        }

        /// <summary>
        /// 还剩余未处理完的个数
        /// </summary>
        public int TaskRemainNum
        {
            get
            {
                int taskLength;
                // The count is read under the dequeue lock but in a separate lock section, so it
                // can be stale by the time the worker dequeues.
                lock (lockDataModifyObj)
                {
                    taskLength = this.TargetQueue.Count;
                }
                return taskLength;
            }
        }

        /// <summary>
        /// 线程池中的线程数
        /// </summary>
        public int ThrNum
        {
            get
            {
                // Start reads this value to decide how many workers to launch, and the finishing
                // check compares against it, so it should not change while workers run.
                return this._threadNum;
            }
            set
            {
                this._threadNum = value;
            }
        }
        #endregion

        #region 对客户的unsafe方法
        /// <summary>
        /// 开始线程
        /// </summary>
        /// <param name="param"></param>
        /// <param name="type">0：创建线程；1：ThreadPool</param>
        public void Start(object param, int type = 0)
        {
            // Counters are reset so that a repeated Start counts its own workers from zero and is
            // not blocked by an earlier abort.
            this._hasFinishedThread = 0;
            this._isAbortTask = false;
            for (int cnt = 0; cnt < _threadNum; cnt++)
            {
                switch (type)
                {
                    case 0:
                        // Type 0 starts a dedicated thread at AboveNormal priority; PerformTask
                        // ignores the argument it is given.
                        Thread thr = new Thread(new ParameterizedThreadStart(PerformTask));
                        thr.Priority = ThreadPriority.AboveNormal;
                        Dictionary<int, object> newSubThreadList = new Dictionary<int, object>();
                        newSubThreadList.Add(thr.ManagedThreadId, param);
                        thr.Start(param);
                        break;
                    // Type 1 queues a pool work item; the dictionary keyed by the loop index is
                    // passed as state but PerformTask does not read it.
                    case 1:
                        Dictionary<int, object> dicData = new Dictionary<int, object>();
                        dicData.Add(cnt, param);
                        ThreadPool.QueueUserWorkItem(PerformTask, dicData);
                        break;
                    // Any other type starts no worker, so neither event is raised.
                    default:
                        break;
                }
                
            }
        }

        /// <summary>
        /// 线程执行代理
        /// </summary>
        /// <param name="obj"></param>
        private void PerformTask(object obj)
        {
            // Another worker can empty the queue between the count check and the dequeue; Dequeue
            // then throws InvalidOperationException, the empty catch leaves val null, and the loop
            // checks the count again.
            while (TaskRemainNum > 0 && !_isAbortTask)
            {
                object val = null;
                try
                {
                    lock (lockDataModifyObj)
                    {
                        val = TargetQueue.Dequeue();
                    }
                }
                catch
                {

                }

                // Null items, whether they were enqueued as null or left by a failed dequeue, are
                // skipped without calling DoWork.
                if (val != null)
                {
                    // The result starts as Success, and DoWork changes it to report failure, which
                    // suppresses the per-item event.
                    BaseResult taskResult = new BaseResult();
                    taskResult.type = BaseResultType.Success;
                    object d;
                    try
                    {
                        d = DoWork(val, ref taskResult);
                    }
                    catch
                    {
                        // When DoWork throws, the item is dropped and no per-item event is raised.
                        continue;
                    }
                    
                    //并发线程，需要使用线程执行完成之后数据更新的回调操作
                    if (taskResult.type == BaseResultType.Success && dlg_OneTaskFinished != null)
                    {
                        dlg_OneTaskFinished(d);   
                    }
                }
            }
            
            // The increment and the comparison share one lock, so exactly one worker sees the
            // count reach _threadNum; with the default of 3, the third worker to exit raises the
            // event while it still holds the lock.
            lock (lockDataModifyObj)
            {
                _hasFinishedThread++;

                //如果全部线程执行完成，则激活此方法
                if (_hasFinishedThread == _threadNum && dlg_AllTaskFinished != null)
                {
                    dlg_AllTaskFinished();
                }
            }
        }

        /// <summary>
        /// 停止全部线程
        /// </summary>
        public void Dispose()
        {
            // Dispose only delegates to the subclass's CancelAllTask.
            this.CancelAllTask();
        }
        #endregion

        #region 抽象方法
        /// <summary>
        /// 取消全部任务线程
        /// </summary>
        public abstract void CancelAllTask();

        /// <summary>
        /// 任务方法，客户重写
        /// </summary>
        /// <param name="data"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        protected abstract object DoWork(object data, ref BaseResult result);
        #endregion

        #region 参数变量
        private bool _isAbortTask;
        private int _hasFinishedThread;
        private Queue<object> _targetQueue;
        protected int _threadNum = 3;//默认3个线程
        /// <summary>
        /// The lock is static, so every instance of every subclass serialises its queue access on
        /// this one object.
        /// </summary>
        public static object lockDataModifyObj = new object();
        #endregion
    }
}
