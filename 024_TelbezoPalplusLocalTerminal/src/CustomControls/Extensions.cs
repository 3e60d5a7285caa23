/*
 * Helpers that find a control's form and set or clear form ownership.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
	/// <summary>
	/// Extensions class
	/// </summary>
	internal static class Extensions
	{
		internal static Form FindForm(this Control control)
		{
			var stack = new Stack<Control>();
			stack.Push(control);
			while (stack.Peek().Parent != null) stack.Push(stack.Peek().Parent);
			// A Stack enumerates from the last item pushed, so this returns the outermost Form
			// among the control and its ancestors, or null if there is none.
			return stack.FirstOrDefault(ctrl => ctrl is Form) as Form;
		}

		internal static void AddOwnedForm(this Form owner, Form ownedForm)
		{
			ownedForm.Owner = owner;
		}

		internal static void RemoveOwnedForm(this Form owner, Form ownedForm)
		{
			if (!ownedForm.IsDisposed)
			{
				ownedForm.Owner = null;
			}
		}
	}
}
