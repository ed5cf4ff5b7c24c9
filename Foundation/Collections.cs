// Stand-in: a lock manager's wait for, and signal of, the removal of its lock (what LockableCollection waits on while locked).
using System.Threading;

namespace Foundation
{
    public partial class LockRemovalManager
    {
        readonly object _removal = new object();

        // True when the lock was removed within the time given.
        public bool Wait(int milliseconds)
        {
            lock (_removal) return Monitor.Wait(_removal, milliseconds);
        }

        public void Unlock()
        {
            lock (_removal) Monitor.PulseAll(_removal);
            _callback?.Invoke();
        }
    }
}
