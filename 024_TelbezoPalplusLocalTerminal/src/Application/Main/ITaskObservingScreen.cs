using Telbezo.Palplus.Base;


namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    /// <summary>
    /// defines an interface that must be implemented, if 
    /// screen shall observe the current task
    /// </summary>
    public interface ITaskObservingScreen
    {
        /// <summary>
        /// The parameter is named statusMessage but carries the error text.
        /// </summary>
        void OnErrorMessageChanged(string statusMessage);
        void OnStatusMessageChanged(string statusMessage);
        /// <summary>
        /// Reports a change of operation mode as a state description.
        /// </summary>
        void OnOperationModeChanged(StateDescription stateDescription);
    }
}
