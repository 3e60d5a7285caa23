using System.Collections.Generic;

namespace Telbezo.Palplus.Integration.Controls.ValveDriveControl.Model
{
    /// <summary>
    /// A groove of an injector valve: the ports it joins in one valve position.
    /// </summary>
    public class Groove
    {
        public Groove(IEnumerable<int?> ports)
        {
            Ports = new List<int?>(ports);
        }

        public List<int?> Ports { get; private set; }
    }
}
