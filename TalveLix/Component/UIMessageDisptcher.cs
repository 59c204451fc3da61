/*
 * Queues named messages in one process-wide dispatcher and hands each one to every registered
 * handler that wants it, on two background loops. PushMessage adds a MessageEvent tagged with a
 * flag to a shared static list. The loop started with 0 collects only flag-0 messages, and the one
 * started with 1 collects only flag-1 messages, so no loop ever collects a message with any other
 * flag. About every 20 ms, each loop moves its messages out under the lock and offers each message
 * to every handler whose IsInterestEvent accepts its name. One static lock guards the message
 * list, the handler list and creation of the singleton.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace TalveLix.Component
{
    /// <summary>
    /// Holds one queued message; MessageFlag decides which dispatch loop, 0 or 1, picks it up.
    /// </summary>
    public class MessageEvent
    {
        public string EventName;

        public object EventData;

        public CallBackDlg CallBack;

        public int MessageFlag = 0;
    }
    public class UIMessageDisptcher : IDisposable
    {
        /// <summary>
        /// Static, so every instance shares it along with the static message and handler lists.
        /// </summary>
        private static readonly object lockObject = new object();
        private static List<MessageEvent> messages = new List<MessageEvent>();
        private static List<IUIMessageHandler> messagehandlers = new List<IUIMessageHandler>();
        private static UIMessageDisptcher _instance;
        /// <summary>
        /// The outer null check avoids locking once the instance exists; the inner check stops two
        /// racing threads from each building a dispatcher and starting duplicate loops.
        /// </summary>
        public static UIMessageDisptcher Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (lockObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new UIMessageDisptcher();
                        }
                    }
                }
                return _instance;
            }
        }

        private bool isend = false;
        private Thread mainHandlerTrd=null;
        private Thread subHandlerTrd = null;
        /// <summary>
        /// Each thread is started with the flag it will filter on; the loops run as soon as the
        /// instance is constructed.
        /// </summary>
        public UIMessageDisptcher()
        {
            mainHandlerTrd = new Thread(LoopDispatcherMessage);
            mainHandlerTrd.Start(0);
            subHandlerTrd = new Thread(LoopDispatcherMessage);
            subHandlerTrd.Start(1);
        }

        /// <summary>
        /// Duplicates are ignored, so a handler registered twice still gets each message once per
        /// pass.
        /// </summary>
        public void RegisterMessageHandler(IUIMessageHandler hander)
        {
            hander.GetHandlerName();
            lock (lockObject)
            {
                if (!messagehandlers.Contains(hander))
                {
                    messagehandlers.Add(hander);
                }
            }
        }

        public void UnRegisterMessageHandler(IUIMessageHandler hander)
        {
            lock (lockObject)
            {
                if (messagehandlers.Contains(hander))
                {
                    messagehandlers.Remove(hander);
                }
            }
        }

        /// <summary>
        /// Nothing is delivered here; the message waits until the loop for taskflag next wakes, up
        /// to about 20 ms later, and CallBack is always null.
        /// </summary>
        public void PushMessage(string eventname, object data = null,int taskflag=0)
        {
            lock (lockObject)
            {
                messages.Add(new MessageEvent() { EventName = eventname, EventData = data, CallBack = null,MessageFlag=taskflag });
            }
        }

        public void Dispose()
        {
            // Both loops see the flag only after they finish the current pass and sleep. Resetting
            // _instance makes the next Instance access build a new dispatcher with fresh threads.
            isend = true;

            lock (lockObject)
            {
                messagehandlers.Clear();
                messages.Clear();
            }
            _instance = null;
        }

        private void LoopDispatcherMessage(object flag)
        {
            int taskflag = (int)flag;
            while (!isend)
            {
                List<MessageEvent> msgs = new List<MessageEvent>();
                lock (lockObject)
                {
                    // FindAll and RemoveAll run under one lock, so no push can slip in between
                    // them. For example, with [A(0), B(1), C(0)] loop 0 takes [A, C] and leaves B
                    // for loop 1.
                    List<MessageEvent> targetmsgs = messages;
                    List<MessageEvent> tmsgcopys = targetmsgs.FindAll(p => p.MessageFlag == taskflag);
                    msgs.AddRange(tmsgcopys);
                    messages.RemoveAll(p => p.MessageFlag == taskflag);
                }
                for (int k = 0; k < msgs.Count; k++)
                {
                    MessageEvent msg = msgs[k];
                    // A copy of the handler list is taken under the lock, so registration changes
                    // during dispatch do not disturb this pass.
                    List<IUIMessageHandler> handlers;
                    lock (lockObject)
                    {
                        handlers = new List<IUIMessageHandler>(messagehandlers);
                    }
                    for (int j = 0; j < handlers.Count; j++)
                    {
                        IUIMessageHandler handler = handlers[j];
                        if (handler.IsInterestEvent(msg.EventName))
                        {
                            // Ticks are 100 ns each, so dividing by 10000 gives milliseconds.
                            Console.WriteLine("handler:" + handler.GetHandlerName() + " message:" + msg.EventName + " start, " + DateTime.Now.Ticks / 10000);
                            try
                            {
                                // Handlers run one after another on this loop's thread, so a slow
                                // handler delays later handlers and later messages with the same
                                // flag.
                                handler.HandleMessage(msgs[k].EventName, msgs[k].EventData, msgs[k].CallBack);
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine("handle message:" + msg.EventName+" error,message:"+e.Message);
                            }
                            
                            Console.WriteLine("handler:" + handler.GetHandlerName() + " message:" + msg.EventName + " end,"+ DateTime.Now.Ticks / 10000);
                        }
                    }
                }
                Thread.Sleep(20);
            }
            Console.WriteLine("handle message:LoopDispatcherMessage: while Return" + DateTime.Now.ToString());
        }


        /// <summary>
        /// Matches handlers whose GetHandlerName starts with prex and removes each one through
        /// UnRegisterMessageHandler, which takes the lock.
        /// </summary>
        public void ClearHandlerByPrex(string prex)
        {
            List<IUIMessageHandler> filters = messagehandlers.FindAll(p => p.GetHandlerName().StartsWith(prex));
            for (int k = 0; k < filters.Count; k++)
            {
                UnRegisterMessageHandler(filters[k]);
            }
        }
    }
}
