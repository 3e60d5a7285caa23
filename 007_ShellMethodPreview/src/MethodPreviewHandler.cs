using SharpShell.SharpPreviewHandler;
using SharpShell.Attributes;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System;
using System.Linq;
using ShellMethodPreview.Properties;

namespace ShellMethodPreview
{
    /// <summary>
    /// The MethodPreviewHandler is a shell preview handler for Chronos / PAL Sample Control method files.
    /// </summary>
    /// <remarks>
    /// This uses SharpShell.
    /// </remarks>
    [COMServerAssociation(AssociationType.ClassOfExtension, ".cam", ".cem")]
    [DisplayName("Chronos / PAL Sample Control method preview handler")]
    [Guid("B9370363-BD5E-4BA8-8BA3-1F9569D1FA13")]
    [PreviewHandler]
    [ComVisible(true)]
    public class MethodPreviewHandler
        : SharpPreviewHandler
    {
        /// <summary>
        /// Creates the preview control which will provide the xml file's preview.
        /// </summary>
        /// <returns>
        /// The form to use as a preview.
        /// </returns>
        protected override PreviewHandlerControl DoPreview()
        {
            // The control is returned even without a path, so the host always gets a pane; it then
            // shows only the labels it starts with.
            var previewControl = new ChronosMethodPreviewControl();

            //	Get the text from the selected file.
            if (!string.IsNullOrEmpty(SelectedFilePath))
            {
                // The control catches its own read and parse errors and shows them as text, so a
                // bad file yields a message in the pane.
                previewControl.DoPreview(SelectedFilePath);
            }

            //	Return the configured control
            return previewControl;
        }
    }
}
