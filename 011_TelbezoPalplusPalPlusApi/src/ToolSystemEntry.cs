/*
 * Follows which tool object is mounted on each robot tool controller or park slot, and turns tool
 * State packets into tool-handling events. ToolSystemManager builds one ToolSystemEntry per
 * controller or slot in Init. It looks entries up by object id and, in Process, writes the packet
 * value into the entry's object. A tool-present boolean drives ToolSystemEntry.Update, which
 * reloads the controller and shifts CurrentTool into PreviousTool. Process then builds Created or
 * Deleted event args with a reference to the tool. A ToolMountingState integer produces its own
 * event.
 */
using System;
using System.Linq;
using System.Text;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using NLog;

namespace Telbezo.Palplus.PalPlusApi
{

    /// <summary>
    /// Handles the PLC Vars for the Tool Handling and produce MachineObjectChange events
    /// </summary>

    internal class ToolSystemEntry
    {
        #region Static Fields
        private static readonly Logger logger = LogManager.GetLogger(typeof(ToolSystemEntry).FullName);
        #endregion


        #region Instance Fields
        private readonly IMachineDataService _dataService;
        #endregion

        #region Construction and Finalization
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolSystemEntry"/> class.
        /// </summary>
        /// <param name="dataService">
        /// The data service.
        /// </param>
        /// <param name="controllerOrSlot">
        /// The controller or Pak Slot Object.
        /// </param>
        public ToolSystemEntry(IMachineDataService dataService, IMachineObjectData controllerOrSlot)
        {
            // Both arguments are required. The handling kind is fixed here from the slot
            // capability and never changes.
            if (dataService == null)
            {
                throw new ArgumentNullException("dataService");
            }

            if (controllerOrSlot == null)
            {
                throw new ArgumentNullException("controllerOrSlot");
            }

            this._dataService = dataService;
            this.ControllerOrSlot = controllerOrSlot;

            // Set the Store type ToolOnPark or ToolOnController
            this.ToolHandling = controllerOrSlot.MachineObjectDescription.HasCapability(ParametersNames.IParkSlot)
                ? ToolHandlingTypes.ParkSlot
                : ToolHandlingTypes.Controller;
        }

        /// <summary>
        /// Either ParkSlot or Controller for entries built by this class. It is never None, so
        /// UpdateAndGetValue always applies its int-to-bool conversion for entries.
        /// </summary>
        public ToolHandlingTypes ToolHandling { get; private set; }

        #endregion
        /// <summary>
        /// Refresh the MachineObjects Tools
        /// In the Pal Plus MachineObject ToolParent Controller or slot
        /// </summary>
        private void RefreshTools()
        {
            // Both tools are reloaded by their ids so that their data is current before they move
            // between CurrentTool and PreviousTool. A null reload keeps the old object.
            if (this.CurrentTool != null)
            {
                var refCurrentToolData = (MachineObjectData)this._dataService.GetMachineObject(
                        this.CurrentTool.ObjectId, ParameterFragment.MemoryRead);
                if (refCurrentToolData != null)
                {
                    this.CurrentTool = refCurrentToolData;
                }
            }

            if (this.PreviousTool != null)
            {
                var refPreViousToolData = this._dataService.GetMachineObject(
                        this.PreviousTool.ObjectId, ParameterFragment.MemoryRead);
                if (refPreViousToolData != null)
                {
                    this.PreviousTool = refPreViousToolData;
                }
            }
        }

