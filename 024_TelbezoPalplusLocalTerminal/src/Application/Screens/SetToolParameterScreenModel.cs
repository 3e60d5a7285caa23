/*
 * Backs a list screen that shows each parameter of one tool as a "name: value" line, titled with
 * the tool's name and with a status text chosen by the caller. When the screen is activated with
 * AdaptivePanoramaParams set, the tool is read again from the machine's data service by its
 * reference. Values changed since the screen was built then appear, and the title notice is
 * raised.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the parameters of the tool just mounted.
    /// </summary>
    public class SetToolParameterScreenModel : ConfigureToolParameterScreenModelBase, IListScreenModel
    {
        private readonly string statusText;

        public SetToolParameterScreenModel(ApplicationWorkflowBase workflowBase, string statusText, IMachineObjectData tool, bool adaptivePanoramaParams = false)
            : base(workflowBase, tool)
        {
            this.statusText = statusText;
            AdaptivePanoramaParams = adaptivePanoramaParams;
        }

        /// <summary>
        /// Gets a value indicating whether the parameters follow the tool (it can change while the
        /// page exists).
        /// </summary>
        public bool AdaptivePanoramaParams { get; private set; }

        public override string StatusText
        {
            get { return statusText; }
        }

        public override string TitleDescription
        {
            get { return Tool.Name; }
        }

        public IList<string> ItemTexts
        {
            // Built anew on every read from the current Tool, in the current culture and in the
            // order of Tool.Parameters. A parameter with display name Depth and value 5 gives
            // "Depth: 5".
            get { return Tool.Parameters.Select(parameter => string.Format(CultureInfo.CurrentCulture, "{0}: {1}", parameter.ParameterDescription.DisplayName, parameter.Value)).ToList(); }
        }

        public int SelectedIndex { get; set; }

        protected override void HandleScreenCreated(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenActivated(object sender, EventArgs e)
        {
            var controller = Controller;
            // Without a controller, or without the flag, the tool already held is kept. The title
            // notice is raised either way.
            if (controller != null && AdaptivePanoramaParams)
            {
                Tool = controller.MachineServices.DataService.GetMachineObject(Tool.GetReference());
            }

            OnPropertyChanged(TitleChanged);
        }

        protected override void HandleScreenShown(object sender, EventArgs e)
        {
        }

        protected override void HandleScreenDeactivated(object sender, EventArgs e)
        {
        }
    }
}
