/*
 * Base view for workflow pages. A title bar is docked at the top and the instruction text fills
 * the rest. Both are updated only from the model's title and info-text change events.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.LocalTerminal.UIFramework;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows a workflow page's title and instruction text.
    /// </summary>
    public class InstructionScreenViewBase : ApplicationScreenViewBase
    {
        private readonly TitledLabel titledLabel;
        private readonly Label infoTextLabel;

        public InstructionScreenViewBase()
        {
            UseScreenControlNavigation = false;
            infoTextLabel = new Label { Dock = DockStyle.Fill, Font = DefaultFontRegular, UseCompatibleTextRendering = true };
            titledLabel = new TitledLabel { Dock = DockStyle.Top, Height = 48, Font = SmallDefaultFontRegular, DrawLine = true, TabStop = false, TextMargin = 3, Title = string.Empty };
            Controls.Add(infoTextLabel);
            // The fill label is added before the top-docked title, so the title takes the top
            // strip and the text fills the space below it.
            Controls.Add(titledLabel);
        }

        private WorkflowScreenModelBase WorkflowScreenModel
        {
            get { return ScreenModel as WorkflowScreenModelBase; }
        }

        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var model = WorkflowScreenModel;
            if (model == null)
            {
                return;
            }

            // Only these two property names update the view; any other change event is ignored.
            if (e.PropertyName == WorkflowScreenModelBase.InfoTextChanged)
            {
                infoTextLabel.Text = model.InfoText;
            }
            else if (e.PropertyName == WorkflowScreenModelBase.TitleChanged)
            {
                // A null title is shown as empty; the title description is assigned as it is.
                titledLabel.Title = model.Title ?? string.Empty;
                titledLabel.Text = model.TitleDescription;
            }
        }
    }
}
