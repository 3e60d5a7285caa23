namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// Central point that decides availability and executability and runs user actions.
    /// </summary>
    public interface IUserActionManager
    {
        /// <summary>
        /// check if the user action is available to the user in general 
        /// circumstances of the user support 
        /// </summary>
        bool IsAvailable(IUserAction action);

        /// <summary>
        /// check if the user action is executable and why by taking into account
        /// general user permissions and current machine status and conditions
        /// </summary>
        bool IsExecutable(IUserAction action);

        /// <summary>
        /// execute the user action 
        /// </summary>
        void Execute(IUserAction action);
    }
}
