using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.LocalTerminal.UIFramework;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// A screen model whose content is a list the user picks from.
    /// </summary>
    public interface IListScreenModel
    {
        /// <summary>
        /// Gets the texts of the list's entries.
        /// </summary>
        IList<string> ItemTexts { get; }

        /// <summary>
        /// Gets or sets the index of the selected entry (-1: none).
        /// </summary>
        int SelectedIndex { get; set; }
    }

    /// <summary>
    /// Plain view of a screen: its title, its instruction or information text and, for list
    /// screens, the list; picking an entry runs the screen's default action. The texts are read
    /// from the model's Title, TitleDescription and InfoText (or InstructionText) properties.
    /// </summary>
    public class SimpleScreenView : ApplicationScreenViewBase
    {
        private readonly TitledLabel titledLabel;
        private readonly Label infoTextLabel;
        private readonly ListBox listBox;
        private bool updatingList;

        public SimpleScreenView()
        {
            UseScreenControlNavigation = false;
            listBox = new ListBox { Dock = DockStyle.Fill, Font = DefaultFontRegular, IntegralHeight = false, Visible = false };
            infoTextLabel = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 60, Font = DefaultFontRegular, UseCompatibleTextRendering = true };
            titledLabel = new TitledLabel { Dock = DockStyle.Top, Height = 40, Font = SmallDefaultFontRegular, DrawLine = true, TabStop = false, TextMargin = 3, Title = string.Empty };
            Controls.Add(listBox);
            Controls.Add(infoTextLabel);
            Controls.Add(titledLabel);
            listBox.SelectedIndexChanged += HandleSelectedIndexChanged;
            listBox.DoubleClick += (sender, args) => ExecuteDefaultAction();
            listBox.KeyDown += (sender, args) =>
            {
                if (args.KeyCode == Keys.Enter)
                {
                    ExecuteDefaultAction();
                    args.Handled = true;
                }
            };
        }

        protected override void BindScreenModel(IScreenModel oldScreen, IScreenModel newScreen)
        {
            base.BindScreenModel(oldScreen, newScreen);
            UpdateContent();
        }

        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(UpdateContent));
            }
            else
            {
                UpdateContent();
            }
        }

        protected override void ScreenActivated(object sender, EventArgs e)
        {
            base.ScreenActivated(sender, e);
            UpdateContent();
        }

        private void UpdateContent()
        {
            var model = ScreenModel;
            if (model == null)
            {
                return;
            }

            titledLabel.Title = GetText(model, "Title");
            titledLabel.Text = GetText(model, "TitleDescription");
            string info = GetText(model, "InfoText");
            infoTextLabel.Text = string.IsNullOrEmpty(info) ? GetText(model, "InstructionText") : info;

            var listModel = ListModel;
            listBox.Visible = listModel != null;
            if (listModel == null)
            {
                return;
            }

            updatingList = true;
            try
            {
                var texts = (listModel.ItemTexts ?? new List<string>()).ToArray();
                if (!listBox.Items.Cast<string>().SequenceEqual(texts))
                {
                    listBox.Items.Clear();
                    listBox.Items.AddRange(texts);
                }

                listBox.SelectedIndex = listModel.SelectedIndex < texts.Length ? listModel.SelectedIndex : -1;
            }
            finally
            {
                updatingList = false;
            }
        }

        /// <summary>
        /// Gets the list the view shows: the model itself when it is a list model; views of other
        /// list screens return an adapter.
        /// </summary>
        protected virtual IListScreenModel ListModel
        {
            get { return ScreenModel as IListScreenModel; }
        }

        private void HandleSelectedIndexChanged(object sender, EventArgs e)
        {
            var listModel = ListModel;
            if (!updatingList && listModel != null)
            {
                listModel.SelectedIndex = listBox.SelectedIndex;
                // The picked entry may make the screen's actions executable (e.g. Restore).
                if (ScreenModel != null && ScreenModel.Controller != null)
                {
                    ScreenModel.Controller.UpdateMenuState();
                }
            }
        }

        /// <summary>
        /// Runs what picking an entry does: the model's default action.
        /// </summary>
        protected virtual void ExecuteDefaultAction()
        {
            var model = ScreenModel;
            if (model != null && model.DefaultUserAction != null)
            {
                model.ExecuteUserAction(model.DefaultUserAction);
            }
        }

        private static string GetText(object model, string propertyName)
        {
            var property = model.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(item => item.Name == propertyName && item.PropertyType == typeof(string) && item.GetIndexParameters().Length == 0);
            if (property == null)
            {
                return string.Empty;
            }

            return (string)property.GetValue(model, null) ?? string.Empty;
        }
    }
}
