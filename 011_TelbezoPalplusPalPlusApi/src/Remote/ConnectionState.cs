using System.Linq;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
	/// <summary>
	/// Represents the state of the connection.
	/// </summary>
	public enum ConnectionState
	{
		/// <summary>
		/// Disconnected from the remote host.
		/// </summary>
		Disconnected,

		/// <summary>
		/// Reconnecting in the background.
		/// </summary>
		Reconnecting,

		/// <summary>
		/// Connected to the remote host.
		/// </summary>
		Connected,

		/// <summary>
		/// Set if maintenance client acts as remote controlled by server (this client should serve as callback handler)
		/// </summary>
		InternalConnected,

		/// <summary>
		/// Connection while the system is in offline and access is emulated using local dump file
		/// </summary>
		Offline
	}
}
