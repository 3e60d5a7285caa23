/*
 * Draws the home screen as two labels stacked above a list: a bold status line, the task progress
 * text, and one row per module as rendered by ModuleUpdater.ModuleData.ToString. Model property
 * changes and screen changes may arrive off the UI thread, so they are marshalled to it before any
 * control is touched. The module rows are rebuilt only for the model's ModuleListChanged property;
 * every other notification refreshes just the two texts. Double-click or Enter on a row asks the
 * model to show that module's details.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telbezo.Palplus.LocalTerminal.UIFramework;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// The home screen: the machine and its robot arm, the progress of the running task, and the
    /// modules with their values; picking a module opens its screen.
    /// </summary>
    public class MainScreenView : ApplicationScreenViewBase
    {
        private readonly Label statusLabel;
        private readonly Label taskProgressLabel;
        private readonly ListBox moduleList;

        public MainScreenView()
        {
            UseScreenControlNavigation = false;
            moduleList = new ListBox { Dock = DockStyle.Fill, Font = DefaultFontRegular, IntegralHeight = false };
            taskProgressLabel = new Label { Dock = DockStyle.Top, Height = 60, Font = DefaultFontRegular, UseCompatibleTextRendering = true };
            statusLabel = new Label { Dock = DockStyle.Top, Height = 24, Font = DefaultFontBold, UseCompatibleTextRendering = true };
            // Docking is laid out from the last added control backwards. The two Top labels are
            // therefore placed first, with the status label above the progress label, and the Fill
            // list takes the space left below them.
            Controls.Add(moduleList);
            Controls.Add(taskProgressLabel);
            Controls.Add(statusLabel);
            moduleList.DoubleClick += (sender, args) => ShowSelectedModule();
            moduleList.KeyDown += (sender, args) =>
            {
                if (args.KeyCode == Keys.Enter)
                {
                    ShowSelectedModule();
                    // Marks Enter as handled so the list does not process the key any further.
                    args.Handled = true;
                }
            };
        }

        public MainScreenModel MainScreenModel
        {
            get { return ScreenModel as MainScreenModel; }
        }

        protected override void BindScreenModel(IScreenModel oldScreen, IScreenModel newScreen)
        {
            // The old model's ScreenChanged handler is removed so that a replaced model no longer
            // refreshes this view.
            base.BindScreenModel(oldScreen, newScreen);
            if (oldScreen != null)
            {
                oldScreen.ScreenChanged -= HandleScreenChanged;
            }

            if (newScreen != null)
            {
                newScreen.ScreenChanged += HandleScreenChanged;
            }
        }

        protected override void ScreenShown(object sender, EventArgs args)
        {
            base.ScreenShown(sender, args);
            // Fills the texts on show, because no change event may have arrived yet.
            UpdateContent();
        }

        /// <summary>
        /// The module list is read when the model reports it (its updater exists from the first
        /// show on); the texts on every other change.
        /// </summary>
        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            RunOnUIThread(args.PropertyName == MainScreenModel.ModuleListChanged ? (Action)UpdateModules : UpdateContent);
        }

        private void HandleScreenChanged(object sender, ScreenEventArgs args)
        {
            RunOnUIThread(UpdateContent);
        }

        /// <summary>
        /// BeginInvoke queues the action without waiting, so a background sender is not held up by
        /// the UI thread. On the UI thread the action runs at once.
        /// </summary>
        private void RunOnUIThread(Action action)
        {
            if (InvokeRequired)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        private void UpdateContent()
        {
            var model = MainScreenModel;
            // Texts are read only once the model is bound to a controller.
            if (model == null || model.Controller == null)
            {
                return;
            }

            statusLabel.Text = model.StatusText;
            taskProgressLabel.Text = model.TaskProgressInfo;
        }

        private void UpdateModules()
        {
            var model = MainScreenModel;
            if (model == null)
            {
                return;
            }

            // Copies the model's module list once, so all rows come from one snapshot.
            var modules = model.ModuleList.ToList();
            // BeginUpdate and EndUpdate suppress repainting while the rows are replaced. Clearing
            // the items also drops the current selection.
            moduleList.BeginUpdate();
            moduleList.Items.Clear();
            moduleList.Items.AddRange(modules.Cast<object>().ToArray());
            moduleList.EndUpdate();
        }

        private void ShowSelectedModule()
        {
            var model = MainScreenModel;
            // Rows hold ModuleData objects, so the cast recovers the module. With no selection the
            // result is null and nothing happens.
            var module = moduleList.SelectedItem as ModuleUpdater.ModuleData;
            if (model != null && module != null)
            {
                model.ShowModuleDetails(module.Title, module.MachineObject);
            }
        }
    }
}
