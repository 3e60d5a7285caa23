/*
 * Lets the operator teach a module's standby (home) position with the robot arm.
 * HandleScreenCreated builds the TeachModuleAssistant and loads the current home position as both
 * TeachPoint and RestoreTeachPoint. It falls back to a zero vector in metres when none can be
 * read. Activation starts teaching through the robot arm while the teach state is idle. Saving
 * keeps X and Y, sets Z to zero, checks both against the axis limits and writes through the
 * assistant. ClearPosition writes a zero vector the same way. Both depend on HandleScreenCreated
 * having created the assistant.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using NLog;
using System;
using System.Globalization;
using PalPlusApi = Telbezo.Palplus.PalPlusApi;
using PalPlusApiInterfaces = Telbezo.Palplus.PalPlusApi.Interfaces;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
	public class TeachStandbyPositionScreenModel : TeachRobotPositionScreenModelBase
	{
		private static readonly Logger logger = LogManager.GetLogger(typeof(TeachStandbyPositionScreenModel).FullName);

		/// <summary>
		/// Created in HandleScreenCreated; used by every save and clear, so those run only after
		/// screen creation.
		/// </summary>
		private TeachModuleAssistant workflowAssistant;

		public TeachStandbyPositionScreenModel(TeachingWorkflowBase workflowBase, IRobotArmModel robotArmModel)
			: base(workflowBase, robotArmModel)
		{
		}

		public override string StatusText
		{
			get { return TeachModule.Name; }
		}

		protected override void HandleScreenCreated(object sender, EventArgs e)
		{
			var terminalController = this.Controller;
			if (terminalController == null) { return; }

			// Created before base.HandleScreenCreated runs.
			this.workflowAssistant = new TeachModuleAssistant(terminalController.MachineServices.DataService, RobotArmModel);

			base.HandleScreenCreated(sender, e);

			// Default used when the module is missing or reading HomePosition throws.
			var lastHomePosition = new Vector(0, 0, 0, "m");
			InfoText = Resources.TerminalResources.InfoText_TeachStandbyPosition;

			try
			{
				if (this.TeachModule != null)
				{
					lastHomePosition = this.TeachModule.HomePosition.Value;
				}
			}
			catch (Base.Exceptions.PalException ex)
			{
				// nothing, TeachModule has no standby position by default
				logger.Info("Cannot retrieve HomePosition. Reason: " + ex.Message);
			}

			// Both start equal, so RestoreTeachPoint holds the value loaded here.
			this.TeachPoint = lastHomePosition;
			this.RestoreTeachPoint = this.TeachPoint;
		}

		protected override void HandleScreenActivated(object sender, EventArgs e)
		{
			// Editing stays off whether or not teaching is started below.
			this.CanBeEdited = false;

			// check if MoveControl is already in teaching state
			if (this.TeachState == TeachState.Idle)
			{
				// does not concern jog movements or direct movements
				this.CanBeEdited = false;

				// show instruction step
				InfoText = Resources.TerminalResources.InfoText_TeachStandbyPosition;

				// activate teaching by code
				StartTeachingByRobotArm();
			}
			// print changes out to modules
			TriggerPropertiesChanged();
		}

		public override string TitleDescription
		{
			get { return Resources.TerminalResources.TitleDescription_TeachStandbyPosition + RobotArmSuffix; }
		}

		public override bool SaveChangedTeachPoint()
		{
			var terminalController = this.Controller;

			if (terminalController == null) { return false; }

			try
			{		
				// Z is always dropped, e.g. a TeachPoint of (0.4, 0.2, 0.1) is saved as (0.4, 0.2,
				// 0) in TeachPoint's SI unit.
				var vector = new Vector(TeachPoint.X, TeachPoint.Y, 0, TeachPoint.Unit.SIUnit);

				// X is checked first, so when both axes are out of limits only the X message is
				// shown.
				if (!CheckAxisLimit(vector.QuantityX, RobotAxis.X))
				{
					Telbezo.Palplus.LocalTerminal.UIFramework.ScreenHelper.ShowErrorDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageStandbyPositionLimitExceededX));
					return false;
				}

				if (!CheckAxisLimit(vector.QuantityY, RobotAxis.Y))
				{
					Telbezo.Palplus.LocalTerminal.UIFramework.ScreenHelper.ShowErrorDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageStandbyPositionLimitExceededY));
					return false;
				}

				// IMPORTANT: don't Teach the position directly the module!
				// it can lead to inconsistency between the current move control position and the module home position and therefore generating collision due to a fringe case
				// save the teaching point using the workflow assistant

				this.workflowAssistant.SaveStandbyPosition(this.TeachModule, vector);
				// True only after the assistant stored the position without throwing.
				return true;
			}
			catch (Base.Exceptions.PalException ex)
			{
				logger.Error(CultureInfo.InvariantCulture, "Internal Error during saving new teaching point(s): " + ex.Message);
				Telbezo.Palplus.LocalTerminal.UIFramework.ScreenHelper.ShowErrorDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageSaveFailed)); 								
			}

			// Reached only after a PalException during the checks or the save.
			return false;
		}

		// see base class
		protected override void ClearPosition()
		{
			var terminalController = this.Controller;
			if (terminalController == null) { return; }

			try
			{
				// Same unit as the current TeachPoint, with all coordinates zero.
				var vector = new Vector(0, 0, 0, TeachPoint.Unit.SIUnit);

				this.workflowAssistant.SaveStandbyPosition(this.TeachModule, vector);
				// TeachPoint is updated only after the save succeeded; on failure it keeps its old
				// value.
				this.TeachPoint = vector;
			}
			catch (Base.Exceptions.PalException ex)
			{
				logger.Error(CultureInfo.InvariantCulture, "Internal Error during saving new teaching point(s): " + ex.Message);
				Telbezo.Palplus.LocalTerminal.UIFramework.ScreenHelper.ShowErrorDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(Telbezo.Palplus.Resources.MessagesKeys.MessageSaveFailed));
			}
		}
	}
}
