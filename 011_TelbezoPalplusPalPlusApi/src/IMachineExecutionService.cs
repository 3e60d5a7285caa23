namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using System.Collections.Generic;

   using Base;
   using Base.Mathematics;
   using Base.Units;

   /// <summary>
   /// Interface of the machine operation service.
   /// This interface provides methods to change the position of the machine
   /// and to execute activities.
   /// </summary>
   public interface IMachineExecutionService : IIdleDriftService, IService
   {
      /// <summary>
      /// Gets a value indicating whether the data base services is opened in read only modus or not.
      /// </summary>
      bool IsReadOnly { get; }

      /// <summary>
      /// Moves to position.
      /// </summary>
      /// <param name="clientId">The client identifier</param>
      /// <param name="reference">The object to set.</param>
      /// <param name="robotAxis">The robot axis.</param>
      /// <param name="robotPart">The robot part.</param>
      /// <param name="position">The position.</param>
      /// <param name="waitForTermination">if set to true, waitForTremination.</param>
      /// <remarks>Exceptions/ErrorCodes may be raised:
      /// ObjectTypeNotSupported :  type does not support commands, e.g. simple devices
      /// </remarks>
      void MoveToPosition(Guid clientId, MachineObjectReference reference, RobotAxis robotAxis, RobotPart robotPart, Quantity position, bool waitForTermination);

      /// <summary>
      /// Moves to position with a synchronized gear
      /// </summary>
      /// <param name="clientId">Client identifier</param>
      /// <param name="reference">Object to invoke the move command at</param>
      /// <param name="firstAxis">The first axis</param>
      /// <param name="secondAxis">The second axis</param>
      /// <param name="robotPart">The robot part</param>
      /// <param name="position">The position</param>
      void MoveToPositionSynchronized(Guid clientId, MachineObjectReference reference, RobotAxis firstAxis, RobotAxis secondAxis, RobotPart robotPart, Quantity position);

      /// <summary>
      /// Gets the position of an axis of a part of an specific object
      /// </summary>
      /// <param name="reference">the reference of the object</param>
      /// <param name="robotAxis">the robot axis</param>
      /// <param name="robotPart">the robot part</param>
      Quantity GetPosition(MachineObjectReference reference, RobotAxis robotAxis, RobotPart robotPart);

      /// <summary>
      /// Moves the tool to position.
      /// </summary>
      /// <param name="clientId">The client identifier</param>
      /// <param name="reference">The machine object reference to the object, which does contain the position, like a tool or a stack drawer</param>
      /// <param name="position">The position.</param>
      /// <remarks>Exceptions/ErrorCodes may be raised:
      /// ObjectTypeNotSupported : type does not support commands, e.g. simple devices
      /// </remarks>
      void MoveToolToPosition(Guid clientId, MachineObjectReference reference, Vector position);

      /// <summary>
      /// Moves the robot arm's head to the given position.
      /// </summary>
      /// <param name="clientId">The client identifer</param>
      /// <param name="reference">The machine object reference to the robot arm</param>
      /// <param name="position">The position</param>
      void MoveHeadToPosition(Guid clientId, MachineObjectReference reference, Vector position);

      /// <summary>
      /// Gets the position of a tool.
      /// </summary>
      /// <param name="reference">The machine object reference to the tool.</param>
      /// <returns>The tool's position</returns>
      /// <remarks>Exceptions/ErrorCodes may be raised:
      /// ObjectTypeNotSupported :  type does not support commands, e.g. simple devices
      /// </remarks>
      Vector GetToolPosition(MachineObjectReference reference);

      /// <summary>
      /// Gets the position of a tool's tip.
      /// </summary>
      /// <param name="reference">The machine object reference to the tool.</param>
      /// <returns>The position of the tool's tip.</returns>
      /// <remarks>Exceptions/ErrorCodes may be raised:
      /// ObjectTypeNotSupported :  type does not support commands, e.g. simple devices
      /// </remarks>
      Vector GetToolTipPosition(MachineObjectReference reference);

      /// <summary>
      /// Gets the head position of a robot arm.
      /// </summary>
      /// <param name="reference">The machine object reference to the arm.</param>
      /// <returns>The head position</returns>
      Vector GetHeadPosition(MachineObjectReference reference);

      /// <summary>
      /// Resets all machine axes.
      /// </summary>
      void ResetAll(Guid clientId);

      /// <summary>
      /// Pause a previous started Activity execution.
      /// </summary>
      /// <remarks>
      /// Attention: support activity level pausing for specific components 
      /// - Arm, Scara supported
      /// - Syringe supported
      /// - Incubator supported. if Incubator not in the path to target is not in the path, the incubator can still be approached
      /// - Vortexer supported.
      /// Else an exception is thrown.
      /// </remarks>
      [Obsolete("This feature is not required anymore")]
      void PauseActivityExecution(Guid clientId);

      /// <summary>
      /// Resume a previous paused Activity execution.
      /// </summary>
      [Obsolete("This feature is not required anymore")]
      void ResumeActivityExecution(Guid clientId);

      /// <summary>
      /// Aborts the activity session.
      /// </summary>
      void AbortActivity(Guid clientId);

      /// <summary>Aborts the activity session.</summary>
      void AbortActivitySession(Guid clientId, uint sessionId);

      ///<summary>
      /// Creates and begins a new activity session
      ///</summary>
      ///<remarks>
      /// New activity sessions get automatically destroyed in CloseClientSession(). 
      /// For allways correct sample handling activity sessions should not be closed but destroyed with DestroyActivitySession since activity sessions may contain dangling samples, which do belong to other sample scopes.
      /// Dangling samples will be assigned to arm1  scope since arm1 was the default robot arm in PP1.
      ///</remarks>
      uint CreateActivitySession(Guid clientId, string sessionName);

      ///<summary>
      /// Ends and closes a new activity session
      ///</summary>
      ///<param name="scopeId">The scopeId</param>
      ///<remarks>
      /// New activity sessions get automatically destroyed in CloseClientSession(). 
      /// For allways correct sample handling activity sessions should not be closed but destroyed with DestroyActivitySession since activity sessions may contain dangling samples, which do belong to other sample scopes.
      /// Dangling samples will be assigned to arm1  scope since arm1 was the default robot arm in PP1.
      ///</remarks>
      void CloseActivitySession(uint scopeId);

      /// <summary>Registers two sessions ids, that apply to DH both as one pair.</summary>
      /// <remarks>
      /// Service level assertion: This call requests that the given session ids apply to DH both as one pair,
      /// e.g. are copied among each other. Therfore sample locking is global.
      /// In case of device conflicts the association may not be possible. No association will be made in this case.
      /// In case of dangling samples within an activity execution, which do not belong to any sample scope, those samples will be put into the robot arm's scope.
      /// </remarks>
      void RegisterDhBothActivitySessions(uint sessionIdLeft, uint sessionIdRight);

      /// <summary>
      /// Creates and begins a new activity session
      /// </summary>
      /// <param name="clientId">The id of the client, which created the session</param>
      /// <param name="resource">The range of resources the activity session is allowed to execute activities on</param>
      IActivitySession BeginActivitySession(Guid clientId, RobotResources resource, string scopeName);


      /// <summary>
      /// Executes an activity. An return value indicates if the activity has been
      /// submitted successfully.
      /// The call fails in case that:
      /// - the resource is currently locked
      /// - the activity is not plausible
      /// </summary>
      /// <remarks>
      /// Only one activity allowed. Exceptions/ErrorCodes may be raised:
      /// CompositeMustContainOneActivity : Only one activity allowed
      /// ResourceNotAvailable : robot control resource already occupied by a different client
      /// PIPPettorTipsAreNotCorrectPlaced: tip rack attached seems to be not correctly aligned in XY direction at all for activities containing a PIP pettor
      /// PIPSinglePippPettorTipsAreNotCorrectPlaced: tip rack attached seems to be not correctly aligned in XY direction at all for activities containing a PIP pettor
      /// DHPippettorTipsAreNotCorrectPlaced: tip rack attached seems to be not correctly aligned in XY direction at all for activities containing a DH pettor
      /// DHSinglePippPettorTipsAreNotCorrectPlaced: tip rack attached seems to be not correctly aligned in XY direction at all for activities containing a DH pettor
      /// </remarks>
      [Obsolete("Run Activities within an ActivitySession instead.")]
      void ExecuteActivity(Guid clientId, IActivityData activityData);

      /// <summary>
      ///Gets the activities currently executed or queued up for execution on a given robot resource
      ///</summary>
      ///<param name="resource">The range of resources the service queries the currently running activities for</param>
      IEnumerable<IActivityData> GetRunningActivities(RobotResources resource);

      /// <summary>
      ///Starts an asynchronous batch execution of activities. Samples running in this execution context may not be part of execution paths for other clients at the moment. 
      ///</summary>
      ///<param name="resource">The resources which may be used for executing the activities</param>
      ///<param name="activities">batch activities in order of execution</param>
      ///<param name="sampleScopeId">The sampleScopeId of the currently selected sample scope context: e.g. the scopeId of the sample magazine associated with a robot arm. For a newly started batch without samples in process, the output sample restacking magazine should be used.</param>
      IAsyncResult BeginExecuteActivities(Guid clientId, RobotResources resource, IEnumerable<IActivityData> activities, uint sampleScopeId, AsyncCallback callback);

      /// <summary>
      /// Ends the asynchronous batch execution of activities.
      /// </summary>
      ///<returns>Returns the number of inactive samples at the end of the batch execution</returns>
      IEnumerable<IActivityResultData> EndExecuteActivities(IAsyncResult result, bool throwOnError);

      ///<summary>
      /// suspends or resumes a system features. E.g. wheel, knob and scanner. finger LEDs are always enabled.
      /// </summary>
      ///<param name="sessionId">the specific session for some features are the device itself e.g. refrigerator or heater. The session itself is important.</param>
      ///<remarks>
      /// This service level command as long as the command SuspendSystemFeature is not used by a specific PalPlus App.
      /// There is no it is not a rare situation that somebody forgets to call the resume feature in that case
      /// the specific SystemFeature process should be interrupted by a timeout, e.g. 5 minutes.
      /// </remarks>
      void SuspendSystemFeatures(uint sessionId, SystemFeature systemFeatures);

      /// <summary>
      /// suspends or resumes a system features. E.g. wheel, knob and scanner. finger LEDs are always enabled.
      /// </summary>
      ///<param name="sessionId">the specific session for some features are the device itself e.g. refrigerator or heater. The session itself is important.</param>
      void ResumeSystemFeatures(uint sessionId, SystemFeature systemFeatures);

      /// <summary>
      /// Performs a plausibility test on theactivity session
      /// </summary>
      void ExecutePlausibilityChecks();

      ///<summary>
      /// Save or updates an activity's simulation data
      ///</summary>
      void EmitActivityEvent(uint scopeId, ActivityEventData activityEvent);

      /// <summary>
      /// Returns the activity events stored through EmitActivityEvent for the given scope id.
      /// </summary>
      IEnumerable<ActivityEventData> GetActivityEvents(uint scopeId);
   }
}
