/*
 * Registers a property sheet for .cam and .cem files that appears only when exactly one file is
 * selected. CanShowSheet records the selection, and CreatePages then builds one MethodPropertyPage
 * for each recorded path, which here means one page. The page loads its file itself from the
 * sheet's selected paths.
 */
using System;
using System.Collections.Generic;
using SharpShell.SharpPropertySheet;
using System.Runtime.InteropServices;
using SharpShell.Attributes;

// ReSharper disable once CheckNamespace
namespace ShellMethodPreview
{
    [COMServerAssociation(AssociationType.ClassOfExtension, ".cam", ".cem")]
    [DisplayName("Chronos / PAL Sample Control Property Sheet Handler")]
    [ComVisible(true)]
    [Guid("ED10B206-8B27-4FE4-96BD-B9115865C884")]
    public class MethodPropertySheet : SharpPropertySheet
    {
        private readonly List<string> mFilesToShow = new List<string>();

        #region SharpPropertySheet Members

        /// <summary>
        /// The list is cleared first so repeated calls reflect only the current selection.
        /// </summary>
        protected override bool CanShowSheet()
        {
            // We only need a single file
            mFilesToShow.Clear();
            mFilesToShow.AddRange(SelectedItemPaths);
            return mFilesToShow.Count == 1;
        }

        protected override IEnumerable<SharpPropertyPage> CreatePages()
        {
            var methodPages = new List<MethodPropertyPage>();
            foreach (string filePath in mFilesToShow)
            {
                var page = new MethodPropertyPage();
                try
                {
                    methodPages.Add(page);
                }
                    // ReSharper disable once EmptyGeneralCatchClause
                catch
                {
                }
            }
            return methodPages;
        }

        #endregion
    }
}
