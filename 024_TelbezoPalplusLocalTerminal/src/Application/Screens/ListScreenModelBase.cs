using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.UIFramework;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Base of the screens that show a list read from the machine when the screen is activated;
    /// the actions work on the selected entry.
    /// </summary>
    public abstract class ListScreenModelBase : ApplicationScreenModelBase, IListScreenModel
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(ListScreenModelBase).FullName);

        private readonly List<IUserAction> userActions = new List<IUserAction>();
        private List<KeyValuePair<string, object>> items = new List<KeyValuePair<string, object>>();
        private int selectedIndex = -1;
        private string infoText = string.Empty;

        public IList<string> ItemTexts
        {
            get { return items.Select(item => item.Key).ToList(); }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                OnActionsChanged(ScreenEventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets the object of the selected entry (null when none is selected).
        /// </summary>
        public object SelectedItemObject
        {
            get { return selectedIndex >= 0 && selectedIndex < items.Count ? items[selectedIndex].Value : null; }
        }

        public string InfoText
        {
            get { return infoText; }
            protected set
            {
                infoText = value ?? string.Empty;
                OnPropertyChanged("InfoText");
            }
        }

        public override IEnumerable<IUserAction> UserActions
        {
            get { return userActions; }
        }

        /// <summary>
        /// Adds an action; the first one added is the default action.
        /// </summary>
        protected void AddUserAction(IUserAction userAction)
        {
            userActions.Add(userAction);
            if (DefaultUserAction == null)
            {
                DefaultUserAction = userAction;
            }
        }

        /// <summary>
        /// Reads the entries: text shown and the object it stands for.
        /// </summary>
        protected abstract IEnumerable<KeyValuePair<string, object>> LoadItems();

        /// <summary>
        /// Reads the entries again.
        /// </summary>
        public void ReloadItems()
        {
            try
            {
                items = (LoadItems() ?? Enumerable.Empty<KeyValuePair<string, object>>()).ToList();
            }
            catch (PalException e)
            {
                logger.Error(e, "Couldn't read the list of {0}.", GetType().Name);
                items = new List<KeyValuePair<string, object>>();
            }

            selectedIndex = items.Count > 0 ? Math.Max(0, Math.Min(selectedIndex, items.Count - 1)) : -1;
            OnPropertyChanged("Items");
            OnActionsChanged(ScreenEventArgs.Empty);
        }

        protected static KeyValuePair<string, object> Item(string text, object value)
        {
            return new KeyValuePair<string, object>(text, value);
        }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            if (Controller != null)
            {
                ReloadItems();
            }
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
        }
    }
}
