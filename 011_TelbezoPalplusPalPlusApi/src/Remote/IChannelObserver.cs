using System;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using NLog;


namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
	/// Allows observing the channel to the server.
    /// </summary>
	internal interface IChannelObserver: IDisposable
    {
        /// <summary>
        /// Start channel observer.
        /// </summary>
        void Start();

        /// <summary>
        /// Stop channel observer.
        /// </summary>
        void Stop();

        /// <summary>
        /// Start observation.
        /// </summary>
        /// <param name="clientProxy">Client proxy to be observe (use <c>null</c> to dettach).</param>
        void BeginObserve(PalPlusMachineWebserviceSoapClient clientProxy);

        /// <summary>
        /// End observation if proxy is given.
        /// </summary>
        /// <param name="clientProxy">Client proxy to be not observed anymore.</param>
        void EndObserve(PalPlusMachineWebserviceSoapClient clientProxy);
    }
}