        /// <summary>
        /// Reloads the controller and returns false for duplicate events. Otherwise it records the
        /// change and returns true. It throws InvalidDataException when the controller cannot be
        /// loaded, or when its children contradict toolPresent.
        /// </summary>
        internal bool Update(bool toolPresent)
        {
            // Update the Current Controller Data
            var currentController = this._dataService.GetMachineObject(this.ControllerOrSlot.ObjectId, ParameterFragment.MemoryRead);
            if (currentController == null)
            {
                throw new System.IO.InvalidDataException("The Controller shall not be Null!");
            }

            this.ControllerOrSlot = currentController;
            // The first child of the reloaded controller is taken as the mounted tool. Other
            // children are ignored.
            var curTool = currentController.Children.FirstOrDefault();

            //X// Tool IS present..., but we have another controller id as tool...
            //X//    or we do not have the first Id
            if (toolPresent)
            {
                if (curTool == null)
                {
                    throw new System.IO.InvalidDataException("The Controller must have a child");
                }

                // The same tool id reported again is a duplicate, unless the controller has
                // IToolControl and a HasSmartInterface parameter. Such controllers always pass
                // through.
                if (this.CurrentTool != null &&
                    this.CurrentTool.ObjectId == curTool.ObjectId &&
                    !(currentController.MachineObjectDescription.HasCapability(ParametersNames.IToolControl) &&
                    currentController.MachineObjectDescription.HasParameter(ParametersNames.HasSmartInterface)))
                {
                    // Sometimes we get Multiple Events that are unnecessary
                    logger.Debug(
                        "Ignore duplicate event on tool handling {0} Current Tool :{1} Previous Tool:{2}",
                        this.Name,
                        this.CurrentTool,
                        this.PreviousTool);

                    return false;
                }
            }
            else
            {
                // Tool absent but a child is still attached means the packet and the controller
                // data disagree.
                if (curTool != null)
                {
                    throw new System.IO.InvalidDataException("The Controller must NOT have a child");
                }

                // No tool was recorded and none is attached, so nothing changed. For example, two
                // successive "tool off" packets: the second returns false here.
                if (this.CurrentTool == null && curTool == null)
                {
                    // Sometimes we get Multiple Events that are unnecessary
                    logger.Debug("Ignore duplicate event on tool handling {0} Current Tool :{1} Previous Tool:{2}",
                        this.Name,
                        this.CurrentTool,
                        this.PreviousTool);

                    return false;
                }
            }

            // Runs before the shift so that PreviousTool receives freshly loaded data.
            this.RefreshTools();

            // Update Previous
            this.PreviousTool = this.CurrentTool;

            // Update Current; Sometimes RIGHT and LEFT Grippers can have a workpiece
            // In this case we need to go ahead in the process
            if (curTool != null)
            {
                // In case of the Rsi Tool Contrl Visiting our WPs. We need to update the CurrentTool
                // because sometimes the CurrentTool WorkpieceMgr get nulls
                bool isrsi = this.ControllerOrSlot.DescriptionName == "ToolControlRsiDescription";
                // A child is loaded only when no tool was recorded or the controller has the Rsi
                // description; otherwise CurrentTool keeps the refreshed object. Trace:
                // CurrentTool null, child T1 → PreviousTool null, CurrentTool T1.
                if (this.CurrentTool == null || isrsi)
                {
                    this.CurrentTool = this._dataService.GetMachineObject(curTool.ObjectId, ParameterFragment.MemoryRead);
                }
            }
            else
            {
                // Tool removed: with CurrentTool T1, the shift leaves PreviousTool T1 and
                // CurrentTool null. Process uses this to decide where T1 went.
                this.CurrentTool = null;
            }

            return true;
        }
        #region Public Properties

        /// <summary>
        /// Gets the name of the Tool Entry.
        /// </summary>
        public string Name
        {
            get
            {
                return this.ControllerOrSlot.Name;
            }
        }

        /// <summary>
        /// Gets the current pal device in the entry.
        /// </summary>
        public IMachineObjectData ControllerOrSlot { get; private set; }

        /// <summary>
        /// Gets the current tool of the entry
        /// </summary>
        public IMachineObjectData CurrentTool { get; internal set; }

        /// <summary>
        /// Gets the Previous tool of the entry
        /// </summary>
        public IMachineObjectData PreviousTool { get; internal set; }
        /// <summary>
        /// Produces a string such as "&lt;ToolEntry [name] Tool=x  PreviousTool=y&gt;" for log
        /// messages. Tool parts are omitted when the tools are null.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.AppendFormat("<ToolEntry [{0}]", this.Name);
            if (this.CurrentTool != null)
            {
                builder.AppendFormat(" Tool={0}", this.CurrentTool.Name);
            }

            if (this.PreviousTool != null)
            {
                builder.AppendFormat("  PreviousTool={0}", this.PreviousTool.Name);
            }

            builder.Append(">");
            return builder.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Parent Registers All the Tool Controlers Systems
    /// </summary>
    internal class ToolSystemManager
    {
        #region Static Fields
        private static readonly Logger logger = LogManager.GetLogger(typeof(ToolSystemManager).FullName);
        #endregion

        private readonly IMachineDataService _dataService;
        /// <summary>
        /// Entries keyed by the controller or slot object id, the same id that packets carry in
        /// ObjectId.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Guid, ToolSystemEntry> _toolParentEntries = new System.Collections.Generic.Dictionary<Guid, ToolSystemEntry>();

