using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.PalPlusObjects.Spezialized;
using Telbezo.Palplus.Integration.Driver.Scheduled;

namespace Telbezo.Palplus.Integration.Driver.Direct
{
    /// <summary>
    /// Interface to the direct execution session of the Driver.
    /// Because not all methods of the driver need a reference to activity execution (noHW)
    /// all methods of the session are centralized in this class.
    /// 
    /// Create a session by calling CreateSession() on driver instance.
    /// </summary>
    public interface IDirectExecutionSession : IDisposable
    {
        // --- Session Objects
        /// <summary>
        /// Each session has a list of objects. The object set by the editor and returned in Execute-functions is the same as on the caller.
        /// This means that NOT referencable attributes have a var-param behavior and the curernt attribute value is synchonized to the original object.
        /// 
        /// Example: In case of a batch run you will got number of sessions each driving a batch sequence until batch is complete or aborted.
        /// All task instances will get the same object instances.
        /// 
        /// Using objects is like using "name-value-pairs".
        /// </summary>
        /// <param name="name">name of the attribute or object</param>
        /// <returns>the object instance if existing</returns>
        object this[string name] { get; set; }

        /// <summary>
        /// SessionName is separate from Name, which names the session resource. This contract does
        /// not say the two values match.
        /// </summary>
        string SessionName { get; }
        /// <summary>
        /// These are the names under which the string indexer holds objects. The indexer is
        /// documented only as returning an object if one exists for the name.
        /// </summary>
        IEnumerable<string> SessionObjectNames { get; }

        /// <summary>
        /// Read this before reusing a session across calls. The object is IDisposable, so it still
        /// has to be disposed after it is invalidated.
        /// </summary>
        bool IsInvalidated { get; }
        /// <summary>
        /// As with any .NET event, a handler added after the invalidation is not called for it.
        /// Check IsInvalidated right after subscribing.
        /// </summary>
        event EventHandler<DirectSessionEventArgs> OnSessionInvalidated;

        // --- Object factories

        /// <summary>
        /// Driver script activity factory. Creates the requested activity but with no params set.
        /// </summary>
        /// <param name="name">full name of the activity with category as prefix, e.g. "Driver.DoSomething"</param>
        /// <returns>activity if existing keep in mind, params are not set by default.
        /// </returns>
        IActivity CreateActivity(String name);

        /// <summary>
        /// Generic method variant. You must reference the driver-module assembly as project dependency in your solution.
        /// The referenced activity dll was created when you compile/publish your driver script.
        /// </summary>
        /// <typeparam name="TActivity">Driver-V2-Module activity class type</typeparam>
        /// <returns>activity instance</returns>
        TActivity CreateActivity<TActivity>() where TActivity : IActivity, new();

        // --- Actions
        /// <summary>
        /// Validates an activity instance. If the first parameter is not null the activity
        /// is invalid and can not be executed.
        /// </summary>
        /// <param name="activity">activity instance you want to validate</param>
        /// <param name="validationMessages">The result containing all messages produced by the validator</param>
        /// <returns>true if success. You can stil call execute if this method returns false. This will throw an exception</returns>
        bool Validate(IActivity activity, out IEnumerable<IActivityValidationMessage> validationMessages);


        /// <summary>
        /// see Validate(IActivity activity, out IEnumerable[IActivityValidationMessage] description)
        /// </summary>
        /// <param name="activity">batch instance you want to validate</param>
        /// <param name="validationMessages">The result containing all messages produced by the validator</param>
        /// <returns>true if success. You can stil call execute if this method returns false. This will throw an exception</returns>
        bool Validate(IActivityBatch activity, out IEnumerable<IActivityValidationMessage> validationMessages);

        /// <summary>
        /// Define if a runtime error should be thrown if the activity is invalid or if ours an artefact error.
        /// See exception thrown by this class when calling Execute()
        /// </summary>
        bool ThrowRuntimeErrorOnExecuteActivity { get; set; }

