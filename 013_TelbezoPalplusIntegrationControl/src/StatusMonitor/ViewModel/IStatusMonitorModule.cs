/*
 * Module contract that takes a service factory in Initialize, with Connect, Disconnect and an
 * IsAvailable flag.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Controls.StatusMonitor.ViewModel
{
    internal interface IStatusMonitorModule
    {
        void Initialize(IServiceFactory factory);

        bool IsAvailable { get; }

        void Connect();

        void Disconnect();
    }
}
