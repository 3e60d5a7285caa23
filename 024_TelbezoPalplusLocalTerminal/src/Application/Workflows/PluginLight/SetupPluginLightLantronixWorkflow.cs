/*
 * Runs a two-page wizard that configures a plugin light over a Lantronix adapter: the user picks
 * an adapter from a list, then sets it up on a second page. Both page models share the one machine
 * object given to the constructor. When the user moves forward from the list page, the chosen
 * adapter is pushed into the setup page before the base class changes page.
 */
using System;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens.PluginLight;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using NLog;
using Telbezo.Palplus.Base.PlugInSystem.Light;
using Telbezo.Palplus.PalPlusApi;
namespace Telbezo.Palplus.LocalTerminal.Application.Workflows.PluginLight
{
  public class SetupPluginLightLantronixWorkflow : ApplicationWorkflowBase
  {
    private static readonly Logger logger = LogManager.GetLogger(typeof(SetupPluginLightWorkflow).FullName);

    private readonly IMachineObjectData _pluginLightObject;

    public SetupPluginLightLantronixWorkflow(TerminalController controller, IMachineObjectData pluginLightObject) : base(controller)
    {
      if (controller == null)
        throw new ArgumentNullException("controller");
      if (pluginLightObject == null)
        throw new ArgumentNullException("");
      _pluginLightObject = pluginLightObject;
    }

    protected override void UpdatePages()
    {
      // Order matters: NavigateNext assumes the setup page sits right after the adapter list, at
      // ActivePageIndex + 1.
      AddPage(new AvailableLantronixAdaptersScreenView(), new AvailableLantronixAdaptersScreenModel(_pluginLightObject));
      AddPage(new SetupPluginLightLantronixScreenView(), new SetupPluginLightLantronixScreenModel(_pluginLightObject));
    }

    public override NavigateAction NavigateNext()
    {
      var setupLantronixPage = ActivePage as AvailableLantronixAdaptersScreenModel;
      if (setupLantronixPage != null)
      {
        LantronixAdapterInfo adapterInfo = setupLantronixPage.SelectedItem;
        // With no selection nothing is loaded, yet base.NavigateNext still runs below.
        if (adapterInfo != null)
        {
          var nextPage = GetPage(ActivePageIndex + 1) as SetupPluginLightLantronixScreenModel;
          if (nextPage != null)
          {
            // Loads the chosen adapter here, before base.NavigateNext switches pages, so the setup
            // page already holds it when shown.
            nextPage.LoadNetworkAdapter(adapterInfo);
          }
        }
      }

      return base.NavigateNext();
    }

    public override string Name
    {
      get { return "Plugin Light Lantronix Setup Workflow"; }
    }

    protected override bool StartWorkflowInternal()
    {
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
