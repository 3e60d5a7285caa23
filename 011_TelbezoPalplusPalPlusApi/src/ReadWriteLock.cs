using System;
using System.Threading;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// A reader/writer lock whose read, upgradeable read and write sections are taken with using
    /// blocks. Sections may nest on one thread, e.g. a write section inside an upgradeable one.
    /// </summary>
    internal class ReadWriteLock
    {
        private readonly ReaderWriterLockSlim slimLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        public IDisposable ReadLock()
        {
            slimLock.EnterReadLock();
            return new Releaser(slimLock.ExitReadLock);
        }

        public IDisposable UpgradeableReadLock()
        {
            slimLock.EnterUpgradeableReadLock();
            return new Releaser(slimLock.ExitUpgradeableReadLock);
        }

        public IDisposable WriteLock()
        {
            slimLock.EnterWriteLock();
            return new Releaser(slimLock.ExitWriteLock);
        }

        /// <summary>
        /// Leaves the section once, however often it is disposed.
        /// </summary>
        private sealed class Releaser : IDisposable
        {
            private Action exit;

            internal Releaser(Action exit)
            {
                this.exit = exit;
            }

            public void Dispose()
            {
                var action = Interlocked.Exchange(ref exit, null);
                if (action != null)
                {
                    action();
                }
            }
        }
    }
}
