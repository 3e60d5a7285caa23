// Stands in for the instrument's server (the robot's own web service, which cannot be had): its
// events and data logging. The simulation's events become the event messages of the contract,
// kept and announced by 011's own EventingService: clients over HTTP poll them
// (GetEventMessages*), clients over Net.TCP subscribe through the eventing contract and are
// called back with each new id. Data logging packets are collected per subscription and polled
// (GetDataLoggingUpdate).
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Logbook;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Palplus.PalPlusApi.Routing;

namespace InstrumentHost
{
    internal partial class MachineWebservice : IEventingService
    {
        /// <summary>
        /// The event types every client receives; the others only a client that enabled them
        /// (EnableEventTypesForClient).
        /// </summary>
        private static readonly string[] CommonEventTypes =
        {
            "OperationModeChanged", "NotificationReceived", "SystemAlarmsChanged", "StatusMessageChanged", "MachineObjectChanged",
            "SampleStateChanged", "SequenceAborted", "ScheduleUpdated"
        };

        private readonly EventingService eventing;
        private readonly HashSet<string> subscribers = new HashSet<string>();
        private readonly object eventSync = new object();
        private long lastEventId = -1;

        private readonly Dictionary<int, Dictionary<string, StatusTypePacket>> dataLogging = new Dictionary<int, Dictionary<string, StatusTypePacket>>();

        #region machine events

        private void SubscribeMachineEvents()
        {
            status.StatusMessageChanged += OnStatusMessageChanged;
            status.NotificationReceived += OnNotificationReceived;
            data.MachineObjectChanged += OnMachineObjectChanged;
            data.ActivityChanged += OnActivityChanged;
            control.OperationModeChanged += OnOperationModeChanged;
            control.SystemAlarmsChanged += OnSystemAlarmsChanged;
            logbook.NewEntryAdded += OnLogbookEntryAdded;
        }

        private void UnsubscribeMachineEvents()
        {
            status.StatusMessageChanged -= OnStatusMessageChanged;
            status.NotificationReceived -= OnNotificationReceived;
            data.MachineObjectChanged -= OnMachineObjectChanged;
            data.ActivityChanged -= OnActivityChanged;
            control.OperationModeChanged -= OnOperationModeChanged;
            control.SystemAlarmsChanged -= OnSystemAlarmsChanged;
            logbook.NewEntryAdded -= OnLogbookEntryAdded;
        }

        /// <summary>
        /// Numbers the event (ids rise by one from 0), keeps it and calls back the subscribed
        /// clients.
        /// </summary>
        private void Publish(string type, object args)
        {
            lock (eventSync)
            {
                var message = new EventMessageType
                {
                    id = ++lastEventId,
                    type = type,
                    Detail = args == null ? null : new EventMessageDetailType { Args = args }
                };
                eventing.OnEventAvailable(message);
            }
        }

        private void OnStatusMessageChanged(object sender, StatusEventArgs e)
        {
            var message = XmlObjectFactory.CreateStatusMessage(e.StatusMessage);
            Publish("StatusMessageChanged", new StatusMessageEventArgsType
            {
                Items = message.Items,
                context = message.context,
                key = message.key,
                message = message.message,
                displaydurationms = message.displaydurationms
            });
        }

        private void OnNotificationReceived(object sender, NotificationEventArgs e)
        {
            Publish("NotificationReceived", new NotificationEventArgsType { @event = e.NotificationEvent.ToString() });
        }

        private void OnMachineObjectChanged(object sender, MachineObjectEventArgs e)
        {
            Publish("MachineObjectChanged", new MachineObjectEventArgsType
            {
                ModifiedMachineObject = XmlObjectFactory.CreateMachineObject(e.ModifiedMachineObject),
                Parent = ToXml(e.Parent),
                changedType = e.ChangedType.ToString()
            });
        }

        private void OnActivityChanged(object sender, ActivityEventArgs e)
        {
            Publish("ActivityChanged", new ActivityEventArgsType
            {
                ModifiedActivity = ToXml(e.ActivityDescription),
                changedType = e.ChangedType.ToString()
            });
        }

        private void OnOperationModeChanged(object sender, StateDescriptionEventArgs e)
        {
            Publish("OperationModeChanged", new StateDescriptionEventArgsType { StateDescription = ToXml(e.StateDescription) });
        }

        private void OnSystemAlarmsChanged(object sender, EventArgs e)
        {
            Publish("SystemAlarmsChanged", null);
        }

