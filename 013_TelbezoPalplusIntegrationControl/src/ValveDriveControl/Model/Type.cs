using System.Windows;
using System.Windows.Media.Imaging;

namespace Telbezo.Palplus.Integration.Controls.ValveDriveControl.Model
{
    /// <summary>
    /// An icon drawn on the diagram: a connection type (pump, loop, column, ...) or a flow arrow.
    /// </summary>
    public class Type
    {
        public string Name { get; set; }

        public Point Point { get; set; }

        public BitmapSource Icon { get; set; }
    }
}
