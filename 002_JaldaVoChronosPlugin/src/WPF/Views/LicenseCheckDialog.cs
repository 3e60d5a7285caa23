using System.Windows;
using System.ComponentModel;

namespace JaldaVo.Chronos.Plugin.WPF.Views
{
    /// <summary>
    /// License check failed dialog
    /// </summary>
    public abstract class LicenseCheckDialog : Window
    {
    }
}
