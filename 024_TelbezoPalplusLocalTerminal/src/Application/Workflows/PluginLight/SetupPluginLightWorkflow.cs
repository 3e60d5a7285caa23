/*
 * Runs a one-page workflow that shows the network setup screen for a plugin light, handing the
 * screen model the machine object given to the constructor. Starting succeeds while Controller is
 * set, and closing needs no cleanup.
 */
using System;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens.PluginLight;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using NLog;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.LocalTerminal.Application.Workflows.PluginLight
{
  public class SetupPluginLightWorkflow : ApplicationWorkflowBase
  {
    private static readonly Logger logger = LogManager.GetLogger(typeof(SetupPluginLightWorkflow).FullName);

    private readonly IMachineObjectData _pluginLightObject;

    public SetupPluginLightWorkflow(TerminalController controller, IMachineObjectData pluginLightObject) : base(controller)
    {
      if (controller == null)
        throw new ArgumentNullException("controller");
      if (pluginLightObject == null)
        throw new ArgumentNullException("");
      // Kept for UpdatePages, which builds the page model from it; null is rejected above.
      _pluginLightObject = pluginLightObject;
    }

    protected override void UpdatePages()
    {
      AddPage(new SetupPluginLightNetworkScreenView(), new SetupPluginLightNetworkScreenModel(_pluginLightObject));
    }

    public override string Name
    {
      get { return "Plugin Light Setup Workflow"; }
    }

    protected override bool StartWorkflowInternal()
    {
      // Start is refused only when Controller is null; otherwise it always succeeds.
      if (Controller == null)
      {
        return false;
      }
      return true;
    }

    protected override void CloseWorkflowInternal()
    {
    }
  }
}
