// Stands in for the instrument's server (the robot's own web service, which cannot be had): its
// faults. An exception of the simulation reaches the client as a fault whose code names the
// exception's type, which 011's client (RemoteServiceBase.ResurrectInnerException) raises again
// as that Pal exception.
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace InstrumentHost
{
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class PalFaultsAttribute : Attribute, IServiceBehavior, IErrorHandler
    {
        private const string FaultNamespace = "http://api.example/pal3/api/v1/";

        /// <summary>
        /// A fault with the given code (the name of a Pal exception type) and reason.
        /// </summary>
        internal static FaultException CreateFault(string code, string reason)
        {
            return new FaultException(new FaultReason(reason), FaultCode.CreateReceiverFaultCode(code, FaultNamespace));
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
            Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher dispatcher in serviceHostBase.ChannelDispatchers)
            {
                dispatcher.ErrorHandlers.Add(this);
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public bool HandleError(Exception error)
        {
            return false;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            if (error is FaultException)
            {
                return;
            }
            var faultException = CreateFault(error.GetType().Name, error.Message);
            fault = Message.CreateMessage(version, faultException.CreateMessageFault(), faultException.Action);
        }
    }
}
