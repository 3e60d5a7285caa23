// Stand-in for SharpShell's SharpShell.SharpPropertySheet: the property sheet base as the shell's
// Properties dialog drives it (IShellExtInit hands in the selection, IShellPropSheetExt asks for
// the pages and tells a page it became active), and the page base.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SharpShell.SharpPropertySheet
{
    /// <summary>The shell hands the selected items to the extension.</summary>
    public interface IShellExtInit
    {
        void Initialize(IEnumerable<string> selectedItemPaths);
    }

    /// <summary>The Properties dialog: collects the pages, then activates the one shown.</summary>
    public interface IShellPropSheetExt
    {
        void AddPages(Action<SharpPropertyPage> addPage);

        void SetActive(SharpPropertyPage page);
    }

    public abstract class SharpPropertySheet : IShellExtInit, IShellPropSheetExt
    {
        /// <summary>The paths of the items the shell selected.</summary>
        public IEnumerable<string> SelectedItemPaths { get; private set; } = new string[0];

        /// <summary>Whether the sheet is offered for the selection.</summary>
        protected abstract bool CanShowSheet();

        /// <summary>The pages of the sheet.</summary>
        protected abstract IEnumerable<SharpPropertyPage> CreatePages();

        void IShellExtInit.Initialize(IEnumerable<string> selectedItemPaths)
        {
            SelectedItemPaths = selectedItemPaths.ToList();
        }

        void IShellPropSheetExt.AddPages(Action<SharpPropertyPage> addPage)
        {
            if (!CanShowSheet())
            {
                return;
            }
            foreach (var page in CreatePages())
            {
                page.OnPropertyPageInitialised(this);
                addPage(page);
            }
        }

        void IShellPropSheetExt.SetActive(SharpPropertyPage page)
        {
            page.OnPropertyPageSetActive();
        }
    }

    public class SharpPropertyPage : UserControl
    {
        /// <summary>The title of the page's tab.</summary>
        public string PageTitle { get; set; }

        protected internal virtual void OnPropertyPageInitialised(SharpPropertySheet parent)
        {
        }

        protected internal virtual void OnPropertyPageSetActive()
        {
        }
    }
}
