using System;
using System.ComponentModel;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusObjects;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// The subscreen model
    /// </summary>
    public abstract class ApplicationSubScreenModelBase : ISubScreenModel, INotifyPropertyChanged
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">The Application ScreenModel this SubScreen model belongs to.</param>
        protected ApplicationSubScreenModelBase(ApplicationScreenModelBase parent)
        {
            // Every forwarding member below reads the parent, so a missing parent is rejected here
            // rather than on first use.
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }
            this.parent = parent;
        }

        public abstract void Show();

        #endregion

        #region Event Handlers and Delegates

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Fields

        /// <summary>
        /// A new sub-screen starts out editable.
        /// </summary>
        private bool canBeEdited = true;

        public ApplicationScreenModelBase ParentScreen
        {
            get { return parent; }
        }

        private readonly ApplicationScreenModelBase parent;
        protected void OnPropertyChanged(string info)
        {
            // With no subscribers the event is null, and invoking it would throw.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        /// <summary>
        /// This property indicates whether the subscreen can be edited or not.
        /// </summary>
        public bool CanBeEdited
        {
            get { return canBeEdited; }
            set
            {
                // Assigning the current value again does nothing, so neither listeners nor the
                // parent screen see a change event for a no-op.
                if (canBeEdited != value)
                {
                    canBeEdited = value;
                    OnPropertyChanged("CanBeEdited");
                    // The parent is told after the field and the property notification are
                    // updated, so it sees the new editability when it reacts.
                    ParentScreen.OnScreenChanged(ScreenEventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// This property is used by the inheritor to get the ActivityFactory.
        /// </summary>
        protected internal ActivityFactory ActivityFactory
        {
            get { return ParentScreen.ActivityFactory; }
        }

        /// <summary>
        /// This method is used here to acquire robot for the robot arm activity.
        /// </summary>
        /// <param name="robotArmModel">The robot arm model.</param>
        /// <returns>Whether the resource is acquired or not.</returns>
        public bool AcquireResource(IRobotArmModel robotArmModel)
        {
            // The parent screen decides whether the robot is acquired; this class keeps no
            // resource state.
            return ParentScreen.AcquireResource(robotArmModel);
        }

        /// <summary>
        /// Gets the property IsUtilityActivityRunning
        /// </summary>
        /// <remarks>retrieves the property IsUtilityActivityRunning from the ParentScreen</remarks>
        public bool IsUtilityActivityRunning
        {
            get
            {
                return ParentScreen.IsUtilityActivityRunning;
            }
        }

        /// <summary>
        /// Gets the id associated with the client.
        /// </summary>
        public Guid ClientId
        {
            get { return ParentScreen.ClientId; }
        }

        /// <summary>
        /// The controller for the application.
        /// </summary>
        public TerminalController Controller
        {
            get
            {
                return ParentScreen.Controller;
            }
        }
        #endregion
    }
}
