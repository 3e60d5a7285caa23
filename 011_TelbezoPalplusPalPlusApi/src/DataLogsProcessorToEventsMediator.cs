/*
 * Turns data-logger packets from the status service into machine-object change events for one
 * client. Subscribe registers four topic subscriptions. Each delivered packet is handled on a
 * background task. For a States packet whose object id is a registered tool controller or park
 * slot, the packet goes to the ToolSystemManager and its event args are raised. Every other packet
 * updates a cached machine object through UpdateAndGetValue, which the tool manager also uses.
 * Unsubscribe removes the server subscriptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using NLog;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// Implements the mediator required to process data events and PAL core data logger events.<br/>
    /// One instance of this class will be created for each connected client.
    /// </summary>
    internal class DataLogsProcessorToEventsMediator : IDataLogsToEventsMediator, IService
    {
        #region Static Fields
        private static readonly Logger logger = LogManager.GetLogger(typeof(DataLogsProcessorToEventsMediator).FullName);
        #endregion

        #region Instance Fields
        private readonly IMachineStatusService _statusService;
        private readonly IMachineDataService _dataService;
        /// <summary>
        /// Ids returned by the status service, indexed 0 to 3 as Temperatures, States, Signals and
        /// UsageData. The array is null before Subscribe and after Unsubscribe.
        /// </summary>
        private int[] _subscriptionIds;
        /// <summary>
        /// Machine objects loaded on the first packet for each object id and reused for later
        /// packets; access is guarded by locking this dictionary.
        /// </summary>
        private readonly Dictionary<Guid, IMachineObjectData> _updateableObject = new Dictionary<Guid, IMachineObjectData>();
        #endregion

        /// <summary>
        /// Gets the identifier of the client.
        /// </summary>
        internal Guid ClientId { get; private set; }

        /// <summary>
        /// Only stores the dependencies and creates the tool manager; no server call happens until
        /// Subscribe.
        /// </summary>
        internal DataLogsProcessorToEventsMediator(Guid clientId, IMachineStatusService statusService, IMachineDataService dataService)
        {
            this.ClientId = clientId;
            this._statusService = statusService;
            this._dataService = dataService;
            this._toolSystemManager = new ToolSystemManager(this._dataService);
        }

        #region IDataLogsToEventsMediator Members

        /// <summary>
        /// Occurs when a machine object data has been changed on the server and the client subscribed to it.
        /// </summary>
        public event EventHandler<DataLogMachineObjectEventArgs> MachineObjectChangedDataLogReceive;

        /// <summary>
        /// Subscribes on the server for receiving data events.
        /// </summary>
        public void Subscribe()
        {
            // Each subscription is registered with a callback that carries its own topic into
            // HandleSubscriptionDataUpdate. An id below 1 is only logged; it is still stored and
            // there is no retry.
            this._subscriptionIds = new int[4];

            // Configure we request from the server having Temperatures data subscription ..
            var dseTempData = new StatusSubscriptionData(
                DataLoggerEndpoint.CreateLocal(o => this.HandleSubscriptionDataUpdate(o, SubscriptionTopics.Temperatures), true),
                SubscriptionTopics.Temperatures);
            this._subscriptionIds[0] = this._statusService.AddDataLoggingSubscription(this.ClientId, dseTempData);
            if (this._subscriptionIds[0] < 1)
            {
                logger.Error("Cannot Subscribe to Temperatures Data Logging Subscription!");
            }

             // Configure we request from the server having machine state data events..
            var dseStateData = new StatusSubscriptionData(
                DataLoggerEndpoint.CreateLocal(o => this.HandleSubscriptionDataUpdate(o, SubscriptionTopics.States), false),
                SubscriptionTopics.States);
            this._subscriptionIds[1] = this._statusService.AddDataLoggingSubscription(this.ClientId, dseStateData);
            if (this._subscriptionIds[1] < 1)
            {
                logger.Error("Cannot Subscribe to States Data Logging Subscription!");
            }

             // Configure we request from the server having Signals data subscription ..
             dseStateData = new StatusSubscriptionData(
                 DataLoggerEndpoint.CreateLocal(o => this.HandleSubscriptionDataUpdate(o, SubscriptionTopics.Signals), false),
                 SubscriptionTopics.Signals);
             this._subscriptionIds[2] = this._statusService.AddDataLoggingSubscription(this.ClientId, dseStateData);
             if (this._subscriptionIds[2] < 1)
             {
                 logger.Error("Cannot Subscribe to Signals Data Logging Subscription!");
             }

            // Configure we request from the server having Counter data subscription ..
            dseStateData = new StatusSubscriptionData(
                DataLoggerEndpoint.CreateLocal(o => this.HandleSubscriptionDataUpdate(o, SubscriptionTopics.UsageData), false),
                SubscriptionTopics.UsageData);
            this._subscriptionIds[3] = this._statusService.AddDataLoggingSubscription(this.ClientId, dseStateData);
            if (this._subscriptionIds[3] < 1)
            {
                logger.Error("Cannot Subscribe to Counters Data Logging Subscription!");
            }

            // Loads the tool controller and park slot entries that the States handler consults to
            // tell tool packets from plain data packets.
            this._toolSystemManager.Init();
        }

        /// <summary>
        /// Writes the packet value into the machine object and returns what was stored, or null if
        /// any step throws. Callers treat null as "raise no event". With a unit, packet.Data is
        /// read as an SI double and converted, for example 0.25 in SI becomes 250 for a parameter
        /// in millimetres. Without a unit, a tool handling mode other than None turns int State
        /// values into booleans.
        /// </summary>
        internal static object UpdateAndGetValue(IMachineObjectData mobjToUpdate, DataLoggingPacket packet, ToolHandlingTypes toolHandlingMode)
        {
            string paramName = packet.ParameterName;
            object storedValue = null;
            try
            {

                // If the parameter name is unknown to the description container and this throws,
                // the outer catch returns null.
                var paramDescr = mobjToUpdate.DescriptionContainer.GetParameterDescription(paramName);
                if (paramDescr.HasUnit)
                {
                    // Packets for unit-bearing parameters are expected to carry a boxed double.
                    // Any other boxed type makes this cast throw, and the outer catch handles it.
                    double siValue = (double)packet.Data;
                    // The data service implementation shall ensure that the quantity passed with this event carries a unit which is compatible with the parameter unit definition in the datasource!
                    var quantity = new Telbezo.Palplus.Base.Units.Quantity(paramDescr.Unit.ConvertFromSI(siValue), paramDescr.Unit);
                    mobjToUpdate.SetQuantity(paramName, quantity);
                    storedValue = quantity;
                }
                else
                {
                    var newValue = packet.Data;
                    try
                    {
                        // V.2.2 Irrelevant information for status smartIf grippers
                        if (toolHandlingMode != ToolHandlingTypes.None)
                        {
                            // ToolMountingState is excluded so that its integer survives.
                            // ToolSystemManager.Process relies on receiving an int to build the
                            // mounting-state event.
                            if (packet.DataType == DataLoggingType.valueInt && packet.Topic == SubscriptionTopics.States 
                                && packet.ParameterName != ParametersNames.ToolMountingState)
                            {
                                // Only the value 2 means tool present: 2 gives true, while 0, 1 or
                                // 3 give false.
                                if ((int)newValue == 2)
                                {
                                    newValue = true;
                                }
                                else
                                {
                                    newValue = false;
                                }
                            }

                        }

                        mobjToUpdate.SetValue(paramName, newValue);
                        storedValue = newValue;
                    }
                    catch (Exception ex)
                    {
                        // A failed SetValue is logged as an error and reported as null. Failures
                        // earlier in the method are only logged at debug level.
                        logger.Error("Cannot set parameter value [{0}] [{1}]! {2}", packet.ParameterName, newValue, ex.Message);
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.DebugException("HandleSubscriptionDataUpdate: " + ex.Message + " Param:" + packet.ParameterName + " =" + packet.Data, ex);
                return null;
            }

            return storedValue;
        }
        /// <summary>
        /// Callback for every subscription. The packet is only processed while someone listens to
        /// MachineObjectChangedDataLogReceive.
        /// </summary>
        private void HandleSubscriptionDataUpdate(object data, SubscriptionTopics topic)
        {
            if (this.MachineObjectChangedDataLogReceive == null)
            {
                return;
            }

            // The endpoint hands over an untyped object; anything other than a DataLoggingPacket
            // throws here, on the callback thread.
            var packet = (DataLoggingPacket)data;

            // Each packet runs on its own task, so handlers can be invoked concurrently and not
            // necessarily in the order packets arrived.
            System.Threading.Tasks.Task.Factory.StartNew(
                () =>
                    {
                        logger.Debug("Start HandleSubscriptionDataUpdate [" + topic + "] packed:" + packet);
                        IMachineObjectData mobject = null;
                        // Only States packets can concern tool handling. Temperatures, Signals and
                        // UsageData packets always take the cached-object path.
                        if (topic == SubscriptionTopics.States)
                        {
                            // The manager instance is the lock that serialises tool entry updates
                            // across concurrent packet tasks.
                            lock (this._toolSystemManager)
                            {
                                var toolEntry = this._toolSystemManager.GetEntry(packet.ObjectId);

                                if (toolEntry != null)
                                {
                                    logger.Debug("Got ToolEntry " + toolEntry + " type:" + SubscriptionTopics.States);

                                    // Process updates the controller or slot object held by the
                                    // entry, not the cached object in _updateableObject.
                                    var eventArgs = this._toolSystemManager.Process(toolEntry, packet);

                                    // Null covers duplicate tool events, failed updates and
                                    // suppressed Tool-on states; nothing is raised for them.
                                    if (eventArgs == null)
                                    {
                                        return;
                                    }

                                    logger.Debug("Notify observers of MachineObjectChangedDataLogReceive with :" + toolEntry.ControllerOrSlot);

                                    if (this.MachineObjectChangedDataLogReceive != null)
                                    {
                                        this.MachineObjectChangedDataLogReceive(this, eventArgs);
                                    }

                                    // This return must be there... if not we are not capturring the MachinwObjecData updates 
                                    return;

                                }
                            }
                        }

                        // The lock makes the lookup and the load one step, so two tasks for the
                        // same id cannot both load the object.
                        lock (this._updateableObject)
                        {
                            // A null from GetMachineObject is stored as well, so an unknown id is
                            // not reloaded and every later packet for it is logged as unknown.
                            if (!this._updateableObject.TryGetValue(packet.ObjectId, out mobject))
                            {
                                // Load all the State and Tool parameters
                                mobject = this._dataService.GetMachineObject(packet.ObjectId, ParameterFragment.HardwareRead);

                                if (this._updateableObject.ContainsKey(packet.ObjectId))
                                {
                                    this._updateableObject[packet.ObjectId] = mobject;
                                }
                                else
                                {
                                    this._updateableObject.Add(packet.ObjectId, mobject);
                                }
                            }
                        }


                        // The object loaded for this id is null, so there is nothing to update or
                        // report.
                        if (mobject == null)
                        {
                            logger.Error("Unknown MachineObject: Id={0} Param={1} Data={2}",
                                packet.ObjectId, packet.ParameterName, packet.Data);
                            return;
                        }

                        if (logger.IsTraceEnabled)
                        {
                            logger.Trace("Got MachineObject: Id={0} Param={1} Data={2} MachineObject={3}",
                                packet.ObjectId, packet.ParameterName, packet.Data, mobject);
                        }


                        // ToolHandlingTypes.None keeps int State values unchanged here. Only tool
                        // entries convert them to booleans.
                        var parameterValue = UpdateAndGetValue(mobject, packet, ToolHandlingTypes.None);

                        // Null means the value could not be written, so the event is skipped.
                        if (parameterValue == null)
                        {

                            logger.Warn("No valid DataPacket value found!");
                            return;
                        }

                        // Finally invoke the event.
                        if (this.MachineObjectChangedDataLogReceive != null)
                        {
                            // The event carries a reference to the object rather than the object,
                            // together with the topic and the stored value.
                            var e = new DataLogMachineObjectEventArgs(
                                mobject.GetReference(),
                                topic,
                                packet.ParameterName) { ParameterValue = parameterValue };
                            this.MachineObjectChangedDataLogReceive(this, e);
                        }
                    });
        }

        /// <summary>
        /// Unsubscribes from the server.
        /// </summary>
        /// <remarks>
        /// Although this mediator is tied to a service client user control, which requests this method to be called
        /// when the user control is getting invalid, it is safer to call this method to remove server side subscriptions.
        /// </remarks>
        public void Unsubscribe()
        {
            // Null means Subscribe was never called or the subscriptions were already removed, so
            // repeated calls do nothing.
            if (this._subscriptionIds == null)
            {
                return;
            }

            Exception exception = null;
            foreach (var id in this._subscriptionIds)
            {
                // Negative ids are skipped.
                if (id < 0)
                {
                    continue;
                }

                // Only communication, IO and timeout failures are caught. Any other exception
                // propagates and leaves _subscriptionIds set.
                try
                {
                    this._statusService.RemoveDataLoggingSubscription(id);
                }
                catch (CommunicationException ex)
                {
                    exception = ex;
                }
                catch (IOException ex)
                {
                    exception = ex;
                }
                catch (TimeoutException ex)
                {
                    exception = ex;
                }

                // After the first caught failure the remaining ids are not attempted.
                if (exception != null)
                {
                    logger.ErrorException("Unable to remove subscriptions.", exception);
                    break;
                }
            }

            // Cleared even after a caught failure, so ids that were not removed are no longer
            // tracked.
            this._subscriptionIds = null;
        }

        #endregion
        #region Instance Fields
        /// <summary>
        /// Created in the constructor with the same data service. It also serves as the lock object
        /// for tool packet handling.
        /// </summary>
        private readonly ToolSystemManager _toolSystemManager;
        #endregion
    }
}
