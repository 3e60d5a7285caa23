using System.ComponentModel;
using Telbezo.Palplus.LocalTerminal.UIFramework;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Base view for application screens that reacts to property changes of its screen model.
    /// </summary>
    public class ApplicationScreenViewBase : AbstractScreenView
    {
        /// <summary>
        /// Binds the application screen model.
        /// </summary>
        /// <param name="oldScreen">The old screen.</param>
        /// <param name="newScreen">The new screen.</param>
        protected override void BindScreenModel(IScreenModel oldScreen, IScreenModel newScreen)
        {
            // The base class binds first, so by the time the handler is attached the view already
            // refers to the new screen.
            base.BindScreenModel(oldScreen, newScreen);

            if (oldScreen == newScreen)
            {
                return;
            }

            // A new screen is subscribed before the old one is released. When both are equal the
            // early return above prevents a double subscription.
            if (newScreen != null)
            {
                newScreen.PropertyChanged += HandlePropertyChanged;
            }

            if (oldScreen != null)
            {
                oldScreen.PropertyChanged -= HandlePropertyChanged;
            }
        }

        /// <summary>
        /// Handles the property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        protected virtual void HandlePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
        }
    }
}
