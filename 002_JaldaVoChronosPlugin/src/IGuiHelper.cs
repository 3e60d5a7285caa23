using System.Threading.Tasks;
using System.Windows.Forms;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// The host's GUI: its main window, and a task factory that runs actions on the GUI thread.
    /// </summary>
    public interface IGuiHelper
    {
        IWin32Window MainWindow { get; }

        TaskFactory GuiTaskFactory { get; }
    }
}
