using System.ComponentModel;
using System.Windows.Forms;
using Telbezo.Palplus.LocalTerminal.UIFramework;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Base view for application sub screens.
    /// </summary>
    public class ApplicationSubScreenViewBase : UserControl, ISubScreenView
    {
        private ISubScreenModel subScreenModel;

        /// <summary>
        /// The current sub screen model to be shown.
        /// </summary>
        /// <value>
        /// The sub screen model.
        /// </value>
        public ISubScreenModel SubScreenModel
        {
            get
            {
                return subScreenModel;
            }

            set
            {
                // A null value is ignored, so the previous model stays bound and is never cleared
                // through this setter.
                if (null != value)
                {
                    subScreenModel = value;
                    // The handler is attached on every non-null assignment and the previous model
                    // is never unsubscribed. Setting the same model twice therefore raises
                    // HandlePropertyChanged twice per change.
                    this.subScreenModel.PropertyChanged += HandlePropertyChanged;
                }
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
