/*
 * Lets a control receive collector data packages through a single Update call.
 */
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;

namespace Telbezo.Palplus.Integration.Driver.Controls
{
    public interface IDataCollectorControl
    {
        void Update(ControlCollectorDataPackage collectorDataPackage);
    }
}
