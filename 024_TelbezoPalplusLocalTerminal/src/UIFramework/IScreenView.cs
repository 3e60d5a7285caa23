namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// defines an interface that a user control type implements to be used
    /// as a screen within the Terminal application
    /// </summary>
    public interface IScreenView
    {
        /// <summary>
        /// Model bound to this view.
        /// </summary>
        IScreenModel ScreenModel
        {
            get;
            set;
        }

        /// <summary>
        /// Enables navigation between the controls of the ScreenControl group.
        /// </summary>
        bool UseScreenControlNavigation
        {
            get;
            set;
        }

        /// <summary>
        /// gets true, if at least one member of ScreenControl group is in edit mode
        /// otherwise false
        /// </summary>
        bool EditMode
        {
            get;
        }
    }
}
