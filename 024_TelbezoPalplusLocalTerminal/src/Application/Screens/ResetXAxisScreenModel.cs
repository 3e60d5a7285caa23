using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// A workflow page that homes the robot arm and resets its X axis when the user goes on.
    /// </summary>
    public class ResetXAxisScreenModel : ActivityStepScreenModel
    {
        public ResetXAxisScreenModel(ApplicationWorkflowBase workflow, string titleDescription, string statusText, string infoText)
            : base(workflow, titleDescription, statusText, infoText, null)
        {
        }

        protected override Telbezo.Palplus.PalPlusApi.Task.Task CreateTask()
        {
            return new WorkflowAssistant(MachineServices.DataService, RobotArmModel).CreateHomeAndResetXAxisTask();
        }
    }
}
