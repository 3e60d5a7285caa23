/*
 * Turns each parameter of a ParameterEditScreenModelBase into a typed list row and writes edits
 * back through the model. Integer and floating point parameters become numeric rows with unit,
 * bounds and increment. Editable references become numeric rows whose value is an index into an
 * option list. Booleans become check rows, and everything else becomes a read-only text row. Every
 * save, every ParametersChanged notification and every new model rebuild the whole list, keeping
 * the selected position where possible; other notifications refresh only the two labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using NLog;
using IValueFormatter = Telbezo.Palplus.LocalTerminal.CustomControls.IValueFormatter;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.LocalTerminal.UIFramework;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the parameters of a <see cref="ParameterEditScreenModelBase"/> as a list: numbers are
    /// edited with the wheel (Enter starts and ends editing), and so is the choice of a reference
    /// among none and the matching objects; switches are toggled with Enter, other values are
    /// shown as text. The help or info text of the model is shown below the list.
    /// </summary>
    public class ParameterEditScreenView : ApplicationScreenViewBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(ParameterEditScreenView).FullName);

        /// <summary>
        /// Two shared formatters, picked per double parameter by its precision mode.
        /// </summary>
        private readonly IValueFormatter relativeFormatter = new NumberFormatter();
        private readonly IValueFormatter absoluteFormatter = new AbsolutePrecisionFixUnitNumberFormatter();
        private readonly TitledLabel titledLabel;
        private readonly Label helpTextLabel;
        /// <summary>
        /// True while the rows are rebuilt, so HandleSelectionChanged ignores the selection changes
        /// caused by clearing and re-adding them.
        /// </summary>
        private bool updating;

        public ParameterEditScreenView()
        {
            UseScreenControlNavigation = false;
            ParameterList = new FormattedListView { Dock = DockStyle.Fill };
            helpTextLabel = new Label { Dock = DockStyle.Bottom, AutoSize = false, Height = 40, Font = SmallDefaultFontRegular, UseCompatibleTextRendering = true };
            titledLabel = new TitledLabel { Dock = DockStyle.Top, Height = 40, Font = SmallDefaultFontRegular, DrawLine = true, TabStop = false, TextMargin = 3, Title = string.Empty };
            // Added first, so the Fill list takes the space between the top title label and the
            // bottom help label.
            Controls.Add(ParameterList);
            Controls.Add(helpTextLabel);
            Controls.Add(titledLabel);
            // Selection changes are forwarded to the model's SelectedItem.
            ParameterList.SelectionChanged += HandleSelectionChanged;
        }

        /// <summary>
        /// Gets the list of the parameter rows.
        /// </summary>
        protected FormattedListView ParameterList { get; private set; }

        private ParameterEditScreenModelBase ParameterModel
        {
            get { return ScreenModel as ParameterEditScreenModelBase; }
        }

        protected override void BindScreenModel(IScreenModel oldScreen, IScreenModel newScreen)
        {
            base.BindScreenModel(oldScreen, newScreen);
            if (newScreen != null)
            {
                // A new model always gets freshly built rows; unbinding leaves the existing rows
                // as they are.
                RebuildView();
            }
        }

        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (InvokeRequired)
            {
                // Re-enters on the UI thread with the same arguments. BeginInvoke returns without
                // waiting.
                BeginInvoke(new Action<object, PropertyChangedEventArgs>(HandlePropertyChanged), sender, args);
                return;
            }

            string name = args == null ? null : args.PropertyName;
            // A null or empty property name is treated as a change to everything.
            if (name == ParameterEditScreenModelBase.ParametersChanged || string.IsNullOrEmpty(name))
            {
                RebuildView();
            }
            else if (name == ParameterEditScreenModelBase.ParameterEditCancelled)
            {
                // Cancellation applies to the selected row, and only if that row is editing.
                var item = ParameterList.SelectedItem as ParameterFormattedListViewItem;
                if (item != null && item.IsEditing)
                {
                    item.CancelEdit();
                }
            }
            else
            {
                UpdateTexts();
            }
        }

        private void RebuildView()
        {
            if (ParameterModel == null)
            {
                return;
            }

            // Remembered so that the same position can be selected again after the rebuild.
            int selectedIndex = ParameterList.SelectedIndex;
            updating = true;
            ParameterList.SuspendUpdates();
            try
            {
                // Rows holding resources are disposed before the list forgets them. The ToList
                // copy keeps the enumeration independent of the Clear that follows.
                foreach (var item in ParameterList.Items.OfType<IDisposable>().ToList())
                {
                    item.Dispose();
                }

                ParameterList.Clear();
                CreateView();
            }
            finally
            {
                // Updates resume and the flag is cleared even if CreateView throws.
                ParameterList.ResumeUpdates(true);
                updating = false;
            }

            if (ParameterList.Count > 0)
            {
                // Clamps the old index into the new list: index 5 with 3 rows selects 2, and -1
                // (nothing selected) selects 0. The updating flag is already cleared here, so a
                // resulting selection change reaches the model.
                ParameterList.SelectedIndex = Math.Max(0, Math.Min(selectedIndex, ParameterList.Count - 1));
            }

            UpdateTexts();
        }

        private void UpdateTexts()
        {
            var model = ParameterModel;
            if (model == null)
            {
                return;
            }

            // InfoText goes to the title label and HelpText to the bottom label.
            titledLabel.Text = model.InfoText;
            helpTextLabel.Text = model.HelpText;
        }

        /// <summary>
        /// Fills the view; by default the parameter rows.
        /// </summary>
        protected virtual void CreateView()
        {
            CreateParameterView();
        }

        /// <summary>
        /// Adds a row for each parameter of the model, in the model's order.
        /// </summary>
        protected virtual void CreateParameterView()
        {
            // Relies on a bound model; RebuildView checks for one before calling CreateView.
            CreateParameterView(ParameterModel.Parameters);
        }

        /// <summary>
        /// Adds a row for each of the given parameters.
        /// </summary>
        protected void CreateParameterView(IEnumerable<IParameter> parameters)
        {
            foreach (var parameter in parameters)
            {
                ParameterList.AddItem(CreateParameterItem(parameter));
            }
        }

        /// <summary>
        /// Gets the formatter of floating point values with relative or absolute precision.
        /// </summary>
        protected virtual IValueFormatter GetFloatingPointFormatter(bool relativePrecision)
        {
            return relativePrecision ? relativeFormatter : absoluteFormatter;
        }

        private FormattedListViewItem CreateParameterItem(IParameter parameter)
        {
            var model = ParameterModel;
            var description = parameter.ParameterDescription;
            // The model's display name wins, then the description's, then the raw parameter name.
            string caption = model.GetParameterDisplayName(parameter) ?? description.DisplayName ?? parameter.Name;
            // A row is read-only if the description says so, the model is immutable, or the model
            // cannot be edited now.
            bool readOnly = description.IsReadOnly || model.IsImmutable || !model.CanBeEdited;
            Type valueType = description.ValueType;

            // Enumerations are excluded even when their values are ints, so they fall through to
            // the later branches.
            if (!description.IsEnumeration && (valueType == typeof(double) || valueType == typeof(int)))
            {
                // The value is also set before the range: a bound that clamps it leaves the row's text as it was.
                var item = new NumericListViewItem { Caption = caption, DataObject = parameter, IsReadOnly = readOnly, Value = ToDouble(parameter.Value, 0) };
                if (description.HasUnit)
                {
                    item.Unit = description.Unit;
                }

                if (valueType == typeof(double))
                {
                    item.RelativePrecision = description.IsRelativePrecision;
                    // Only doubles get a formatter; int rows keep the item's default formatting.
                    item.Formatter = GetFloatingPointFormatter(description.IsRelativePrecision);
                }

                // Without bounds the row spans -1e9 to 1e9. A bound that fails to convert falls
                // back to the same limit.
                item.MaxValue = description.HasBounds ? ToDouble(description.MaxValue, 1e9) : 1e9;
                item.MinValue = description.HasBounds ? ToDouble(description.MinValue, -1e9) : -1e9;
                // A missing increment means 1 for int parameters and 0 for double parameters.
                item.IncrementValue = ToDouble(description.IncrementValue, valueType == typeof(int) ? 1 : 0);
                // Assigned again now that the minimum, maximum and increment are final.
                item.Value = ToDouble(parameter.Value, 0);
                item.EditModeChanged += (sender, args) =>
                {
                    // The model is told on every start and end of editing, not only when a value
                    // is saved.
                    model.IsInEditMode = item.IsEditing;
                    if (args.Reason == EditModeChangeReason.EndEdit)
                    {
                        // Int parameters are saved as the rounded value. Math.Round rounds halves
                        // to even, so 2.5 becomes 2 and 2.6 becomes 3.
                        object value = valueType == typeof(int)
                            ? (object)Convert.ToInt32(Math.Round(item.Value), CultureInfo.InvariantCulture)
                            : item.Value;
                        Save(parameter, value);
                    }
                };
                return item;
            }

            if (valueType == typeof(bool))
            {
                // Anything other than a boolean true, including null, shows as unchecked.
                var item = new CheckListViewItem { Caption = caption, DataObject = parameter, IsReadOnly = readOnly, Value = parameter.Value is bool && (bool)parameter.Value };
                item.KeyDown += (sender, args) =>
                {
                    // Enter on an editable row saves the negated value; the rebuild after saving
                    // then shows the stored state.
                    if (args.KeyCode == Keys.Return && !item.IsReadOnly)
                    {
                        args.Handled = true;
                        Save(parameter, !item.Value);
                    }
                };
                return item;
            }

            var reference = parameter as Parameter<MachineObjectReference>;
            // Read-only references fall through to the text row instead.
            if (reference != null && !readOnly)
            {
                // The choice steps like a number through its options: none, then the matching objects.
                var options = new List<MachineObjectReference> { null };
                options.AddRange(model.GetMatchingMachineObjects(reference));
                // When HasNameClash reports a clash among the matching objects, every option shows
                // its parent's name in parentheses, so an object X under P reads "X (P)".
                bool nameClash = ParameterEditScreenModelBase.HasNameClash(options.Skip(1));
                var texts = options.Select(option => option == null ? model.GetParameterNoneOptionText(parameter)
                    : nameClash ? string.Format(CultureInfo.CurrentCulture, "{0} ({1})", option.ObjectName, model.TryResolveParentName(option)) : option.ObjectName).ToList();
                // The row's value is an index into options: 0 is none, 1 is the first match. A
                // null current value maps to index 0.
                var item = new NumericListViewItem { Caption = caption, DataObject = parameter, MinValue = 0, MaxValue = options.Count - 1, Formatter = new OptionFormatter(texts), Value = options.IndexOf(reference.Value) };
                item.EditModeChanged += (sender, args) =>
                {
                    model.IsInEditMode = item.IsEditing;
                    if (args.Reason == EditModeChangeReason.EndEdit)
                    {
                        // The value is rounded back to an index, so 1.4 selects options[1].
                        Save(parameter, options[(int)Math.Round(item.Value)]);
                    }
                };
                return item;
            }

            // All remaining types are shown read-only as text.
            return new TextListViewItem { Caption = caption, DataObject = parameter, IsReadOnly = true, Value = FormatValue(parameter) };
        }

        private void Save(IParameter parameter, object value)
        {
            try
            {
                ParameterModel.SaveChangedParameter(parameter.Name, value);
            }
            catch (PalException e)
            {
                logger.Error(e, "Couldn't save parameter {0}.", parameter.Name);
            }

            // Rebuilds after a success and after a logged failure alike, so the rows show the
            // model's values rather than the edited ones.
            RebuildView();
        }

        private string FormatValue(IParameter parameter)
        {
            object value = parameter.Value;
            if (value == null)
            {
                // A null value shows the model's none text, or nothing if the model has none.
                return ParameterModel.GetParameterNoneOptionText(parameter) ?? string.Empty;
            }

            var formattable = value as IFormattable;
            // IFormattable values use the current culture, so doubles get the local decimal
            // separator.
            return formattable != null ? formattable.ToString(null, CultureInfo.CurrentCulture) : value.ToString();
        }

        private static double ToDouble(object value, double fallback)
        {
            try
            {
                // Converts with the invariant culture, so the string "1.5" gives 1.5 in any
                // locale. Values that cannot be converted give the fallback.
                return value == null ? fallback : Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            catch (InvalidCastException)
            {
                return fallback;
            }
            catch (FormatException)
            {
                return fallback;
            }
        }

        /// <summary>
        /// Shows the option at the value's index.
        /// </summary>
        private sealed class OptionFormatter : IValueFormatter
        {
            private readonly IList<string> texts;

            public OptionFormatter(IList<string> texts)
            {
                this.texts = texts;
            }

            public void Format(double value, double minValue, double maxValue, double incrementValue, Unit unit, out string numberString, out string unitString)
            {
                // The number is rounded to the option index, and no unit is shown.
                numberString = texts[(int)Math.Round(value)];
                unitString = string.Empty;
            }
        }

        private void HandleSelectionChanged(object sender, EventArgs e)
        {
            // Ignored while rebuilding, without a model, or when no row is selected.
            if (updating || ParameterModel == null || ParameterList.SelectedItem == null)
            {
                return;
            }

            // The model receives the row's DataObject, which is the parameter or child reference
            // the row was built with.
            ParameterModel.SelectedItem = ParameterList.SelectedItem.DataObject;
        }
    }
}
