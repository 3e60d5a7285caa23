/*
 * Data logging publisher that simulates sending packets, waits for the next event and stops.
 */
namespace Telbezo.Palplus.Base.Messaging
{
    public interface IDataLoggerPublisher
    {
        void SimulatSendPacket(DataLoggingPacket packet);
        bool WaitNextEvent();
        void Stop();
    }
}
