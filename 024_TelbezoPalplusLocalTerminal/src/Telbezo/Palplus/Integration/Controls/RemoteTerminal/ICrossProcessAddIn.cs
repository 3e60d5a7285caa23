using System;
using System.Windows.Input;
using System.Windows;

namespace Telbezo.Palplus.Integration.Controls.RemoteTerminal
{
    /// <summary>
    /// represents the interface of a cross applicatiom window component managed by a host process
    /// </summary>
    public interface ICrossProcessAddInSite
    {
        /// <summary>
        /// the host process id of this addin
        /// it is required for the addin to establish the cross application connection
        /// </summary>
        int HostProcessId { get; }


        /// <summary>
        /// register an addin with the site
        /// </summary>
        /// <param name="addin"></param>
        void SetAddIn(ICrossProcessAddIn addin);

        /// <summary>
        /// called when the add in tabs out of the window
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        bool TabOut(TraversalRequest request);


        /// <summary>
        /// process the accelerator keys
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        bool TranslateAccelerator(System.Windows.Interop.MSG msg);
    }

    /// <summary>
    /// represents the interface of a cross application window addin
    /// </summary>
    public interface ICrossProcessAddIn
    {
        /// <summary>
        /// sends a command to the host
        /// </summary>
        /// <param name="command"></param>
        /// <param name="arguments"></param>
        void SendCommand(string command, params string[] arguments);

        /// <summary>
        /// gets the handle of the window component of the add in
        /// </summary>
        IntPtr AddInWindow { get; }

        /// <summary>
        /// gets called by the host after the add in component was initialized and displayed
        /// </summary>
        void OnAddInAttached();

        /// <summary>
        /// gets called when the control will tab into the addin
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        bool TabInto(TraversalRequest request);


        /// <summary>
        /// gets called by the non-visible addin host when the application will shutdown
        /// </summary>
        void ShutDown();
    }
}
