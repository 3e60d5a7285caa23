using System;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
	/// <summary>
	/// Receives events and forward them to all connected consumers via the service facade.
	/// </summary>
	public interface IStatusReceiver : IDisposable
	{
		/// <summary>
		/// Connect to LoggerServiceStub and start message loop.
		/// </summary>
		void Connect();

		/// <summary>
		/// Disconnect from LoggerServiceStub if not already done.
		/// </summary>
		void Disconnect();

        /// <summary>
        /// Start status polling.
        /// </summary>
        void Start();

        /// <summary>
        /// Stop status polling.
        /// </summary>
        void Stop();
    }
}
