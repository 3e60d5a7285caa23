namespace Telbezo.Palplus.SampleLibrary
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// The CdsReadyController used in the sample library.
    /// </summary>
    public class CdsReadyController
    {
        /// <summary>
        /// The static instance used of the singleton class.
        /// </summary>
        private static readonly CdsReadyController instance = new CdsReadyController();
        
        /// <summary>
        /// Contains the not ready cds.
        /// </summary>
        private readonly IList<string> busyCds = new List<string>();

        /// <summary>
        /// The auto reset event which is used to wait for the change of <see cref="busyCds"/>.
        /// </summary>
        private readonly AutoResetEvent waitForCdsReadyChange = new AutoResetEvent(false);

        /// <summary>
        /// Prevents a default instance of the <see cref="CdsReadyController"/> class from being created.
        /// </summary>
        private CdsReadyController()
        {           
        }

        /// <summary>
        /// Gets the instance of the singleton controller.
        /// </summary>
        /// <returns>The controller.</returns>
        public static CdsReadyController Instance()
        {
            return instance;
        }

        /// <summary>
        /// True, if the cds with the given id is ready.
        /// </summary>
        /// <param name="clientId">The id of the cds.</param>
        /// <returns>True, if the cds with the given id is ready.</returns>
        public bool IsCdsReady(string clientId)
        {
            // Locks on the singleton itself, the same lock SetCdsReady takes.
            lock (this)
            {
                return !this.busyCds.Contains(clientId);
            }
        }

        /// <summary>
        /// Set the ready state of the cds with the given id.
        /// </summary>
        /// <param name="clientId">The id of the cds.</param>
        /// <param name="state">The requested value of the ready state.</param>
        public void SetCdsReady(string clientId, bool state)
        {
            lock (this)
            {
                if (state)
                {
                    // Removing an id that is not busy leaves the list unchanged, yet the event is
                    // still set.
                    this.busyCds.Remove(clientId);
                    // The event is auto-reset: one Set releases at most one waiting thread and
                    // stays signalled until a wait consumes it, so a change made with no waiter
                    // lets the next wait return at once.
                    this.waitForCdsReadyChange.Set();
                }
                else
                {
                    // Lock is re-entrant for the same thread, so this nested lock in IsCdsReady
                    // cannot deadlock; an already busy id returns early, keeping each id at most
                    // once in the list and raising no change signal.
                    if (!this.IsCdsReady(clientId))
                    {
                        return;
                    }

                    this.busyCds.Add(clientId);
                    this.waitForCdsReadyChange.Set();
                }
            }
        }

        /// <summary>
        /// Wait for any change of the ready state.
        /// </summary>
        public void WaitForChangeOfCdsReady()
        {
            // Blocks with no timeout until a change or an abort sets the event.
            this.waitForCdsReadyChange.WaitOne();
        }

        /// <summary>
        /// Abort the wait for a change of <see cref="busyCds"/>.
        /// </summary>
        /// <param name="clientId">The client id which aborts the waiting.</param>
        public void AbortWaitForChangeOfCdsReady(string clientId)
        {
            if (string.IsNullOrEmpty(clientId))
            {
                throw new ArgumentNullException("clientId");
            }

            // Releases one waiter by setting the same event used for real changes, so the waiter
            // cannot tell an abort from a state change; clientId is only checked, not stored.
            this.waitForCdsReadyChange.Set();
        }
    }
}
