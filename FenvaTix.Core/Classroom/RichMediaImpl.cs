/*
 * Passes each call straight to the ClassTransport given to the constructor, on the caller's thread
 * and with no checks, so a null transport surfaces only when a send is first made.
 */
using WhiteBoardDll;



namespace FenvaTix.Core.Classroom
{
    /// <summary>
    /// Forwards question and reward sends to the class transport.
    /// </summary>
    public class RichMediaImpl : RichMedia
    {
        ClassTransport classTransport;
        public RichMediaImpl(ClassTransport classTransport)
        {
            this.classTransport = classTransport;
        }

        public void SendQuestion(SyncSendQuestion question)
        {
            classTransport.SendQuestion(question);
        }

        public void SendGif(SyncSendReward gif)
        {
            classTransport.SendGif(gif);
        }
    }
}
