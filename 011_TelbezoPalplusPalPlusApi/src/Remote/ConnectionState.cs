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
		Offline,
		Connecting,
		ChangingDriverMode,
		LatentConnected,
		DeviceConnectionRestored
	}
}

namespace Telbezo.Palplus.PalPlusApi.Remote
{
	/// <summary>
	/// Carries a change of the connection state of the remote machine service.
	/// </summary>
	public class ConnectionStateEventArgs : System.EventArgs
	{
		public ConnectionStateEventArgs(ConnectionState previousState, ConnectionState state)
		{
			PreviousState = previousState;
			State = state;
		}

		public ConnectionState PreviousState { get; private set; }

		public ConnectionState State { get; private set; }
	}

	/// <summary>
	/// Reports the progress of a connection attempt: a status text and how many of the total
	/// steps are completed.
	/// </summary>
	public class ConnectionProgressEventArgs : System.EventArgs
	{
		public ConnectionProgressEventArgs(string statusText, int completed, int totalTasks)
		{
			StatusText = statusText;
			Completed = completed;
			TotalTasks = totalTasks;
		}

		public string StatusText { get; private set; }

		public int Completed { get; private set; }

		public int TotalTasks { get; private set; }
	}
}
