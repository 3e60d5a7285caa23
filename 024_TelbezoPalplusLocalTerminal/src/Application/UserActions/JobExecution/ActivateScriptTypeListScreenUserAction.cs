using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.UserActions.JobExecution
{
	/// <summary>
	/// The UI user action to activate the <see cref="ScriptTypeListScreenView">Script Type Selection Screen</see>
	/// </summary>
	internal class ActivateScriptTypeListScreenUserAction : AbstractUserAction
	{
		#region Fields
		private readonly MethodListScreenModel methodListScreenModel;
		#endregion

		#region Constructor
		/// <summary>
		/// Construct a <see cref="ActivateScriptTypeListScreenUserAction"/>.
		/// </summary>
		/// <param name="methodListScreenModel">the <see cref="MethodListScreenModel"/> this user action will be associated with</param>
		/// <param name="menuPath">The path to this action in the navigation menu</param>
		public ActivateScriptTypeListScreenUserAction(MethodListScreenModel methodListScreenModel, IEnumerable<string> menuPath)
			: base("New Method", menuPath)
		{
			if (methodListScreenModel == null)
				throw new ArgumentNullException("methodListScreenModel");

			this.methodListScreenModel = methodListScreenModel;
		}
		#endregion

		#region AbstractUserAction Members
		/// <summary>
		/// the user action text displayed in the UI
		/// </summary>
		public override string Text
		{
			get
			{
				return TerminalResources.MenuItem_NewMethod;
			}
		}

		public override bool HasPermission(AccessLevels role)
		{
			// AccessLevels is treated as bit flags: any role sharing at least one of the
			// Occasional, Frequent or Administrator bits is permitted, so a role combining one of
			// these with other bits also passes.
			return (((AccessLevels.LaboratoryAssistant | AccessLevels.LaboratorySupervisor | AccessLevels.ServiceTechnician) & role) > 0);
		}

		/// <summary>
		/// whether the user action is available, e.g. should be displayed in UI
		/// </summary>
		public override bool IsAvailable
		{
			get
			{
				var controller = this.methodListScreenModel.Controller;
				// Without a controller there is no user role to check, so the action stays hidden
				// rather than failing.
				if (controller == null)
					return false;

				return HasPermission(controller.UserRole);
			}
		}
		/// <summary>
		/// whether the user action is executable, e.g. can be executed
		/// </summary>
		public override bool IsExecutable
		{
			// Availability and executability are separate: the item can be shown to a permitted
			// user yet stay disabled while the machine is not idle or waiting.
			get { return methodListScreenModel.IsMachineIdleOrWaiting(); }
		}
		/// <summary>
		/// executes the user action
		/// </summary>
		public override void Execute()
		{
			TerminalController controller = this.methodListScreenModel.Controller;
			// The controller is read again here because it may have become null after availability
			// was checked; in that case the action does nothing.
			if (controller == null)
				return;

			// A fresh view and model are created on every execution, so no selection state carries
			// over between runs.
			controller.ActivateDialogScreen(new ScriptTypeListScreenView(), new ScriptTypeListScreenModel());
		}
		#endregion
	}
}
