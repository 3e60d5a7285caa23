namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    using System.ComponentModel;
    using Telbezo.Palplus.LocalTerminal.Application.Main;
    using Telbezo.Palplus.LocalTerminal.Application.Screens;


    /// <summary>
    /// defines the minimum requirements binding a user interface to a controller
    /// for implementations of sub screens
    /// </summary>
    public interface ISubScreenModel : INotifyPropertyChanged
    {
        /// <summary>
        /// called to inform the view that the model is about to be displayed
        /// </summary>
        void Show();

        /// <summary>
        /// Screen that contains this sub screen.
        /// </summary>
        ApplicationScreenModelBase ParentScreen { get; }


        #region properties

        /// <summary>
        /// Concrete terminal controller, not the ControllerBase used by screens.
        /// </summary>
        TerminalController Controller { get; }

        #endregion
    }


    /// <summary>
    /// defines the minimum interface a subscreen must implement
    /// </summary>
    public interface ISubScreenView
    {
        /// <summary>
        /// Model bound to this sub view.
        /// </summary>
        ISubScreenModel SubScreenModel { get; set; }
    }
}
