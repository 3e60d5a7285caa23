/*
 * Wraps one MethodGroup for binding. The constructor copies its name, index, expansion state and
 * description, and builds one MethodGroupItemViewModel per group item, each linked back to this
 * group. Only expansion and validation state can change later and raise notifications, and every
 * IsExpanded change is also logged at debug level.
 */
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations;
using NLog;
using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.Integration.Controls.MethodEditorControl.ViewModel
{
    public class MethodGroupViewModel : ViewModelBase
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Exposed read-only through GroupItems. AddItem is the only way to add entries after
        /// construction, and it raises no notification.
        /// </summary>
        private readonly List<MethodGroupItemViewModel> groupItems = new List<MethodGroupItemViewModel>();
        private bool _isExpanded;
        private bool _hasValidationError;
        /// <summary>
        /// Starts as an empty string, so ValidationError reads as null only if null is assigned.
        /// </summary>
        private string _validationError = string.Empty;
        
        public MethodGroupViewModel(MethodGroup methodGroup)
        {
            if (methodGroup == null) throw new ArgumentNullException("methodGroup");
            GroupName = methodGroup.GroupName;
            GroupIndex = methodGroup.Index;
            foreach (var groupItem in methodGroup.GroupItems)
            {
                groupItems.Add(new MethodGroupItemViewModel(this, groupItem));
            }
            // This goes through the property, so construction already raises one IsExpanded
            // notification and one debug log entry.
            IsExpanded = methodGroup.IsExpanded;
            Description = methodGroup.Description;
        }

        public string GroupName { get; private set; }
        
        public int GroupIndex { get; private set; }

        public IEnumerable<MethodGroupItemViewModel> GroupItems { get { return groupItems; } }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            // This setter has no equality guard, so setting the current value again still notifies
            // and logs.
            set 
            {
                _isExpanded = value;
                OnPropertyChanged("IsExpanded");
                logger.Debug("In Group {0} the value IsExpanded was changed to {1}", this.GroupName, value);
            }
        }

        public bool HasValidationError
        {
            get { return _hasValidationError; }
            set 
            { 
                _hasValidationError = value;
                OnPropertyChanged("HasValidationError");
            }
        }

        public string ValidationError
        {
            get { return _validationError; }
            set 
            { 
                _validationError = value;
                OnPropertyChanged("ValidationError");
            }
        }

        public string Description { get; private set; }

        public void AddItem(MethodGroupItemViewModel itemViewModel)
        {
            groupItems.Add(itemViewModel);
        }
    }
}
