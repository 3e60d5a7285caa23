using System;
using System.ServiceModel;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi.Remote;

namespace Telbezo.Palplus.PalPlusApi.Routing
{
    /// <summary>
    /// Service interface dedicated for clients to subscription for
    /// notification of new messages in event queue.
    /// </summary>
    [ServiceContract(
        CallbackContract = typeof(IEventingCallback),
        Namespace = PalPlusApiHeaderNames.HeaderNamespace)]
    internal interface IEventingService : IDisposable
    {
        /// <summary>
        /// Subscribes for receiving notification about events, asynchronous 
        /// receiving event is delivered with <see cref="IEventingCallback.OnEventAvailable"/>.
        /// </summary>
        [OperationContract(Action = PalPlusApiHeaderNames.HeaderNamespace + "Subscribe", ReplyAction = "*")]
        void Subscribe();

        /// <summary>
        /// Unsubscribes from events.
        /// </summary>
        /// <remarks>
        /// Client gracefully unsubscribing from server before terminating channel.
        /// </remarks>
        [OperationContract(Action = PalPlusApiHeaderNames.HeaderNamespace + "Unsubscribe", ReplyAction = "*")]
        void Unsubscribe();
    }
}