        /// <summary>
        /// Flag that changes behavior on executing wait activities. 
        /// It is default false and the execution model unchanged. A WaitActivity is 
        /// executed on Palplus Server or on Automation application. Using async execute
        /// you can drive the activity from Workbench as you are used to from execution from Scheduler.
        /// 
        /// This flag change this execution environment to client application. This is a fix because actual implementation
        /// does procude unnecessary network tracffic causing remarkable delays on batches with over thousend WaitActivity's.
        /// </summary>
        bool ExecuteWaitActivitiesLocallyOnClient { get; set; }

        /// <summary>
        /// Execute a single activity
        /// </summary>
        /// <param name="activity">activty to execute</param>
        /// <returns>result from activity</returns>
        IActivityResult Execute(IActivity activity);

        /// <summary>
        /// Execute a batch activity. You can only execute a batch with all activites referencing unique vials.
        /// Because in case of a batch you do not have the option to patch activities using task instances.
        /// 
        /// All vial have the object session appended to get this exclusiv.
        /// </summary>
        /// <param name="activityBatch">the batch activity to execute</param>
        /// <returns>global batch execution result maybe erros included all activity results are listed</returns>
        IEnumerable<IActivityResult> Execute(IActivityBatch activityBatch);

        // --- Type Safe Factories
        /// <summary>
        /// Creates a vial reference instance for a magic vial. For example "racktray rotated and not unrotated yet".
        /// </summary>
        /// <param name="position">source position. Must be a valid position within rack</param>
        /// <returns>vial reference instance</returns>
        IVialReference AllocateVial(ISamplePosition position);

        /// <summary>
        /// Allocate a renaming vial in the current session. This vial is referencable at tray/index as any function would do. But the actual attached vial address could change.
        /// All calls of the same tray/index within the session are allocated to new magic vials.
        /// </summary>
        /// <param name="trayReferenceOrVolatileObjectFactory">Rack or wellplate NONE volatile</param>
        /// <param name="index">positional index e.g. 0</param>
        /// <returns></returns>
        IVialReference AllocateVial(IModuleReference trayReferenceOrVolatileObjectFactory, int index);

        /// <summary>
        /// Allocate a renaming vial in the current session with deep handling
        /// </summary>
        /// <param name="trayReferenceOrVolatileObjectFactory">Rack or wellplate NONE volatile</param>
        /// <param name="index">positional index e.g. 0</param>
        /// <param name="allocateBehavoir">Behavior to manage deep paths</param>
        /// <returns></returns>
        IVialReference AllocateVial(IModuleReference trayReferenceOrVolatileObjectFactory, int index, AllocateVialBehavoir allocateBehavoir);

        /// <summary>
        /// Calcuate a vial reference.
        /// </summary>
        /// <param name="trayReferenceOrVolatileObjectFactory">Rack or wellplate</param>
        /// <param name="index">positional index e.g. 0</param>
        /// <returns></returns>
        IVialReference GetVial(IModuleReference trayReferenceOrVolatileObjectFactory, int index);

        /// <summary>
        /// Request an orderly asynchronous abort of the sequence.
        /// </summary>
        void RequestAbort();

        /// <summary>
        /// Sends a status message by key to the gui.
        /// 
        /// Driver developer: Write messages to user messagebox in Scheduler GUI.
        /// 
        /// Please, do not send messages without user action, extensive messages are not wanted. Remember: This is just
        /// a status information for the operator.
        /// 
        /// If executing a script on device server this will show the messages on automation app.
        /// 
        /// </summary>
        /// <param name="key">App.Local resx localization resource key</param>
        /// <param name="arguments">local app resource argumens to resolve {0}, {1} ... </param>
        void SendStatusMessageByKey(String key, params object[] arguments);

        /// <summary>
        /// Sends a status message by text to the gui.
        /// 
        /// Driver developer: Write messages to user messagebox in Scheduler GUI.
        /// 
        /// Please, do not send messages without user action, extensive messages are not wanted. Remember: This is just
        /// a status information for the operator.
        /// 
        /// If executing a script on device server this will show the messages on automation app.
        /// </summary>
        /// <param name="messageText">local app resource argumens to resolve {0}, {1} ... </param>
        /// <param name="arguments">local app resource argumens to resolve {0}, {1} ... </param>
        void SendStatusMessageByText(String messageText, params object[] arguments);

        /// <summary>
        /// Name of the session resource
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Resource type of the session
        /// </summary>
        PalPlusResourceType ResourceType { get; }
    }
}
