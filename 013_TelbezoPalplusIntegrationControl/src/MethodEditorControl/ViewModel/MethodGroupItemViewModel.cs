/*
 * Describes one entry of a method group without change notification. It copies the property index,
 * name and read-only flag from a MethodGroupItem and keeps a link to the group view model that
 * owns it.
 */
using Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations;
using NLog;
using System;

namespace Telbezo.Palplus.Integration.Controls.MethodEditorControl.ViewModel
{
    public class MethodGroupItemViewModel
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Both arguments are required. The values are copied once, so later changes to
        /// methodGroupItem are not seen here.
        /// </summary>
        public MethodGroupItemViewModel(MethodGroupViewModel methodGroup, MethodGroupItem methodGroupItem)
        {
            if (methodGroup == null) throw new ArgumentNullException("methodGroup");
            if (methodGroupItem == null) throw new ArgumentNullException("methodGroupItem");
            this.ItemIndex = methodGroupItem.PropertyIndex;
            this.ItemName = methodGroupItem.PropertyName;
            this.IsReadOnly = methodGroupItem.IsReadOnly;
            this.Parent = methodGroup;
        }

        public string ItemName { get; private set; }

        public int ItemIndex { get; private set; }

        public bool IsReadOnly { get; private set; }

        public MethodGroupViewModel Parent { get; private set; }
    }
}
