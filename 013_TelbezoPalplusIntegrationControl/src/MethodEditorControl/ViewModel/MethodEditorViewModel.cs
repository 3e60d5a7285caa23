/*
 * Holds the display settings and callbacks for a method editor and passes each one on to a single
 * MethodViewModel, MethodHead, which does the actual work. Each setter first stores the value in
 * its own field, then copies it into MethodHead, then raises a change notification. The getters
 * return the stored copy, not MethodHead's value. The OK, Cancel and SetToDefault commands are
 * created once in the constructor. OK and Cancel finish input only once, through IsClosing, and
 * report the outcome through the OnFinishInput callback. Loading, validation, dirty state and
 * group updates are all handled by MethodHead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Input;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Base.ParameterFramework;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations;

namespace Telbezo.Palplus.Integration.Controls.MethodEditorControl.ViewModel
{
    /// <summary>
    /// ControlConfiguration, read in LoadModelFromControlConfiguration, is not declared here and
    /// comes from the generic base typed on MethodEditorConfiguration.
    /// </summary>
    internal class MethodEditorViewModel : ControlViewModelBase<MethodEditorConfiguration>
    {
        /// <summary>
        /// Only the cancel command is readonly, but all three command fields are assigned only in
        /// the constructor, so the objects handed to bindings never change.
        /// </summary>
        private readonly ICommand _cancelCommand;
        private ICommand setToDefaultCommand;
        private ICommand okCommand;
        /// <summary>
        /// This field and the others through _showDescription keep the last value passed to
        /// MethodHead, so the getters here can return it without reading MethodHead back.
        /// </summary>
        private Brush _alternationBrushEven;
        private Brush _alternationBrushOdd;
        private string _parameterFontFamily;
        private double _parameterFontSize;
        private Brush _parameterFontBrushEven;
        private Brush _parameterFontBrushOdd;
        private string _groupingFontFamily;
        private double _groupingFontSize;
        private Brush _groupingFontBrush;
        private double _parameterNameColumnWidth;
        private double _toolTipMaxWidth;
        private double _valueColumnWidth;
        private double _unitColumnWidth;
        private bool _hideReadOnly;
        private bool _useTabControl;
        private bool _showButtons;
        private bool _readOnly;
        private double _groupHeaderFontSizeV2;
        private Brush _groupHeaderBrushV2;
        /// <summary>
        /// Receives the parameter display name and the old and new value, in the same order
        /// ParameterValueChangedEventArgs is built in ParameterViewModel.
        /// </summary>
        private Action<string, object, object> _onParameterValueChanged;
        private Action<bool> _onFinishInput;
        private MethodEditorType _methodEditorType;
        private string _emptyDescription;
        private bool _showDescription;

        public MethodEditorViewModel()
        {
            // OK can execute only while MethodHead reports CanCloseMethodEditor; Cancel and
            // SetToDefault can always execute.
            this.okCommand = new DelegateCommand(CloseMethodEditor, o => this.MethodHead.CanCloseMethodEditor);
            this._cancelCommand = new DelegateCommand(CancelMethodEditor, o => true);
            this.setToDefaultCommand = new DelegateCommand(SetToDefault, o => true);
            // Every setter below writes through to MethodHead, so it must exist before any
            // property is assigned.
            this.MethodHead = new MethodViewModel();
        }

        /// <summary>
        /// Assigned only in the constructor, so settings and callbacks already pushed to MethodHead
        /// stay on the same instance for the lifetime of this view model.
        /// </summary>
        public MethodViewModel MethodHead { get; private set; }

        public ICommand OkCommand
        {
            get
            {
                return this.okCommand;
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return this._cancelCommand;
            }
        }

        public ICommand SetToDefaultCommand
        {
            get
            {
                return this.setToDefaultCommand;
            }
        }

        public Action<string, object, object> OnParameterValueChanged
        {
            get
            {
                return this._onParameterValueChanged;
            }
            set
            {
                // For delegates, object.Equals compares target and method, so assigning a new
                // delegate to the same method on the same object counts as no change and is
                // neither forwarded nor notified.
                if (object.Equals(value, this._onParameterValueChanged))
                    return;
                this._onParameterValueChanged = value;
                // Passed to MethodHead so that parameter edits made inside it reach the caller's
                // callback.
                this.MethodHead.OnParameterValueChanged = value;
                this.OnPropertyChanged("OnParameterValueChanged");
            }
        }

        public Action<bool> OnFinishInput
        {
            get
            {
                return this._onFinishInput;
            }
            set
            {
                if (object.Equals(value, this._onFinishInput))
                    return;
                this._onFinishInput = value;
                // This is the same callback that OK and Cancel invoke below, with true and false.
                this.MethodHead.OnFinishInput = value;
                this.OnPropertyChanged("OnFinishInput");
            }
        }

        public bool ShowButtons
        {
            get
            {
                return this._showButtons;
            }
            set
            {
                // Values equal to the stored one are ignored, so MethodHead is not told again and
                // no notification is raised. The other guarded setters in this class follow the
                // same rule.
                if (value == this._showButtons)
                    return;
                this._showButtons = value;
                this.MethodHead.ShowButtons = value;
                this.OnPropertyChanged("ShowButtons");
            }
        }

        public MethodEditorType MethodEditorType
        {
            get
            {
                return this._methodEditorType;
            }
            // This setter has no equality guard, so assigning the current value still reaches
            // MethodHead and raises a notification.
            set
            {
                this._methodEditorType = value;
                this.MethodHead.MethodEditorType = value;
                this.OnPropertyChanged("MethodEditorType");
            }
        }

        public bool UseTabControl
        {
            get
            {
                return this._useTabControl;
            }
            set
            {
                if (value == this._useTabControl)
                    return;
                this._useTabControl = value;
                this.MethodHead.UseTabControl = value;
                this.OnPropertyChanged("UseTabControl");
            }
        }

        public bool ReadOnly
        {
            get
            {
                return this._readOnly;
            }
            set
            {
                if (value == this._readOnly)
                    return;
                this._readOnly = value;
                // The flag is only passed on; this class does not apply it to the commands.
                this.MethodHead.ReadOnly = value;
                this.OnPropertyChanged("ReadOnly");
            }
        }

        /// <summary>
        /// No notification is raised for this computed value when the flags change. It is refreshed
        /// only by the all-properties notification in LoadModelFromControlConfiguration.
        /// </summary>
        public bool HasReadOnly
        {
            get
            {
                return this.MethodHead.HasReadOnly;
            }
        }

        public bool HideReadOnly
        {
            get
            {
                return this._hideReadOnly;
            }
            set
            {
                if (value == this._hideReadOnly)
                    return;
                this._hideReadOnly = value;
                this.MethodHead.HideReadOnly = value;
                this.OnPropertyChanged("HideReadOnly");
            }
        }

        /// <summary>
        /// Set to true by OK or Cancel and never cleared in this class. The public setter is the
        /// only way to allow another close.
        /// </summary>
        public bool IsClosing { get; set; }

        /// <summary>
        /// Computed by MethodHead each time it is read, with no change notification of its own.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return this.MethodHead.IsDirty;
            }
        }

        public Brush AlternationBrushEven
        {
            get
            {
                return this._alternationBrushEven;
            }
            set
            {
                // object.Equals on brushes uses the brush type's own equality. Two separate
                // brushes with the same color may therefore be treated as different and passed on
                // again.
                if (object.Equals(value, this._alternationBrushEven))
                    return;
                this._alternationBrushEven = value;
                this.MethodHead.AlternationBrushEven = value;
                this.OnPropertyChanged("AlternationBrushEven");
            }
        }

        public Brush AlternationBrushOdd
        {
            get
            {
                return this._alternationBrushOdd;
            }
            set
            {
                if (object.Equals(value, this._alternationBrushOdd))
                    return;
                this._alternationBrushOdd = value;
                this.MethodHead.AlternationBrushOdd = value;
                this.OnPropertyChanged("AlternationBrushOdd");
            }
        }

        public string ParameterFontFamily
        {
            get
            {
                return this._parameterFontFamily;
            }
            set
            {
                // String == compares the text, so a different string instance with the same
                // characters counts as no change.
                if (value == this._parameterFontFamily)
                    return;
                this._parameterFontFamily = value;
                this.MethodHead.ParameterFontFamily = value;
                this.OnPropertyChanged("ParameterFontFamily");
            }
        }

        public double ParameterFontSize
        {
            get
            {
                return this._parameterFontSize;
            }
            set
            {
                // double.Equals treats NaN as equal to NaN, so setting NaN twice notifies only
                // once, whereas == would report a change every time.
                if (value.Equals(this._parameterFontSize))
                    return;
                this._parameterFontSize = value;
                this.MethodHead.ParameterFontSize = value;
                this.OnPropertyChanged("ParameterFontSize");
            }
        }

        public Brush ParameterFontBrushEven
        {
            get
            {
                return this._parameterFontBrushEven;
            }
            set
            {
                if (object.Equals(value, this._parameterFontBrushEven))
                    return;
                this._parameterFontBrushEven = value;
                this.MethodHead.ParameterFontBrushEven = value;
                this.OnPropertyChanged("ParameterFontBrushEven");
            }
        }

        public Brush ParameterFontBrushOdd
        {
            get
            {
                return this._parameterFontBrushOdd;
            }
            set
            {
                if (object.Equals(value, this._parameterFontBrushOdd))
                    return;
                this._parameterFontBrushOdd = value;
                this.MethodHead.ParameterFontBrushOdd = value;
                this.OnPropertyChanged("ParameterFontBrushOdd");
            }
        }

        public string GroupingFontFamily
        {
            get
            {
                return this._groupingFontFamily;
            }
            set
            {
                if (value == this._groupingFontFamily)
                    return;
                this._groupingFontFamily = value;
                this.MethodHead.GroupingFontFamily = value;
                this.OnPropertyChanged("GroupingFontFamily");
            }
        }

        public double GroupingFontSize
        {
            get
            {
                return this._groupingFontSize;
            }
            set
            {
                if (value.Equals(this._groupingFontSize))
                    return;
                this._groupingFontSize = value;
                this.MethodHead.GroupingFontSize = value;
                this.OnPropertyChanged("GroupingFontSize");
            }
        }

        public Brush GroupingFontBrush
        {
            get
            {
                return this._groupingFontBrush;
            }
            set
            {
                if (object.Equals(value, this._groupingFontBrush))
                    return;
                this._groupingFontBrush = value;
                this.MethodHead.GroupingFontBrush = value;
                this.OnPropertyChanged("GroupingFontBrush");
            }
        }

        public double ParameterNameColumnWidth
        {
            get
            {
                return this._parameterNameColumnWidth;
            }
            set
            {
                if (value.Equals(this._parameterNameColumnWidth))
                    return;
                this._parameterNameColumnWidth = value;
                this.MethodHead.ParameterNameColumnWidth = value;
                this.OnPropertyChanged("ParameterNameColumnWidth");
            }
        }

        public double ToolTipMaxWidth
        {
            get
            {
                return this._toolTipMaxWidth;
            }
            set
            {
                if (value.Equals(this._toolTipMaxWidth))
                    return;
                this._toolTipMaxWidth = value;
                this.MethodHead.ToolTipMaxWidth = value;
                this.OnPropertyChanged("ToolTipMaxWidth");
            }
        }

        public double ValueColumnWidth
        {
            get
            {
                return this._valueColumnWidth;
            }
            set
            {
                if (value.Equals(this._valueColumnWidth))
                    return;
                this._valueColumnWidth = value;
                this.MethodHead.ValueColumnWidth = value;
                this.OnPropertyChanged("ValueColumnWidth");
            }
        }

        public double UnitColumnWidth
        {
            get
            {
                return this._unitColumnWidth;
            }
            set
            {
                if (value.Equals(this._unitColumnWidth))
                    return;
                this._unitColumnWidth = value;
                this.MethodHead.UnitColumnWidth = value;
                this.OnPropertyChanged("UnitColumnWidth");
            }
        }

        public double GroupHeaderFontSizeV2
        {
            get
            {
                return this._groupHeaderFontSizeV2;
            }
            set
            {
                // object.Equals boxes both doubles and ends in Double.Equals, which gives the same
                // result as value.Equals in the other double setters.
                if (object.Equals(value, this._groupHeaderFontSizeV2))
                    return;
                this._groupHeaderFontSizeV2 = value;
                this.MethodHead.GroupHeaderFontSizeV2 = value;
                this.OnPropertyChanged("GroupHeaderFontSizeV2");
            }
        }

        public Brush GroupHeaderBrushV2
        {
            get
            {
                return this._groupHeaderBrushV2;
            }
            set
            {
                if (object.Equals(value, this._groupHeaderBrushV2))
                    return;
                this._groupHeaderBrushV2 = value;
                this.MethodHead.GroupHeaderBrushV2 = value;
                this.OnPropertyChanged("GroupHeaderBrushV2");
            }
        }

        public string EmptyDescription
        {
            get
            {
                return this._emptyDescription;
            }
            set
            {
                // This setter has no guard, so every assignment, including the same text, is
                // forwarded and notified.
                this._emptyDescription = value;
                this.MethodHead.EmptyDescription = value;
                this.OnPropertyChanged("EmptyDescription");
            }
        }

        public bool ShowDescription
        {
            get
            {
                return this._showDescription;
            }
            set
            {
                // This setter is also unguarded, so every assignment is forwarded and notified.
                this._showDescription = value;
                this.MethodHead.ShowDescription = value;
                this.OnPropertyChanged("ShowDescription");
            }
        }

        /// <summary>
        /// This runs after the configuration is set and rebuilds MethodHead from it.
        /// </summary>
        protected internal override void LoadModelFromControlConfiguration()
        {
            this.MethodHead.Load(this.ControlConfiguration);
            // In WPF an empty property name means that all properties changed. This refreshes
            // bindings to the computed HasReadOnly and IsDirty as well.
            this.OnPropertyChanged(string.Empty);
        }

        public IEnumerable<MethodEditorValidationResult> Validate()
        {
            // The results come straight from MethodHead, which decides what counts as an error.
            return this.MethodHead.Validate();
        }

        /// <summary>
        /// IsClosing is set before the callback check, so a second OK or Cancel is ignored even
        /// when no callback was assigned. True means the input was accepted.
        /// </summary>
        private void CloseMethodEditor(DelegateCommand arg1, object arg2)
        {
            if (this.IsClosing)
                return;
            this.IsClosing = true;
            if (this.OnFinishInput == null)
                return;
            this.OnFinishInput(true);
        }

        /// <summary>
        /// This follows the same one-time rule as OK and reports false. Because both commands share
        /// IsClosing, only the first of the two to run has any effect.
        /// </summary>
        private void CancelMethodEditor(DelegateCommand arg1, object arg2)
        {
            if (this.IsClosing)
                return;
            this.IsClosing = true;
            if (this.OnFinishInput == null)
                return;
            this.OnFinishInput(false);
        }

        private void SetToDefault(DelegateCommand arg1, object arg2)
        {
            // The command and its parameter are passed through unchanged, so MethodHead sees the
            // same arguments the command received.
            this.MethodHead.SetToDefault(arg1, arg2);
        }

        public void UpdateGroupMembers(string groupName)
        {
            // The group name is passed on as given.
            this.MethodHead.UpdateGroupMembers(groupName);
        }
    }
}
