using System.Windows.Forms.Integration;

namespace Telbezo.Palplus.Integration.Controls.Base
{
    /// <summary>
    /// The WinForms host of the WPF views that the Forms wrappers show.
    /// </summary>
    public class ElementHost2 : ElementHost
    {
    }
}
