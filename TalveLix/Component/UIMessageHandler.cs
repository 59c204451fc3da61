/*
 * Receives messages from the dispatcher and runs callbacks mapped by event name on its own
 * background thread. The constructor registers with UIMessageDisptcher.Instance, and AppendEvent
 * maps names to HandleProc callbacks. The dispatcher checks IsInterestEvent, and HandleMessage
 * then only queues the name and data, so the dispatch thread never waits for the callback. A
 * worker thread, started by the first successful AppendEvent, takes one queued event per pass and
 * invokes its mapped callback, logging any exception instead of stopping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace TalveLix.Component
{
    public class UIMessageHandler : IUIMessageHandler,IDisposable
    {
        public delegate void HandleProc(object data);
        private Thread messageTrd=null;
        private bool isMessageHandleEnd = false;
        private Hashtable uievents = new Hashtable();
        private Queue uieventsqueue = new Queue();
        private object messageHandleLock = new object();

        private class eventkeyvalue
        { 
            public string eventname;
            public object data;
        }

        public UIMessageHandler()
        {
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }

        /// <summary>
        /// A name that is already mapped keeps its first Proc: AppendEvent("x", a) followed by
        /// AppendEvent("x", b) leaves a in place.
        /// </summary>
        public void AppendEvent(string Eventname, HandleProc Proc=null)
        {
            lock (messageHandleLock)
            {
                if (!uievents.ContainsKey(Eventname))
                {
                    uievents[Eventname] = Proc;
                    // Checked under the lock, so only one worker thread is started; IsBackground
                    // keeps it from holding the process open.
                    if (messageTrd == null)
                    {
                        messageTrd = new Thread(messageTrdProc);
                        messageTrd.IsBackground = true;
                        messageTrd.Start();
                    }
                }
            }
        }

        public void RemoveEvent(string EventName)
        {
            lock (messageHandleLock)
            {
                // After removal, IsInterestEvent stops accepting the name, so the dispatcher no
                // longer forwards later messages with it.
                uievents.Remove(EventName);
            }
        }

        

        public virtual void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            // The event is enqueued under messageHandleLock, the same lock the worker dequeues
            // under.
            lock (messageHandleLock)
            {
                uieventsqueue.Enqueue(new eventkeyvalue() { eventname = eventname, data = data});
            }
        }

        public virtual string GetHandlerName()
        {
            // The dispatcher's ClearHandlerByPrex matches prefixes against this text.
            return this.GetHashCode().ToString();
        }

        private void messageTrdProc()
        { 
            while(!isMessageHandleEnd)
                {
                    try
                    {
                        eventkeyvalue kv = null;
                        lock (messageHandleLock)
                        {
                            // When the queue is empty, kv stays null and the pass only sleeps.
                            if (uieventsqueue.Count > 0)
                            {
                                kv = uieventsqueue.Dequeue() as eventkeyvalue;
                            }
                        }
                        if (kv != null)
                        {
                            // The callback runs outside the lock, so HandleMessage and AppendEvent
                            // are not blocked while it runs.
                            HandleProc hf = (HandleProc)uievents[kv.eventname];
                            hf(kv.data);
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("UiMessage Handle Error:"+e.Message);
                    }
                    // The worker handles one event per pass, so a burst of 10 queued events takes
                    // at least about 500 ms to drain.
                    Thread.Sleep(50);
                }
        }

        public virtual bool IsInterestEvent(string eventname)
        {
            if (uievents.ContainsKey(eventname))
            {
                return true;
            }
            return false;
        }

        public void Dispose()
        {
            lock (messageHandleLock)
            {
                // The flag is set and the queue cleared under the worker's lock, so no queued
                // event is dequeued after Dispose returns; the loop exits after its current sleep.
                isMessageHandleEnd = true;
                uieventsqueue.Clear();
            }
        }
    }
}
