using System;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
	/// <summary>
	/// Receives events and forward them to all connected consumers via the service facade.
	/// </summary>
	public interface IEventReceiver : IDisposable
	{
        /// <summary>
        /// Start event polling.
        /// </summary>
        void Start();

        /// <summary>
        /// Stop event polling.
        /// </summary>
        void Stop();
    }
}
