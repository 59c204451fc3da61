// Stands in for the missing TalveLix.Concurrent.AtomicInt (written from its callers in the
// classroom core, 005 Classroom/ClassTransportImplV2.cs: new AtomicInt(), Increment(), Set(int)).
using System.Threading;

namespace TalveLix.Concurrent
{
    /// <summary>
    /// An int shared between threads; every access goes through Interlocked.
    /// </summary>
    public class AtomicInt
    {
        private int value;

        public AtomicInt()
        {
        }

        /// <summary>
        /// Adds one and returns the new value.
        /// </summary>
        public int Increment()
        {
            return Interlocked.Increment(ref value);
        }

        public void Set(int newValue)
        {
            Interlocked.Exchange(ref value, newValue);
        }
    }
}