        private void OnLogbookEntryAdded(object sender, LogbookEntryCreatedEventArgs e)
        {
            Publish("LogbookEntryAdded", new LogbookEntryCreatedEventArgsType { Entry = ToXml(e.Entry) });
        }

        #endregion

        #region event messages

        public long GetEventMessageId()
        {
            return eventing.GetEventMessageId();
        }

        public GetEventMessagesResponse GetEventMessages(GetEventMessagesRequest request)
        {
            return eventing.GetEventMessages(request);
        }

        public GetEventMessagesForClientResponse GetEventMessagesForClient(GetEventMessagesForClientRequest request)
        {
            var enabled = CommonEventTypes.Concat(local.GetClientSession(request.clientId).SupportedEventTypes).ToList();
            var messages = eventing.GetEventMessages(new GetEventMessagesRequest(request.currentId)).GetEventMessagesResult;
            return new GetEventMessagesForClientResponse(messages.Where(m => enabled.Contains(m.type)).ToArray());
        }

        public void EnableEventTypesForClient(Guid clientSessionId, string[] types)
        {
            local.GetClientSession(clientSessionId).RegisterEventTypes(types);
        }

        public void NotifyTopic(Notification notificationEvent)
        {
            status.Notify(notificationEvent);
        }

        #endregion

        #region eventing contract (Net.TCP callbacks)

        /// <summary>
        /// Gets whether a client is subscribed to the event callbacks.
        /// </summary>
        internal bool HasSubscribers
        {
            get
            {
                lock (subscribers)
                {
                    return subscribers.Count > 0;
                }
            }
        }

        public void Subscribe()
        {
            eventing.Subscribe();
            lock (subscribers)
            {
                subscribers.Add(OperationContext.Current.SessionId);
            }
        }

        public void Unsubscribe()
        {
            eventing.Unsubscribe();
            lock (subscribers)
            {
                subscribers.Remove(OperationContext.Current.SessionId);
            }
        }

        #endregion

        #region data logging

        /// <summary>
        /// Serves subscriptions that poll (address scheme "soap"); the stand-in has no data logging
        /// socket, so a subscription for one (scheme "tcp") is refused with -1 and the client falls
        /// back to polling.
        /// </summary>
        public int AddDataLoggingSubscription(Guid clientId, StatusSubscriptionType subscription)
        {
            if (new Uri(subscription.address).Scheme != "soap")
            {
                return -1;
            }
            var packets = new Dictionary<string, StatusTypePacket>();
            var endpoint = DataLoggerEndpoint.CreateLocal(packet => Collect(packets, (DataLoggingPacket)packet));
            var subscriptionId = status.AddDataLoggingSubscription(clientId, new StatusSubscriptionData(endpoint, (SubscriptionTopics)subscription.topicId));
            lock (dataLogging)
            {
                dataLogging[subscriptionId] = packets;
            }
            return subscriptionId;
        }

        public void RemoveDataLoggingSubscription(int subscriptionId)
        {
            status.RemoveDataLoggingSubscription(subscriptionId);
            lock (dataLogging)
            {
                dataLogging.Remove(subscriptionId);
            }
        }

        /// <summary>
        /// The newest packet of each parameter of each object of the subscription.
        /// </summary>
        public StatusType GetDataLoggingUpdate(int subscriptionId)
        {
            Dictionary<string, StatusTypePacket> packets;
            lock (dataLogging)
            {
                if (!dataLogging.TryGetValue(subscriptionId, out packets))
                {
                    return new StatusType { Packet = new StatusTypePacket[0] };
                }
            }
            lock (packets)
            {
                return new StatusType { Packet = packets.Values.ToArray() };
            }
        }

        public string[] GetSupportedStatusEndpoints(StatusSubscriptionType subscription)
        {
            var endpoint = DataLoggerEndpoint.CreateLocal(packet => { });
            return status.GetSupportedStatusEndpoints(new StatusSubscriptionData(endpoint, (SubscriptionTopics)subscription.topicId))
                .Select(uri => uri.ToString()).ToArray();
        }

        private static void Collect(Dictionary<string, StatusTypePacket> packets, DataLoggingPacket packet)
        {
            // The contract carries double but not float values.
            var value = packet.Data is float ? (double)(float)packet.Data : packet.Data;
            lock (packets)
            {
                packets[packet.ObjectId + "/" + packet.ParameterName] = new StatusTypePacket
                {
                    objectId = packet.ObjectId.ToString("D"),
                    name = packet.ParameterName,
                    timestamp = packet.TimeStamp.Ticks,
                    topicId = (int)packet.Topic,
                    Items = new[] { value }
                };
            }
        }

        #endregion
    }
}
