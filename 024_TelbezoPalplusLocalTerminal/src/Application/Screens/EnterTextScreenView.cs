/*
 * Text-entry view for EnterTextScreenModel. A text box sits below a prompt label. Typed text is
 * pushed into the model, and model changes are pulled back into the controls. An updating flag
 * stops the two directions from feeding each other, and Enter runs the model's default action.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Telbezo.Palplus.LocalTerminal.UIFramework;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the prompt and the text being entered; Enter confirms it with the default action.
    /// </summary>
    public class EnterTextScreenView : ApplicationScreenViewBase
    {
        private readonly Label promptLabel;
        private readonly TextBox textBox;
        /// <summary>
        /// True while UpdateContent writes model values into the controls, so the TextChanged
        /// handler does not write them back into the model.
        /// </summary>
        private bool updating;

        public EnterTextScreenView()
        {
            UseScreenControlNavigation = false;
            textBox = new TextBox { Dock = DockStyle.Top, Font = DefaultFontRegular };
            promptLabel = new Label { Dock = DockStyle.Top, Height = 80, Font = DefaultFontRegular, UseCompatibleTextRendering = true };
            Controls.Add(textBox);
            // Both controls dock to the top; the one added last is laid out first, so the prompt
            // sits above the text box.
            Controls.Add(promptLabel);
            textBox.TextChanged += (sender, args) =>
            {
                var model = EnterTextScreenModel;
                if (!updating && model != null)
                {
                    model.Text = textBox.Text;
                }
            };
            textBox.KeyDown += (sender, args) =>
            {
                var model = EnterTextScreenModel;
                // Enter runs the default action only when the model has one, and marks the key as
                // handled.
                if (args.KeyCode == Keys.Enter && model != null && model.DefaultUserAction != null)
                {
                    model.ExecuteUserAction(model.DefaultUserAction);
                    args.Handled = true;
                }
            };
        }

        public EnterTextScreenModel EnterTextScreenModel
        {
            get { return ScreenModel as EnterTextScreenModel; }
        }

        protected override void BindScreenModel(IScreenModel oldScreen, IScreenModel newScreen)
        {
            base.BindScreenModel(oldScreen, newScreen);
            UpdateContent();
        }

        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            UpdateContent();
        }

        private void UpdateContent()
        {
            var model = EnterTextScreenModel;
            if (model == null)
            {
                return;
            }

            updating = true;
            promptLabel.Text = model.InfoText;
            // The length limit is applied before the text is copied from the model.
            textBox.MaxLength = model.TextLength;
            // The text is assigned only when it differs, which avoids extra TextChanged events and
            // keeps the caret in place while typing.
            if (textBox.Text != model.Text)
            {
                textBox.Text = model.Text;
            }

            updating = false;
        }
    }
}