        public ToolSystemManager(IMachineDataService dataService)
        {
            this._dataService = dataService;
        }

        /// <summary>
        /// Loads the object with its hardware-read parameters, then registers it like an already
        /// loaded object.
        /// </summary>
        private void AddToolEntry(MachineObjectReference controler)
        {
            // Load all the State and Tool parameters
            var machineObject = this._dataService.GetMachineObject(controler.ObjectId, ParameterFragment.HardwareRead);
            this.AddToolEntry(machineObject);
        }

        /// <summary>
        /// Registering the same object id twice replaces the older entry. The initial CurrentTool
        /// is the first child, loaded with hardware-read parameters, and PreviousTool starts as
        /// null.
        /// </summary>
        private void AddToolEntry(IMachineObjectData contObj)
        {
            var newEntry = this._toolParentEntries[contObj.ObjectId] =
                new ToolSystemEntry(this._dataService, contObj);
            var refCurrentTool = contObj.Children.FirstOrDefault();
            if (refCurrentTool != null)
            {
                // Load all the State and Tool parameters
                var curTool = this._dataService.GetMachineObject(refCurrentTool.ObjectId, ParameterFragment.HardwareRead);
                newEntry.CurrentTool = curTool;
            }
        }

        /// <summary>
        /// Returns null for ids that are not tool controllers or park slots. The mediator then
        /// treats the packet as ordinary data.
        /// </summary>
        internal ToolSystemEntry GetEntry(Guid objecGuid)
        {
            ToolSystemEntry result;
            this._toolParentEntries.TryGetValue(objecGuid, out result);
            return result;
        }


        /// <summary>
        /// Registers tool systems of robot arms and all park slots. It must run before States
        /// packets can be recognised as tool packets.
        /// </summary>
        internal void Init()
        {
            // Robot Tool Systems
            var robots = this._dataService.GetMachineObjects(
                MachineObjectReference.FromCapability(ParametersNames.IRobotArm),
                ParameterFragment.HardwareRead,
                true);
            foreach (var robot in robots)
            {
                // Only arms whose name contains LEFT or RIGHT, in any case, are considered; others
                // are skipped.
                var robotName = robot.Name.ToUpper();
                if (!(robotName.Contains("LEFT") || robotName.Contains("RIGHT")))
                {
                    continue;
                }

                // One child per arm, preferring a ToolControlRsi description, then ToolControl,
                // then AdapterControl. An arm with none of them gets no entry.
                var toolsys = robot.Children.FirstOrDefault(f => f.DescriptionName.Contains(ParametersNames.ToolControlRsi)) ??
                               robot.Children.FirstOrDefault(f => f.DescriptionName.Contains(ParametersNames.ToolControl)) ??
                               robot.Children.FirstOrDefault(f => f.DescriptionName.Contains(ParametersNames.AdapterControl));

                if (toolsys != null)
                {
                    this.AddToolEntry(toolsys);
                }
            }

            // Park Slot Subsystems
            var parkSlots = this._dataService.GetMachineObjects(
                MachineObjectReference.FromCapability(ParametersNames.IParkSlot),
                ParameterFragment.HardwareRead,
                true);
            foreach (var toolsys in parkSlots)
            {
                if (toolsys != null)
                {
                    this.AddToolEntry(toolsys);
                }
            }
        }

