/*
 * Extends the parameter edit view by appending one link row per child that ModuleScreenModel
 * reports, placed after the parameter rows. Enter or a click on a link asks the model to show that
 * child.
 */
using System.Windows.Forms;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.CustomControls;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows a module: its parameters and, below them, its visible children; Enter on a child opens
    /// the child's screen.
    /// </summary>
    public class ModuleScreenView : ParameterEditScreenView
    {
        protected override void CreateView()
        {
            // Parameter rows are added first, so the links always follow them.
            CreateParameterView();

            var model = ScreenModel as ModuleScreenModel;
            // With any other model type, only the parameters are shown.
            if (model == null)
            {
                return;
            }

            foreach (MachineObjectReference child in model.Children)
            {
                // Each row's key and click handlers capture their own child reference.
                var reference = child;
                var item = new LinkListViewItem { Caption = reference.ObjectName, DataObject = reference };
                item.KeyDown += (sender, args) =>
                {
                    if (args.KeyCode == Keys.Return)
                    {
                        args.Handled = true;
                        model.ShowChild(reference);
                    }
                };
                item.Click += (sender, args) => model.ShowChild(reference);
                ParameterList.AddItem(item);
            }
        }
    }
}
