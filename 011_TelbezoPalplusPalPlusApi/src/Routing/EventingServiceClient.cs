/*
 * Duplex WCF client proxy for the eventing contract: Subscribe and Unsubscribe go straight to the
 * channel, and callbacks arrive through the supplied instance context.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Telbezo.Palplus.PalPlusApi.Routing
{
    internal class EventingServiceClient : DuplexClientBase<IEventingService>, IEventingService
    {
        public EventingServiceClient(InstanceContext instanceContext, Binding binding, EndpointAddress endpoint) :
            base(instanceContext, binding, endpoint)
        {
        }


        public void Subscribe()
        {
            Channel.Subscribe();
        }

        public void Unsubscribe()
        {
            Channel.Unsubscribe();
        }
    }
}