        /// <summary>
        /// Returns event args for a tool change or mounting-state packet, or null when there is
        /// nothing to report. It is called by the mediator while holding the lock on this manager.
        /// </summary>
        internal DataLogToolHandlingMachineObjectEventArgs Process(ToolSystemEntry toolEntry, DataLoggingPacket packet)
        {
            // The entry's handling kind makes int State values arrive here as booleans, except
            // ToolMountingState, which stays an int.
            var parameterValue = DataLogsProcessorToEventsMediator.UpdateAndGetValue(toolEntry.ControllerOrSlot, packet, toolEntry.ToolHandling);
            if (parameterValue == null)
            {
                return null;
            }

            DataLogToolHandlingMachineObjectEventArgs evargs;

            // A boolean is the tool-present state. A unit-bearing Quantity or any other type ends
            // in the warning branch.
            if (parameterValue is bool)
            {
                var toolPresent = (bool)parameterValue;
                try
                {
                    // False from Update marks a duplicate. Exceptions, such as a controller whose
                    // children contradict the flag, are logged at debug level and also produce no
                    // event.
                    if (!toolEntry.Update(toolPresent))
                    {
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    logger.DebugException(
                        "HandleSubscriptionDataUpdate: toolEntry.Update " + ex.Message + " Param:" +
                        packet.ParameterName + " =" + packet.Data, ex);
                    return null;
                }

                IMachineObjectData tool = null;
                if (toolPresent)
                {
                    // A non-Rsi controller that has a ToolMountingState parameter reports tool-on
                    // through its mounting-state packets instead, so the boolean produces no
                    // event.
                    bool hasToolMS =
                        toolEntry.ControllerOrSlot.Parameters.Any(x => x.Name == ParametersNames.ToolMountingState);
                    bool isrsi = toolEntry.ControllerOrSlot.DescriptionName ==
                                 "ToolControlRsiDescription";
                    if (hasToolMS &&
                        toolEntry.ToolHandling == ToolHandlingTypes.Controller &&
                        !isrsi)
                    {
                        // Do not generate a Event for a Tool ON status for this controller
                        // if it a Controller than must have ToolMountinState parameter
                        return null;
                    }

                    tool = toolEntry.CurrentTool;
                    evargs = new DataLogToolHandlingMachineObjectEventArgs(
                        MachineObjectChangedType.MachineObjectCreated,
                        toolEntry.ControllerOrSlot.GetReference(),
                        packet.Topic,
                        packet.ParameterName)
                    {
                        ParameterValue = parameterValue,
                        ToolHandling = toolEntry.ToolHandling
                    };
                }
                else
                {
                    // The tool may have moved to the other kind of holder. It stays Created if any
                    // entry of the opposite kind now holds it as CurrentTool. If no such entry
                    // holds it, the event becomes Deleted. With no previous tool, the event stays
                    // Created without a tool reference.
                    var evtype = MachineObjectChangedType.MachineObjectCreated;

                    tool = toolEntry.PreviousTool;
                    if (tool != null)
                    {
                        // Search in the other Entry coletion...
                        ToolHandlingTypes toolHandingQuery =
                            toolEntry.ToolHandling == ToolHandlingTypes.ParkSlot
                                ? ToolHandlingTypes.Controller
                                : ToolHandlingTypes.ParkSlot;

                        // Example: T1 leaves a controller and a park slot entry already has T1 as
                        // CurrentTool, so the event stays Created. If no park slot holds T1, the
                        // event is Deleted.
                        if (!_toolParentEntries.Values
                            .Where(e => e.ToolHandling == toolHandingQuery)
                            .Any(e => e.CurrentTool != null && Equals(e.CurrentTool.ObjectId, tool.ObjectId)))
                        {
                            evtype = MachineObjectChangedType.MachineObjectDeleted;
                        }
                    }

                    evargs = new DataLogToolHandlingMachineObjectEventArgs(
                        evtype,
                        toolEntry.ControllerOrSlot.GetReference(),
                        packet.Topic,
                        packet.ParameterName)
                    {
                        ParameterValue = parameterValue,
                        ToolHandling = toolEntry.ToolHandling
                    };
                }

                // Attaches the mounted tool for tool-on, or the departed tool for tool-off, when
                // one is known.
                if (tool != null)
                {
                    evargs.ToolReference = tool.GetReference();
                }
            }
            else if (packet.ParameterName == ParametersNames.ToolMountingState
                && packet.DataType == DataLoggingType.valueInt
                && parameterValue is int)
            {
                // The raw integer is passed on unchanged, and ToolHandling is marked as
                // ToolMountingState so listeners can tell it from tool-present events.
                var mountingState = (int)parameterValue;

                evargs = new DataLogToolHandlingMachineObjectEventArgs(
                    MachineObjectChangedType.MachineObjectCreated,
                    toolEntry.ControllerOrSlot.GetReference(),
                    packet.Topic,
                    packet.ParameterName)
                {
                    ParameterValue = mountingState,
                    ToolHandling = ToolHandlingTypes.ToolMountingState
                };

                if (toolEntry.CurrentTool != null)
                {
                    evargs.ToolReference = toolEntry.CurrentTool.GetReference();
                }
            }
            else
            {
                // Any other parameter of a tool controller or slot is logged and dropped. It does
                // not reach the ordinary machine-object path either, because the mediator returns
                // after Process.
                logger.Warn("Process value is not ToolPresent or ToolMountingState! Tool:" + toolEntry.Name + " Current:" + toolEntry.ControllerOrSlot + " Package:" + packet.ToString());
                return null;
            }

            return evargs;

        }
    }
}
