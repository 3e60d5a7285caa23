/*
 * Runs subclass work on a given SynchronizationContext, gated by an enabled flag and an abort
 * flag. Start checks both flags, sets Running and passes Run to DispatchCallback, which checks
 * them again and posts Run to the context. Run calls RunAsync and clears Running afterwards. Abort
 * only sets a flag, which blocks later starts and posts until the worker is enabled again.
 */
using System;
using System.Threading;

namespace Telbezo.Palplus.PalPlusApi.Task
{
    public abstract class BackgroundWorker
    {
        private readonly SynchronizationContext synchronizationContext;
        /// <summary>
        /// Volatile so that writes made on one thread are seen by work posted to the context, which
        /// may run on another thread.
        /// </summary>
        private volatile bool running, abortPending, enabled;

        /// <summary>Enable or disable the worker.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                // Only a change of value acts. Enabling an already enabled worker neither clears a
                // pending abort nor calls SetState, so to clear an abort the worker must be
                // disabled and then enabled.
                if (enabled != value)
                {
                    enabled = value;
                    if (value == true)
                    {
                        abortPending = false;
                    }
                    SetState(value);
                }
            }
        }

        protected abstract void SetState(bool enabled);

        protected BackgroundWorker(SynchronizationContext synchronizationContext)
        {
            if (synchronizationContext == null) throw new ArgumentNullException("synchronizationContext");
            this.synchronizationContext = synchronizationContext;
        }

        /// <summary>
        /// Starts the background worker.
        /// </summary>
        /// <param name="state"></param>
        protected virtual void Start(object state)
        {
            // A pending abort or a disabled worker stops a new run before Running is set.
            if (IsAbortPending || !Enabled) return;

            Running = true;
            DispatchCallback(Run, state);
        }

        protected void Run(object state)
        {
            try
            {
                RunAsync(state);
            }
            finally
            {
                // Runs in finally, so IsBusy turns false even when RunAsync throws.
                Running = false;
            }
        }

        protected abstract void RunAsync(object state);


        protected internal void DispatchCallback(Action<object> action, object state)
        {
            if (action != null && Enabled && !IsAbortPending)
            {
                SynchronizationContext.Post(_ => action(state), null);
            }
        }

        protected internal SynchronizationContext SynchronizationContext
        {
            get { return synchronizationContext; }
        }

        protected bool Running
        {
            get { return running; }
            set { running = value; }
        }

        public virtual void Abort()
        {
            abortPending = true;
        }

        public bool IsBusy
        {
            get { return running; }
        }

        public bool IsAbortPending
        {
            get { return abortPending; }
        }
    }
}
