/*
 * Shows a busy cursor while at least one WaitCursorBlock is alive and restores it after the last
 * one is disposed, for use in a using block around slow work. Each block adds itself to a shared
 * static list when created and removes itself in Dispose. Every change queues a cursor update onto
 * a WPF Dispatcher or a Windows Forms Form, and the update reads the list's count when it runs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Forms;
using NLog;
using Cursors = System.Windows.Input.Cursors;
using Form = System.Windows.Forms.Form;

namespace Telbezo.Palplus.Integration.Controls.Base
{
    public class WaitCursorBlock : IDisposable
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Shared by all instances and all targets, and guarded by locking on the list itself. Its
        /// count, not any single block, decides the cursor.
        /// </summary>
        private static readonly List<WaitCursorBlock> _waitCursors = new List<WaitCursorBlock>();
        private static Form _formGlobal;
        private static Dispatcher _dispatcherGlobal;
        private readonly object _dispatcherOrForm;

        public static Form Form
        {
            get { return _formGlobal; }
            // Setting one default target clears the other, so at most one is configured at a time.
            set
            {
                _formGlobal = value;
                _dispatcherGlobal = null;
            }
        }

        public static Dispatcher Dispatcher
        {
            get { return _dispatcherGlobal; }
            set
            {
                _dispatcherGlobal = value;
                _formGlobal = null;
            }
        }

        public static WaitCursorBlock Create()
        {
            return new WaitCursorBlock();
        }

        public static WaitCursorBlock CreateForDispatcher()
        {
            // Falls back to the calling thread's dispatcher, which is created if that thread has
            // none yet.
            return new WaitCursorBlock(Dispatcher!=null?Dispatcher:Dispatcher.CurrentDispatcher);
        }

        public static WaitCursorBlock CreateForForm(Form windowsForm)
        {
            return new WaitCursorBlock(windowsForm);
        }

        private WaitCursorBlock()
        {
            if (Dispatcher != null)
            {
                _dispatcherOrForm = Dispatcher;
            }
            // With neither default configured, the calling thread's dispatcher is used.
            if (Form != null)
            {
                _dispatcherOrForm = Form;
            }
            if (_dispatcherOrForm == null)
            {
                _dispatcherOrForm = Dispatcher.CurrentDispatcher;
            }
            StartWaiting();
        }

        private WaitCursorBlock(object dispatcherOrForm)
        {
            // CreateForForm with a null form ends here.
            if (dispatcherOrForm == null)
            {
                throw new ArgumentNullException("dispatcherOrForm");
            }
            _dispatcherOrForm = dispatcherOrForm;
            StartWaiting();
        }

        private void StartWaiting()
        {
            lock (_waitCursors)
            {
                _waitCursors.Add(this);
            }
            SetState(true);
        }

        private void SetState(bool busy)
        {
            if (_dispatcherOrForm == null)
            {
                throw new ArgumentNullException("_dispatcherOrForm");
            }
            // The update runs on a thread-pool task and is then marshalled with BeginInvoke, so
            // the constructor and Dispose return without waiting for the cursor to change.
            Task.Factory.StartNew(() =>
                                      {
                                          try
                                          {
                                              var dispatcher = _dispatcherOrForm as Dispatcher;
                                              if (dispatcher != null)
                                              {
                                                  // The cursor is chosen from the live count when this
                                                  // delegate runs. With two blocks open, disposing the
                                                  // first leaves a count of one and the wait cursor
                                                  // stays; disposing the second gives zero and clears
                                                  // the override.
                                                  dispatcher.BeginInvoke((Action)(() => { Mouse.OverrideCursor = AnyBlockAlive() ? Cursors.Wait : null; }),
                                                          DispatcherPriority.Normal);
                                              }
                                              else
                                              {
                                                  var form = _dispatcherOrForm as Form;
                                                  if (form != null)
                                                  {
                                                      form.BeginInvoke((Action)(() => { form.Cursor = AnyBlockAlive() ? System.Windows.Forms.Cursors.WaitCursor : null; }));
                                                  }
                                              }
                                          }
                                          catch (Exception e)
                                          {
                                              // Errors such as BeginInvoke on a form without a
                                              // window handle are only logged, and the cursor
                                              // stays as it was.
                                              logger.Debug("WaitCursorBlock SetState Error:"+e.Message);
                                          }
                                      });
        }

        private static bool AnyBlockAlive()
        {
            lock (_waitCursors)
            {
                return _waitCursors.Count > 0;
            }
        }

        public void Dispose()
        {
            lock (_waitCursors)
            {
                // Disposing a block twice leaves the list unchanged but still queues another
                // update.
                _waitCursors.Remove(this);
            }
            SetState(_waitCursors.Count > 0);
        }
    }
}
