/*
 * Drives the terminal screen on which a robot arm is taught one to three positions of a module
 * such as a mixer, an agitator or a chuck. When the screen is created, it builds its user actions,
 * loads the stored teach point for the arm's head and creates a TeachModuleAssistant; every robot
 * task is built through that assistant. When the screen is activated, it first homes the drive or
 * checks the tool position. The user then teaches by moving the robot arm or by editing
 * coordinates, and each save writes the point into the workflow's per-module dictionary. The
 * points go to the assistant once the module's teach mode has a full set. Check, leave-position
 * and needle-guide tasks run only after the robot resource is acquired, and their continuations
 * run on the UI synchronization context. They share teachState, NeedleGuideRetracted and the
 * workflow's LastSavedOrChecked values, which tell later tasks which position the arm must leave
 * first.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
	#region using directives

	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.Linq;

	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.Base.Exceptions;
	using Telbezo.Palplus.Base.Mathematics;
	using Telbezo.Palplus.Base.ParameterFramework;
	using Telbezo.Palplus.LocalTerminal.Application.Main;
	using Telbezo.Palplus.LocalTerminal.Application.Utilities;
	using Telbezo.Palplus.LocalTerminal.Application.Workflows;
	using Telbezo.Palplus.LocalTerminal.UIFramework;
	using Telbezo.Palplus.PalPlusApi;
	using Telbezo.Palplus.PalPlusApi.Task;
	using Telbezo.Palplus.PalPlusObjects;
	using Telbezo.Palplus.PalPlusObjects.MachineObjects;
	using Telbezo.Palplus.Resources;

	using NLog;

	#endregion

	/// <summary>
	/// Screen model for teaching one module; the module passed to the constructor stays its
	/// subject, though UpdateModuleProxy may swap in a freshly read copy of it.
	/// </summary>
	public class ModuleTeachScreenModel : TeachScreenModelBase
	{
		#region static fields

		private static readonly Logger logger = LogManager.GetLogger(typeof(ModuleTeachScreenModel).FullName);

		#endregion

		#region member fields

		/// <summary>
		/// Set only when the module yields a VortexMixer or ThermalMixer view; together with
		/// agitator it decides whether HandleScreenActivated homes a drive before checking.
		/// </summary>
		private readonly IMachineObjectData mixer;

		/// <summary>
		/// When not null, HomePalDriveAsync builds the agitator home task instead of the mixer one.
		/// </summary>
		private readonly IMachineObjectData agitator;

		/// <summary>
		/// Filled in HandleScreenCreated and returned as is by UserActions; it stays empty if no
		/// controller was present then.
		/// </summary>
		private readonly List<IUserAction> userActions = new List<IUserAction>();

		private readonly CultureInfo culture = CultureInfo.CurrentCulture;

		/// <summary>
		/// Cached by setupTeachMode on first read of IsTwoPointTeachable or IsThreePointTeachable;
		/// it is never reset, so the mode is fixed for the screen's life.
		/// </summary>
		private bool? isTwoPointTeachable;

		private bool? isThreePointTeachable;

		/// <summary>
		/// Written by the check task's continuation: false on failure, true on success unless a
		/// cancellation was requested.
		/// </summary>
		private bool checkSucceeded;

		/// <summary>
		/// Set true when the retract task succeeds; cleared after a successful check, a successful
		/// leave from StartTeachingByRobotArm, or a successful leave in ExecuteNextPage.
		/// </summary>
		private bool needleGuideRetracted;

		private Image teachingImage;

		/// <summary>
		/// May be replaced by UpdateModuleProxy with a fresh read from the data service, so reads
		/// of teach points after that see the stored values.
		/// </summary>
		private IMachineObjectData teachModule;

		private readonly IdentifiableObjectHelper _identifiableObjectHelper;

		/// <summary>
		/// Created in HandleScreenCreated; the check, leave, retract, home and save calls all go
		/// through it.
		/// </summary>
		private TeachModuleAssistant workflowAssistant;

		/// <summary>
		/// Used both as a dictionary key in the workflow and, cast to int, as an index into the
		/// module's teach point array and as the image selector.
		/// </summary>
		private TeachPoints selectedTeachPoint;

		#endregion

		#region construction and destruction

		/// <summary>
		/// Initializes a new instance of the <see cref="ModuleTeachScreenModel"/> class.
		/// </summary>
		/// <param name="workflowBase">
		/// The workflow base.
		/// </param>
		/// <param name="module">
		/// The module.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// Is raised when <paramref name="module"/> is null .
		/// </exception>
		public ModuleTeachScreenModel(TeachingWorkflowBase workflowBase, IMachineObjectData module)
			: base(workflowBase)
		{
			// The module is dereferenced throughout (name, references, teach points), so a null is
			// rejected up front.
			if (module == null)
			{
				throw new ArgumentNullException("module");
			}

			// A screen always starts on the first teach point; other points are selected from
			// outside through SelectedTeachPoint.
			this.SelectedTeachPoint = TeachPoints.FirstTeachPoint;
			this.teachModule = module;

			this.agitator = module.ToModelObject<IAgitator>();
			// The VortexMixer view is tried first; only if that gives null is the ThermalMixer
			// view used.
			IMachineObjectData vortexMixer = (module.ToModelObject<VortexMixer>() as IMachineObjectData);
			this.mixer = vortexMixer ?? (module.ToModelObject<ThermalMixer>() as IMachineObjectData);

			// Save stops robot-arm teaching and stores the point; it is executable only while the
			// arm is in teaching mode and the machine is idle or waiting.
			this.SaveTeachPointUserAction = new GenericUserAction
			{
				Name = "Save",
				Text = TerminalResources.MenuItem_StopAndSaveTeaching,
				ActionMethod = () => this.StopTeachingByRobotArm(true),
				IsAvailableMethod = () => true,
				IsExecutableMethod =
					() => this.IsMachineIdleOrWaiting()
						  && this.TeachState == TeachingState.InRobotArmTeaching
			};

			// Check needs a calibrated mounted tool and a module that already has at least one
			// non-zero teach point, and it is blocked during fine editing and while a utility
			// activity runs.
			this.CheckTeachPosition = new GenericUserAction
			{
				Name = "Check",
				Text = TerminalResources.MenuItem_Check,
				ActionMethod = this.ExecuteCheckTeachPosition,
				IsAvailableMethod = () => true,
				IsExecutableMethod =
					() => this.robotArmModel != null
						  && this.robotArmModel.IsMountedToolCalibrated
						  && this.ModuleIsTaught
						  && this.IsMachineIdleOrWaiting()
						  && !this.IsUtilityActivityRunning
						  && this.TeachState != TeachingState.InFineTeaching,
				Group = 1
			};

		    // Offered only for an RtcModel arm. It is executable after teaching finished, while
		    // the guide is not yet retracted, once some object was saved or checked, and when the
		    // mounted tool lacks the IToolPipette capability.
		    this.RetractNeedleGuide = new GenericUserAction
		    {
		        Name = "RetractNeedleGuide",
		        Text = TerminalResources.MenuItem_RetractNeedleGuide,
		        ActionMethod = this.ExecuteRetractNeedleGuideAsync,
		        IsAvailableMethod = () => this.robotArmModel is RobotArmRtcModel,
		        IsExecutableMethod =
		            () => this.robotArmModel != null
		                  && this.robotArmModel.IsMountedToolCalibrated
		                  && this.IsMachineIdleOrWaiting()
		                  && !this.IsUtilityActivityRunning
		                  && this.TeachState == TeachingState.Finished
		                  && !this.NeedleGuideRetracted
                          && Workflow.LastSavedOrCheckedMachineObject != null
                          && !this.robotArmModel.MountedTool.MachineObjectDescription.HasCapability("IToolPipette"),
                Group = 1
            };

			// Used to show the module's location when the screen is created and to hide it when
			// the screen is deactivated.
			this._identifiableObjectHelper = new IdentifiableObjectHelper();

		}

        #endregion

        #region properties

        public IUserAction SaveTeachPointUserAction { get; private set; }

		public IUserAction CheckTeachPosition { get; private set; }

	    public IUserAction RetractNeedleGuide { get; private set; }

	    /// <summary>
	    /// Gets or sets the selected teach point.
	    /// </summary>
	    public TeachPoints SelectedTeachPoint
		{
			get
			{
				return this.selectedTeachPoint;
			}

			set
			{
				this.selectedTeachPoint = value;
			}
	    }

		public IMachineObjectData TeachModule
		{
			get
			{
				return this.teachModule;
			}
		}

		#endregion

		#region overridden properties

		public override string TitleDescription
		{
			get
			{
				// The module name is formatted with the culture captured at construction, then the
				// robot arm suffix is appended.
				return string.Format(this.culture, TerminalResources.TitleDescription_TeachModule, this.teachModule.Name) +
					   this.RobotArmSuffix;
			}
		}

		public override IEnumerable<IUserAction> UserActions
		{
			get
			{
				return this.userActions;
			}
		}

		public override Image TeachingImage
		{
			get
			{
				return this.teachingImage;
			}

			set
			{
				// Property change is raised only when the image reference differs, so setting the
				// same image again does not notify.
				if (this.teachingImage != value)
				{
					this.teachingImage = value;
					this.OnPropertyChanged(TeachingImageChanged);
				}
			}
		}

		public override string StatusText
		{
			get
			{
				return TerminalResources.StatusText_TeachModules;
			}
		}

		public override RobotPart TeachingPart
		{
			get
			{
				return RobotPart.Tool;
			}
		}

		#endregion

		#region internal read-only properties

		internal bool CheckSucceeded
		{
			get
			{
				return this.checkSucceeded;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the module has been taught.
		/// </summary>
		internal bool ModuleIsTaught
		{
			get
			{
				// Points of both heads are joined, and the module counts as taught if any point
				// differs from a zero vector built in that point's own unit. For example, a module
				// whose left and right head points are all zero reports false, which keeps the
				// Check action disabled.
				return (this.teachModule.GetTeachPoints(RobotResources.LeftHead).Concat(
					this.teachModule.GetTeachPoints(RobotResources.RightHead)))
					.Any(tp => tp != new Vector(Vector.Zero, tp.Unit));
			}
		}

        public bool NeedleGuideRetracted
	    {
	        get
	        {
	            return this.needleGuideRetracted;
	        }

            private set
            {
                // Notification uses the CanBeEditedChanged key, and it fires only when the value
                // really changes.
                if (value != this.needleGuideRetracted)
                {
                    this.needleGuideRetracted = value;
                    this.OnPropertyChanged(CanBeEditedChanged);
                }
            }
	    }

        #endregion

        #region non-public properties

        /// <summary>
        /// Gets a value indicating whether this instance is three-point teachable.
        /// </summary>
        private bool IsThreePointTeachable
		{
			get
			{
				// Accessing this first time runs setupTeachMode, which can throw for an
				// unsupported point count.
				if (!this.isThreePointTeachable.HasValue)
				{
					this.setupTeachMode();
				}

				// ReSharper disable once PossibleInvalidOperationException
				return this.isThreePointTeachable.Value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is only two-point teachable.
		/// </summary>
		private bool IsTwoPointTeachable
		{
			get
			{
				if (!this.isTwoPointTeachable.HasValue)
				{
					this.setupTeachMode();
				}

				// ReSharper disable once PossibleInvalidOperationException
				return this.isTwoPointTeachable.Value;
			}
		}

		#endregion

		#region methods

		/// <summary>
		/// Derives the teach mode from how many teach points the workflow holds for this module: 1
		/// gives single-point, 2 gives two-point and 3 gives three-point mode. Any other count,
		/// including zero, throws PalInvalidOperationException with an empty message.
		/// </summary>
		private void setupTeachMode()
		{
			var workflow = this.Workflow as TeachModulesWorkflow;
			switch (workflow.GetTeachPoints(this.teachModule).Count())
			{
				case 1:
					this.isTwoPointTeachable = false;
					this.isThreePointTeachable = false;
					break;
				case 2:
					this.isTwoPointTeachable = true;
					this.isThreePointTeachable = false;
					break;
				case 3:
					this.isTwoPointTeachable = false;
					this.isThreePointTeachable = true;
					break;
				default:
					throw new PalInvalidOperationException(string.Empty);
			}
		}

		public void SetTeachingImage()
		{
			var controller = this.Controller;
			if (controller != null)
			{
				// The image depends on both the module and the selected point index, so it must be
				// refreshed whenever SelectedTeachPoint changes; without a controller the old
				// image stays.
				this.TeachingImage = controller.ImageLocator.GetMachineobjectImage(this.teachModule, (int)this.SelectedTeachPoint);
			}
		}

		/// <summary>
		/// Returns true only after the point has been stored and recorded as last saved. It returns
		/// false when there is no controller, when an axis limit fails, or after a PalException,
		/// and the latter two show an error dialog first.
		/// </summary>
		public bool SaveChangedTeachPoint()
		{
			var terminalController = this.Controller;
			if (terminalController != null)
			{
				try
				{
					// TeachPoint is converted into an SI-unit vector so the axis limits and the
					// stored value use one unit.
					var position = new Vector(this.TeachPoint, TeachPointUnit.SIUnit);

					// The axes are checked in the order X, Y, Z, and the first failure stops the
					// save before any dictionary or assistant is touched.
					if (!this.CheckAxisLimit(position.QuantityX, RobotAxis.X) ||
					!this.CheckAxisLimit(position.QuantityY, RobotAxis.Y) ||
					!this.CheckAxisLimit(position.QuantityZ, RobotAxis.Z))
					{
						ScreenHelper.ShowErrorDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageAxisLimitExceeded));
						return false;
					}


					var workflow = this.Workflow as TeachModulesWorkflow;

				    // In three-point mode the point is added to or overwrites the workflow's entry
				    // for the selected point. The first point is sent alone only for a module
				    // without a parent, the second is only kept, and the third sends all collected
				    // values. For example, teaching points one, two and three in turn hands all
				    // three to the assistant at the third save.
				    if (this.IsThreePointTeachable)
				    {
					    if (!workflow.GetTeachPoints(this.teachModule).ContainsKey(this.SelectedTeachPoint))
					    {
                            workflow.GetTeachPoints(this.teachModule).Add(this.SelectedTeachPoint, position);
					    }
					    else
					    {
						    workflow.GetTeachPoints(this.teachModule)[this.SelectedTeachPoint] = position;
					    }

				        switch (this.SelectedTeachPoint)
				        {
                            case TeachPoints.FirstTeachPoint:
                                //takes effect only if this module is directly mounted to the mounting plate
                                if (this.teachModule.Parent == null)
                                {
                                    this.workflowAssistant.SaveTeachPoints(this.teachModule, new[] { position }, terminalController);
                                }
                                break;                            
                            case TeachPoints.SecondTeachPoint:
                                break;
                            case TeachPoints.ThirdTeachPoint:
                                this.workflowAssistant.SaveTeachPoints(this.teachModule, workflow.GetTeachPoints(this.teachModule).Values, terminalController);
					            break;
				        }
				    }
				    else if (this.IsTwoPointTeachable)
				    {
					    if (!workflow.GetTeachPoints(this.TeachModule).ContainsKey(this.SelectedTeachPoint))
					    {
                            workflow.GetTeachPoints(this.TeachModule).Add(this.SelectedTeachPoint, position);
					    }
					    else
					    {
                            workflow.GetTeachPoints(this.TeachModule)[this.SelectedTeachPoint] = position;
					    }

				        switch (this.SelectedTeachPoint)
				        {
                            case TeachPoints.FirstTeachPoint:
                                break;
                            case TeachPoints.SecondTeachPoint:
                                this.workflowAssistant.SaveTeachPoints(this.teachModule, workflow.GetTeachPoints(this.TeachModule).Values, terminalController);
				                break;
				        }
				    }
				    else
				    {
					    this.workflowAssistant.SaveTeachPoints(this.teachModule, new[] { position }, terminalController);
				    }

					// Recording the last saved object and point index tells later check and teach
					// steps which position the arm has to leave first.
					this.ActualTeachPoint = this.TeachPoint;
					this.Workflow.LastSavedOrCheckedMachineObject = this.teachModule;
					this.Workflow.LastSavedOrCheckedTeachPoint = (int)this.SelectedTeachPoint;
					return true;
				}
				catch (PalException ex)
				{
					logger.ErrorException("Internal Error during saving new teaching point(s).", ex);
					// A localized PalException supplies its own key and arguments; any other one
					// falls back to the generic save-failed message.
					string errorMessage = ex.IsLocalized()
											  ? ModelTranslations.FormatMessage(
												  ex.LocalizationKey,
												  ex.LocalizationArguments)
											  : ModelTranslations.FormatMessage(MessagesKeys.MessageSaveFailed);
					ScreenHelper.ShowErrorDialog(
						terminalController.TerminalShell,
						terminalController.DefaultDialogTitle,
						errorMessage);
				}
			}

			return false;
		}

		/// <summary>
		/// Performs the necessary actions required to move to the next page.
		/// </summary>
		public override void ExecuteNextPage()
		{
			var terminalController = this.Controller;
			if (terminalController != null)
			{
				try
				{
				    bool selected;
				    if (this.IsThreePointTeachable)
				    {
                        selected = this.SelectedTeachPoint == TeachPoints.ThirdTeachPoint;
				    }
                    else if (this.IsTwoPointTeachable)
				    {
                        selected = this.SelectedTeachPoint == TeachPoints.SecondTeachPoint;
				    }
                    else
				    {
                        selected = true;
				    }

                    Task<IActivityResultData> leaveTeachTask =
						this.workflowAssistant.CreateLeaveTeachPositionTask(
							this.teachModule.GetReference(),
							(int)this.SelectedTeachPoint,
							this.SelectedTeachPoint != TeachPoints.FirstTeachPoint,
							false,
                            selected);

					// On success the needle guide is no longer considered retracted, and
					// OnTerminate moves on to the next screen.
					leaveTeachTask.ContinueWith(
						"continuation leaveTeachPosition",
						new Continuation
						{
							OnSucceed = task => { this.NeedleGuideRetracted = false; },
                            OnTerminate = task => terminalController.ActivateNextScreen(),
						},
						TaskScheduler.FromCurrentSynchronizationContext());

					// If the robot resource cannot be acquired the task is never started, so its
					// continuation never runs and the next screen is activated directly instead.
					if (this.AcquireResource(this.RobotArmModel))
                    {
                        leaveTeachTask.Start(GetAppropriateExecutor(RobotArmModel));
                    }
                    else
                    {
                        terminalController.ActivateNextScreen();
                    }

					this.OnActionsChanged(ScreenEventArgs.Empty);
				}
				catch (PalException ex)
				{
					logger.ErrorException("An internal error occured: ", ex);
					terminalController.ActivateNextScreen();
				}
			}
		}

		/// <summary>
		/// If arm teaching is active, the position timer is stopped and teaching mode is left
		/// first; if leaving fails nothing is checked. When a position was saved or checked before,
		/// the arm leaves that position before the check, otherwise it checks directly.
		/// </summary>
		private void ExecuteCheckTeachPosition()
		{
			if (this.Controller != null)
            {
				if (this.TeachState == TeachingState.InRobotArmTeaching)
                {
					this.StopPositionTimer();
					if (!this.LeaveTeachingMode(this.RobotArmModel.GetRobotArm().GetReference()))
                    {
						return;
                    }

					this.teachState = TeachingState.Finished;
				}

                if (this.Workflow.LastSavedOrCheckedMachineObject != null)
                {
					this.LeaveTeachPositionAndCheckAsync();
                }
                else
                {
					this.CheckTeachPositionAsync();
				}
			}
		}

        private void ExecuteRetractNeedleGuideAsync()
        {
            if (this.Controller != null)
            {
                // Retracts at the current module; the retract action's rules already require a
                // finished teaching and a last saved or checked object.
                Task<IActivityResultData> retractTask =
                    this.workflowAssistant.CreateRetractNeedleGuideTask(this.teachModule.GetReference());

                // Refusal and failure share one handler that shows an error only when no
                // cancellation was requested.
                Action<Task> onRefuseOrFail = task =>
                {
                    // do not show error message if the user sets need to be stopped through pressing the cancel button
                    if (!this.CancellationToken.IsCancellationRequested)
                    {
                        // internal error (RobotController refused or busy etc)
                        this.ShowErrorMessage(MessagesKeys.RetractNeedleGuide_RefusedOrFailed);
                    }
                };

                retractTask.ContinueWith(
                    "continuation retractNeedleGuide",
                    new Continuation
                    {
                        OnRefuse = onRefuseOrFail,
                        OnFail = onRefuseOrFail,
                        OnSucceed = task => { this.NeedleGuideRetracted = true; }
                    },
                    TaskScheduler.FromCurrentSynchronizationContext());

                if (this.AcquireResource(this.RobotArmModel))
                {
                    retractTask.Start(GetAppropriateExecutor(RobotArmModel));
                }
                else
                {
                    // Without the robot resource only an error is logged; the user gets no dialog
                    // and the flag stays unchanged.
                    logger.Error("Acquiring robot-resource failed!");
                }
            }
        }

		/// <summary>
		/// Only three-point modules are reloaded: the machine object is read again with MemoryRead
		/// and replaces teachModule. On PalException the old object is kept and the failure is
		/// logged only at debug level.
		/// </summary>
		private void UpdateModuleProxy()
		{
			var terminalController = this.Controller;
			if (terminalController != null)
			{
				if (!this.IsThreePointTeachable)
				{
					return;
				}

				try
				{
					this.teachModule = terminalController.MachineServices.DataService.GetMachineObject(
						this.teachModule.GetReference(),
						ParameterFragment.MemoryRead);
				}
				catch (PalException)
				{
					logger.Debug(
						"update of teach point of machine object {0} failed",
						this.teachModule.Name);
				}
			}
		}

		/// <summary>
		/// Editing is switched off before the workflow is cleaned up and closed, so no edit can
		/// start during the asynchronous close.
		/// </summary>
		private void CancelWorkflow()
		{
			this.CanBeEdited = false;
			this.CleanupAndCloseWorkflowAsync(true);
		}

		/// <summary>
		/// Builds a check task for the selected teach point and wires its outcomes on the UI
		/// thread. If the robot is busy, an info dialog shows and the home screen is activated,
		/// while a PalException while building aborts the workflow.
		/// </summary>
		private void CheckTeachPositionAsync()
		{
			var terminalController = this.Controller;
			if (terminalController != null)
			{
				try
				{
					TaskScheduler mainTask = TaskScheduler.FromCurrentSynchronizationContext();

					Task<IActivityResultData> checkTask =
						this.workflowAssistant.CreateCheckTeachPositionTask(
							this.TeachModule.GetReference(),
							(int)this.SelectedTeachPoint,
							true);

					checkTask.ContinueWith(
						new Continuation<IActivityResultData>
						{
							OnRefuse =
								task =>
								{
									// do not show error message if the user sets need to be stopped through pressing the cancel button
									if (!this.CancellationToken.IsCancellationRequested)
									{
										this.ShowErrorMessage(MessagesKeys.MessageCommonCheckPositionFailure);
									}
								},
							OnFail =
								task =>
								{
									// The success flag is cleared before the cancellation test, so
									// a cancelled failure still leaves it false.
									this.checkSucceeded = false;

									// do not show error message if the user sets need to be stopped through pressing the cancel button
									if (!this.CancellationToken.IsCancellationRequested)
									{
										string localizedRuntimeError = task.GetLocalizedRuntimeError();
										if (localizedRuntimeError != null)
										{
											// error raised by AxisLimitSupervisor
											ScreenHelper.ShowErrorDialog(
												terminalController.TerminalShell,
												terminalController.DefaultDialogTitle,
												localizedRuntimeError);
										}
										else
										{
											// internal error (RobotController refused or busy etc)
											this.ShowErrorMessage(MessagesKeys.MessageCommonCheckPositionFailure);
										}
									}
								},
							OnSucceed =
								task =>
								{
									// A success that arrives after cancellation changes nothing,
									// and the OnTerminate handler then cancels the workflow.
									if (this.CancellationToken.IsCancellationRequested)
									{
										return;
									}

									this.checkSucceeded = true;
									this.NeedleGuideRetracted = false;
									this.UpdateCurrentPosition();
									this.InfoText = TerminalResources.InfoText_TeachModule2;
									this.CanBeEdited = true;
									// The proxy is refreshed before ActualTeachPoint is synced, so
									// a three-point module works with the stored data from here
									// on.
									this.UpdateModuleProxy();
									this.ActualTeachPoint = this.TeachPoint;
								},
							OnTerminate =
								task =>
								{
									if (this.CancellationToken.IsCancellationRequested)
									{
										this.CancelWorkflow();
										return;
									}

									// OnTerminate does not look at checkSucceeded, so the module
									// and point are recorded as last checked whenever it runs
									// without cancellation, and the next-screen action becomes the
									// default.
									this.Workflow.LastSavedOrCheckedMachineObject = this.teachModule;
									this.Workflow.LastSavedOrCheckedTeachPoint = (int)this.SelectedTeachPoint;
									this.UpdateCurrentPosition();
									this.DefaultUserAction = this.ActivateNextScreenUserAction;
									this.OnActionsChanged(ScreenEventArgs.Empty);
								}
						},
						mainTask);

					if (this.AcquireResource(this.RobotArmModel))
					{
						checkTask.Start(GetAppropriateExecutor(RobotArmModel));
					}
					else
					{
						ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
						terminalController.ActivateHomeScreen();
					}
				}
				catch (PalException ex)
				{
					logger.ErrorException("An internal error occured: ", ex);
					terminalController.AbortWorkflow();
				}
			}
		}

		/// <summary>
		/// Leaves the last saved or checked position and then, in OnTerminate, starts the check, so
		/// the check always follows the leave. The last flag is true for every mode except
		/// three-point.
		/// </summary>
		private void LeaveTeachPositionAndCheckAsync()
		{
			var terminalController = this.Controller;
			if (terminalController != null)
			{
				try
				{
					TaskScheduler mainTask = TaskScheduler.FromCurrentSynchronizationContext();

                    // If nothing was recorded yet, the current module is used as the object to
                    // leave from.
                    IMachineObjectData machineObject = this.Workflow.LastSavedOrCheckedMachineObject ?? this.TeachModule;
					Task<IActivityResultData> leaveTask =
						this.workflowAssistant.CreateLeaveTeachPositionTask(
							machineObject.GetReference(),
							this.Workflow.LastSavedOrCheckedTeachPoint,
							this.Workflow.LastSavedOrCheckedTeachPoint > 0,
							false,
						    !this.IsThreePointTeachable);

					leaveTask.ContinueWith(
						new Continuation
						{
							OnTerminate = task => this.CheckTeachPositionAsync()
						},
						mainTask);

					if (this.AcquireResource(this.RobotArmModel))
					{
						leaveTask.Start(GetAppropriateExecutor(RobotArmModel));
					}
					else
					{
						ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
						terminalController.ActivateHomeScreen();
					}

					this.OnActionsChanged(ScreenEventArgs.Empty);
				}
				catch (PalException ex)
				{
					logger.ErrorException("An internal error occured: ", ex);
					terminalController.ActivateHomeScreen();
				}
			}
		}

		/// <summary>
		/// Homes the palDrive aggregate against the respective mechanical stop.
		/// </summary>
		private void HomePalDriveAsync()
		{
			var terminalController = this.Controller;
			if (terminalController != null)
			{
				try
				{
					Task<IActivityResultData> homeTask;
					TaskScheduler mainTask = TaskScheduler.FromCurrentSynchronizationContext();

					// Any module without an agitator view gets the mixer home task, which
					// HandleScreenActivated only reaches for a mixer.
					if (this.agitator != null)
					{
						homeTask = this.workflowAssistant.CreateHomeAgitatorTask();
					}
					else
					{
						homeTask = this.workflowAssistant.CreateHomeMixerTask();
					}

					homeTask.ContinueWith(
						new Continuation<IActivityResultData>
						{
							OnFail =
								task =>
								{
									// do not show error message if the user sets need to be stopped through pressing the cancel button
									if (this.CancellationToken.IsCancellationRequested)
									{
										return;
									}

									string localizedRuntimeError = task.GetLocalizedRuntimeError();
									if (localizedRuntimeError != null)
									{
										ScreenHelper.ShowErrorDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, localizedRuntimeError);
									}
									else
									{
										// Without a localized runtime error, the task exception
										// message is passed into the generic failure text.
										this.ShowErrorMessage(MessagesKeys.MessageExecuteTaskFailedInfo, task.Exception.Message);
									}
								},
							OnTerminate =
								task =>
								{
									if (this.CancellationToken.IsCancellationRequested)
									{
										// A cancellation during homing closes the workflow instead
										// of going on to the tool check.
										this.CleanupAndCloseWorkflowAsync(true);
										return;
									}

									// After homing, the tool position check runs whatever the
									// outcome, unless a cancellation was requested.
									this.CheckToolPosition();
								}
						},
						mainTask);

					if (this.AcquireResource(this.RobotArmModel))
					{
						homeTask.Start(GetAppropriateExecutor(RobotArmModel));
					}
					else
					{
						ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
						terminalController.ActivateHomeScreen();
					}
				}
				catch (PalException ex)
				{
					// If the home task cannot even be built, this is logged as info and the tool
					// check still runs, so a homing problem does not block teaching.
					logger.Info("Could not run HomeAgitator respectively HomeMixer. Exception: " + ex.Message);
					this.CheckToolPosition();
				}
			}
		}

		#endregion

		#region screen event handlers

		/// <summary>
		/// Screen Event handler for <see cref="TerminalScreenModelBase.ScreenShown"/>.
		/// </summary>
		protected override void HandleScreenShown(object sender, EventArgs e)
		{
			/* overriden to suppress the default initial requirement to reposition the
			 * robot arm warning, as we do home a palDrive or do check the position
			 * of the module that cares for the tool correctness in HandleScreenActivated.
			 */
		}

		/// <summary>
		/// Screen Event handler for <see cref="TerminalScreenModelBase.ScreenActivated"/>.
		/// </summary>
		/// <param name="sender">
		/// The sender.
		/// </param>
		/// <param name="e">
		/// The <see cref="EventArgs"/> instance containing the event data.
		/// </param>
		protected override void HandleScreenActivated(object sender, EventArgs e)
		{
			// Homing or the tool check runs only at the start of teaching; editing stays off until
			// that flow has run.
			if (this.TeachState == TeachingState.StartTeaching)
			{
				this.CanBeEdited = false;
				if (this.agitator != null || this.mixer != null)
				{
					// "home" before checking
					this.HomePalDriveAsync();
				}
				else
				{
					// chuck that doesn't need homing - let's see if the tool we are to use is correctly positioned
					this.CheckToolPosition();
				}
			}

			base.HandleScreenActivated(sender, e);
		}

		/// <summary>
		/// Screen Event handler for <see cref="TerminalScreenModelBase.ScreenDeactivated"/>.
		/// </summary>
		/// <param name="sender">
		/// The sender.
		/// </param>
		/// <param name="e">
		/// The <see cref="EventArgs"/> instance containing the event data.
		/// </param>
		protected override void HandleScreenDeactivated(object sender, EventArgs e)
		{
			base.HandleScreenDeactivated(sender, e);

			// Resetting the state makes the next activation run homing or the tool check again.
			this.teachState = TeachingState.StartTeaching;

			this._identifiableObjectHelper.HideLocation(this.teachModule);
		}

		/// <summary>
		/// Screen Event handler for <see cref="TerminalScreenModelBase.ScreenCreated"/>.
		/// </summary>
		protected override void HandleScreenCreated(object sender, EventArgs e)
		{
			base.HandleScreenCreated(sender, e);

			var terminalController = this.Controller;
			if (terminalController != null)
			{
				// The check and retract actions come first, then the base class's actions; the
				// list is rebuilt on each creation.
				this.userActions.Clear();
			    this.userActions.Add(this.CheckTeachPosition);
                this.userActions.Add(this.RetractNeedleGuide);
				this.userActions.AddRange(this.CreateUserActions());

				this.InfoText = TerminalResources.InfoText_TeachModule;
				this.SetTeachingImage();

				// The proxy is refreshed before the teach point is read, so a three-point module
				// starts from its stored points.
				this.UpdateModuleProxy();

				// The head is chosen by arm side, and SelectedTeachPoint cast to int indexes that
				// head's points; fewer points than the index throws IndexOutOfRangeException.
				this.TeachPoint = this.teachModule.GetTeachPoints(
					this.robotArmModel.IsLeftArm ? RobotResources.LeftHead : RobotResources.RightHead).ToArray()[(int)this.SelectedTeachPoint];

				// The assistant is built here, after the teach point read, so any task method
				// called before screen creation would have no assistant.
				this.workflowAssistant = new TeachModuleAssistant(
					terminalController.MachineServices.DataService,
					this.RobotArmModel);

				// Actual and restore points start equal to the loaded point, so an unchanged edit
				// saves nothing.
				this.ActualTeachPoint = this.TeachPoint;
				this.RestoreTeachPoint = this.TeachPoint;

				this._identifiableObjectHelper.Initialize(this.Controller);
				this._identifiableObjectHelper.ShowLocation(this.teachModule);
			}
		}

		#endregion

		#region methods of TeachScreenModelBase

		/// <summary>
		/// Releases the robot-arm and starts editing the position... NOT teaching the position!
		/// </summary>
		public override void StartEditingPosition()
		{
			// Puts the screen into fine editing: termination is no longer awaited, the current
			// point is kept for undo, and setup mode is requested. A failure to enter setup mode
			// is only logged, so the state is fine teaching either way.
			var terminalController = this.Controller;
			if (terminalController != null)
			{
				// Release the robot-arm for manual operation
				this.WaitForTermination = false;
				this.teachState = TeachingState.InFineTeaching;
				this.RestoreTeachPoint = this.TeachPoint;
				this.OnActionsChanged(ScreenEventArgs.Empty);

				// enter setup so the robot-arm can be moved without restrictions
				try
				{
					terminalController.MachineServices.ControlService.EnterOperationSetupMode(terminalController.ClientId);
				}
				catch (PalException ex)
				{
					logger.Error(this.Culture, "Could not enter operation mode to edit teach point: " + ex.Message);
				}
			}
		}

		/// <summary>
		/// Updates the current position, saves it if requested and gives the robot-arm back to activity execution.
		/// </summary>
		/// <param name="save">
		/// The if set to true, its newly-changed teach point is saved.
		/// </param>
		public override void EndEditingPosition(bool save)
		{
			var terminalController = this.Controller;
			if (terminalController != null)
			{
				// Termination is awaited again before any move or save runs.
				this.WaitForTermination = true;
				if (save)
				{
					// If the arm's tool position has drifted beyond epsilon from TeachPoint, that
					// position is taken and the arm is moved. A save then happens only if
					// TeachPoint now differs from the point kept at StartEditingPosition. For
					// example, a jog that ends back within epsilon and an unchanged TeachPoint
					// saves nothing.
					var cp = this.GetCurrentPosition(RobotPart.Tool);
					if (!cp.EpsilonEquals(this.TeachPoint))
					{
						this.TeachPoint = cp;
						this.MoveRobotArm();
					}
					if (!this.TeachPoint.Equals(this.RestoreTeachPoint))
					{
						// The boolean result is not checked here; only a requested cancellation
						// stops the rest.
						this.SaveChangedTeachPoint();
						if (this.CancellationToken.IsCancellationRequested)
						{
							this.CancelWorkflow();
							return;
						}

						this.RestoreTeachPoint = this.TeachPoint;
					}
				}
				else
				{

					// change back to the previous values
					this.TeachPoint = this.RestoreTeachPoint;
				}

				// give back the robot-arm
				try
				{
					// Activity execution mode is requested on both paths; a failure is only logged
					// and the state still becomes finished.
					terminalController.MachineServices.ControlService.EnterActivityExecutionMode(terminalController.ClientId);
				}
				catch (PalException ex)
				{
					logger.Error(
						this.Culture,
						"Could not start activity mode after finishing edit teach point: " + ex.Message);
				}

				this.teachState = TeachingState.Finished;
				this.OnActionsChanged(ScreenEventArgs.Empty);
				this.OnPropertyChanged(TeachPointChanged);
			}
		}

		/// <summary>
		/// Leaves a retracted needle guide position if needed, starts robot-arm-mode, updates the UI and starts the position timer.
		/// </summary>
		public override void StartTeachingByRobotArm()
		{
			var terminalController = this.Controller;
			if (terminalController != null)
			{
				// With a retracted needle guide, the arm first leaves the last saved or checked
				// position asynchronously. Only OnSucceed is set, so on any other outcome teaching
				// mode is not entered and the state stays as it was.
				if (this.needleGuideRetracted)
				{
					TaskScheduler mainTask = TaskScheduler.FromCurrentSynchronizationContext();

				    IMachineObjectData machineObject = this.Workflow.LastSavedOrCheckedMachineObject ?? this.TeachModule;
					Task<IActivityResultData> leaveTask =
						this.workflowAssistant.CreateLeaveTeachPositionTask(
							machineObject.GetReference(),
							this.Workflow.LastSavedOrCheckedTeachPoint,
							this.Workflow.LastSavedOrCheckedTeachPoint > 0,
							false,
						    !this.IsThreePointTeachable);

					leaveTask.ContinueWith(
						new Continuation
						{
							OnSucceed = task =>
							{
								this.NeedleGuideRetracted = false;

                                // Same steps as the direct path below, run after the leave
                                // succeeded: enter axis teaching mode or cancel the workflow if
                                // the robot is busy.
                                if (!this.EnterTeachingMode(TeachingMode.Axes, this.RobotArmModel.GetRobotArm().GetReference()))
                                {
                                    ScreenHelper.ShowWarningDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
                                    this.CancelWorkflow();
                                    return;
                                }

                                this.CanBeEdited = false;
                                this.InfoText = TerminalResources.InfoText_TeachModule;
                                this.DefaultUserAction = this.SaveTeachPointUserAction;

                                this.StartPositionTimer();
                                this.teachState = TeachingState.InRobotArmTeaching;
                                this.OnActionsChanged(ScreenEventArgs.Empty);
							}
						},
						mainTask);

					if (this.AcquireResource(this.RobotArmModel))
					{
						leaveTask.Start(GetAppropriateExecutor(RobotArmModel));
					}
					else
					{
						ScreenHelper.ShowInfoDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
						terminalController.ActivateHomeScreen();
					}

					// The direct path must not run as well, because the arm is still at the
					// retracted position.
					return;
				}

                // If axis teaching mode cannot be entered, the robot is treated as busy and the
                // workflow is cancelled.
                if (!this.EnterTeachingMode(TeachingMode.Axes, this.RobotArmModel.GetRobotArm().GetReference()))
                {
                    ScreenHelper.ShowWarningDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
					this.CancelWorkflow();
					return;
				}

                this.CanBeEdited = false;
                this.InfoText = TerminalResources.InfoText_TeachModule;
                this.DefaultUserAction = this.SaveTeachPointUserAction;

                // The timer is started before the state changes to InRobotArmTeaching, and that
                // state is what makes the Save action executable.
                this.StartPositionTimer();

                this.teachState = TeachingState.InRobotArmTeaching;
                this.OnActionsChanged(ScreenEventArgs.Empty);
            }
		}

		/// <summary>
		/// Stops the position timer, saves the edited coordinates and leaves the robot-arm-mode.
		/// </summary>
		/// <param name="save">
		/// The if set to true, its newly-changed teach point is saved.
		/// </param>
		public override void StopTeachingByRobotArm(bool save)
		{
			var terminalController = this.Controller;
			if (terminalController != null)
			{
				// The timer is stopped and teaching mode left before the current position is read,
				// so the saved point is the arm's final position.
				this.StopPositionTimer();
				this.LeaveTeachingMode(this.RobotArmModel.GetRobotArm().GetReference());
				this.UpdateCurrentPosition();

				if (save)
				{
					// A failed save without cancellation re-enters teaching mode and restarts the
					// timer, so the user can correct the point. teachState stays
					// InRobotArmTeaching in that case.
					if (!this.SaveChangedTeachPoint())
					{
						if (this.CancellationToken.IsCancellationRequested)
						{
							this.CancelWorkflow();
							return;
						}

                        if (!this.EnterTeachingMode(TeachingMode.Axes, this.RobotArmModel.GetRobotArm().GetReference()))
                        {
                            ScreenHelper.ShowWarningDialog(terminalController.TerminalShell, terminalController.DefaultDialogTitle, ModelTranslations.FormatMessage(MessagesKeys.MessageRobotBusy));
							this.CancelWorkflow();
							return;
						}

						this.StartPositionTimer();

						return;
					}

					// Only a successful save makes the point the new undo value and allows
					// editing.
					this.RestoreTeachPoint = this.TeachPoint;
					this.CanBeEdited = true;
				}
				else
				{
					// change back to the previous values
					this.TeachPoint = this.RestoreTeachPoint;
				}

				// Both the saved and the discarded paths end with the next-screen action as
				// default and the state set to finished.
				this.DefaultUserAction = this.ActivateNextScreenUserAction;
				this.teachState = TeachingState.Finished;
				this.InfoText = TerminalResources.InfoText_TeachModule2;
			}
		}

		#endregion
	}
}
