using System;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Tells the user how to change the syringe of a dilutor; going on ends the workflow.
    /// </summary>
    public class ChangeDilutorSyringeScreenModel : InstructionScreenModelBase
    {
        public ChangeDilutorSyringeScreenModel(ApplicationWorkflowBase workflow, IDilutor dilutor)
            : base(workflow, dilutor.Name, TerminalResources.MenuItem_ChangeSyringe, TerminalResources.InfoText_ChangeSyringeSimple)
        {
        }
    }
}
