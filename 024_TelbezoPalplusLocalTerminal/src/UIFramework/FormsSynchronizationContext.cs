/*
 * SynchronizationContext that runs callbacks on the thread owning the given control. Post queues
 * the callback with BeginInvoke and returns at once. Send blocks until the callback has run.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// Runs posted work on the thread that owns the control.
    /// </summary>
    public class FormsSynchronizationContext : SynchronizationContext
    {
        private readonly Control control;

        public FormsSynchronizationContext(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            this.control = control;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            control.BeginInvoke(d, state);
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(d, state);
            }
            else
            {
                // Already on the owning thread, so the callback runs directly on the caller's
                // stack.
                d(state);
            }
        }

        public override SynchronizationContext CreateCopy()
        {
            // Copies share the same control and therefore run work on the same thread.
            return new FormsSynchronizationContext(control);
        }
    }
}
