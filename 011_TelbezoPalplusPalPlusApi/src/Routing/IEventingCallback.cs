using System;
using System.ServiceModel;
// ReSharper disable InconsistentNaming
namespace Telbezo.Palplus.PalPlusApi.Routing
{
    /// <summary>
    /// Interface defines callback contract for subscribed clients.
    /// </summary>
    public interface IEventingCallback
    {
        /// <summary>
        /// Notification from server to client about available event with defined id, 
        /// that should be pulled from server via <see cref="IRouterService.GetEventMessages"/>
        /// </summary>
        /// <param name="id">Identifier of the event</param>
        [OperationContract(IsOneWay = true,
            Action = Remote.PalPlusApiHeaderNames.HeaderNamespace + "OnEventAvailable")]
        [XmlSerializerFormat]
        void OnEventAvailable(long id);
    }
}
