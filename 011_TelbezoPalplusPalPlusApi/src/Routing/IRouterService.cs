using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using Telbezo.Palplus.Base;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace Telbezo.Palplus.PalPlusApi.Routing
{
    /// <summary>
    /// Service interface for PALplus routing operations.
    /// </summary>
    [ServiceContract(Namespace = Remote.PalPlusApiHeaderNames.HeaderNamespace,
        SessionMode = SessionMode.Allowed)]
	internal interface IRouterService
	{
		/// <summary>
		/// Gets the status update data from server.
		/// </summary>
		/// <param name="subscriptionId">The subscription identifier for which to get the data.</param>
		/// <returns>The status update data.</returns>
		[OperationContract(Action = Remote.PalPlusApiHeaderNames.HeaderNamespace + "GetDataLoggingUpdate", ReplyAction = "*")]
		[XmlSerializerFormat]
		StatusType GetDataLoggingUpdate(int subscriptionId);

        /// <summary>
        /// Gets the event message identifier for GetEventMessages.
        /// </summary>
        /// <returns>The event message identifier.</returns>
        [OperationContract(Action = Remote.PalPlusApiHeaderNames.HeaderNamespace + "GetEventMessageId", ReplyAction = "*")]
        [XmlSerializerFormat]
        long GetEventMessageId();

		/// <summary>
		/// Gets the event messages from server.
		/// </summary>
		/// <param name="request"></param>
		/// <returns>The event messages.</returns>
		[OperationContract(Action = Remote.PalPlusApiHeaderNames.HeaderNamespace + "GetEventMessages", ReplyAction = "*")]
		[XmlSerializerFormat]
		GetEventMessagesResponse GetEventMessages(GetEventMessagesRequest request);

        /// <summary>
        /// Adds a data logging subscription with the given subscription.
        /// </summary>
        /// <param name="clientId">The client identifier.</param>
        /// <param name="subscription">The subscription parameters.</param>
        /// <returns>The subscription identifier.</returns>
        [OperationContract(Action = Remote.PalPlusApiHeaderNames.HeaderNamespace + "AddDataLoggingSubscription", ReplyAction = "*")]
        [XmlSerializerFormat]
        int AddDataLoggingSubscription(Guid clientId, StatusSubscriptionType subscription);

        /// <summary>
        /// Removes data logging subscription with the given identifier.
        /// </summary>
        /// <param name="subscriptionId">The subscription identifier.</param>
        [OperationContract(Action = Remote.PalPlusApiHeaderNames.HeaderNamespace + "RemoveDataLoggingSubscription", ReplyAction = "*")]
        [XmlSerializerFormat]
        void RemoveDataLoggingSubscription(int subscriptionId);

        /// <summary>
        /// Gets the protocol informations.
        /// </summary>
        /// <returns>The protocol information.</returns>
        [OperationContract(Action = Remote.PalPlusApiHeaderNames.HeaderNamespace + "GetProtocolInformation", ReplyAction = "*")]
        [XmlSerializerFormat]
        string[] GetProtocolInformation();

		/// <summary>
		/// Try to lock the resourcen in the given resource list.
		/// Use clientId to identify the lock owner. If a lock is currently
		/// in use it cannot be taken over.
		/// </summary>
		/// <param name="clientId">Client identifier.</param>
		/// <param name="resource">Resource or resource list to request.</param>
		/// <returns>Returns if the resource is locked.</returns>
		[OperationContract(Action = Remote.PalPlusApiHeaderNames.HeaderNamespace + "LockResource", ReplyAction = "*")]
		[XmlSerializerFormat]
		bool LockResource(Guid clientId, RobotResources resource);

		/// <summary>
		/// Unlocks all the locked resources in the given resource list.
		/// Use the clientId to identify the lock owner.
		/// </summary>
		/// <param name="clientId">Client identifier.</param>
		/// <param name="resource">Resource or resource list to release.</param>
		/// <returns>Returns if the resource is unlocked.</returns>
		[OperationContract(Action = Remote.PalPlusApiHeaderNames.HeaderNamespace + "UnlockResource", ReplyAction = "*")]
		[XmlSerializerFormat]
		bool UnlockResource(Guid clientId, RobotResources resource);

		/// <summary>
		/// Check if the resource in the given resource list are lockable.
		/// Use the clientId to identify the lock owner.
		/// </summary>
		/// <param name="clientId">Client identifier.</param>
		/// <param name="resource">Resource or resource list to check.</param>
		/// <returns>Returns if the resource is lockable.</returns>
		[OperationContract(Action = Remote.PalPlusApiHeaderNames.HeaderNamespace + "CanLockResource", ReplyAction = "*")]
		[XmlSerializerFormat]
		bool CanLockResource(Guid clientId, RobotResources resource);

		/// <summary>
		/// Opens a logical client session with given status and information about client.
		/// </summary>
		/// <param name="clientId">Persistent id of the caller assigned from application logic that must be distinctive for caller.</param>
		/// <param name="role">The role of the caller that defines the effective access to the PalPlus webservice object model (PWOM).</param>
		/// <param name="description">The description of the client (for example executable name).</param>
		/// <returns>The unique identifier of the session created for the client.</returns>
		[OperationContract(Action = Remote.PalPlusApiHeaderNames.HeaderNamespace + "OpenClientSession", ReplyAction = "*")]
		[XmlSerializerFormat]
		Guid OpenClientSession(Guid clientId, string role, string description);

		/// <summary>
		/// Closes the logical client session.
		/// </summary>
		/// <param name="clientId">Session id.</param>
		[OperationContract(Action = Remote.PalPlusApiHeaderNames.HeaderNamespace + "CloseClientSession", ReplyAction = "*")]
		[XmlSerializerFormat]
		void CloseClientSession(Guid clientId);

        /// <summary>
        /// Returns information about dat state.
        /// </summary>
        /// <returns>Returns dat state version.</returns>
        [OperationContract(Action = Remote.PalPlusApiHeaderNames.HeaderNamespace + "GetDataVersion", ReplyAction = "*")]
        [XmlSerializerFormat]
        DataVersionType GetDataVersion();

		/// <summary>
		/// Generic message handler to dispatch webservice calls.
		/// </summary>
		/// <param name="requestMessage">The request message.</param>
		/// <returns>Response message.</returns>
		[OperationContract(Action = "*", ReplyAction = "*")]
		Message ProcessMessage(Message requestMessage);
	}
}
