/*
 * Registers itself as a client message inspector when the endpoint behavior is applied. From then
 * on it adds a header to every outgoing request, with the header's name and namespace taken from
 * PalPlusApiHeaderNames and, as its value, the client id given to the constructor. The binding,
 * dispatch, validation and reply hooks do nothing.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// Adds the client id header (<see cref="PalPlusApiHeaderNames"/>) to every request of an
    /// endpoint, for transports without sessions.
    /// </summary>
    internal class MessageHeaderBehavior : IEndpointBehavior, IClientMessageInspector
    {
        private readonly Guid clientId;

        public MessageHeaderBehavior(Guid clientId)
        {
            this.clientId = clientId;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // The same instance becomes the inspector of the endpoint's client runtime, so every
            // request of that endpoint carries the one clientId.
            clientRuntime.MessageInspectors.Add(this);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // The "D" format writes the GUID as 32 hex digits in groups of 8-4-4-4-12 separated by
            // hyphens. No correlation state is needed, so null is returned.
            request.Headers.Add(MessageHeader.CreateHeader(PalPlusApiHeaderNames.KeyName, PalPlusApiHeaderNames.HeaderNamespace, clientId.ToString("D")));
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }
}
