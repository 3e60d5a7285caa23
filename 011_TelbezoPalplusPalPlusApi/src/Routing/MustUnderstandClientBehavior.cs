using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Telbezo.Palplus.PalPlusApi.Routing
{
    /// <summary>
    /// Whether a client proxy checks the headers a reply marks as to be understood: the work of
    /// System.ServiceModel's MustUnderstandBehavior on a client endpoint, whose
    /// AddBindingParameters Mono does not implement (it throws when the channel is created).
    /// </summary>
    internal sealed class MustUnderstandClientBehavior : IEndpointBehavior
    {
        private readonly bool validate;

        public MustUnderstandClientBehavior(bool validate)
        {
            this.validate = validate;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.ValidateMustUnderstand = validate;
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
