// Stand-in for SharpShell's SharpShell.SharpPreviewHandler: the preview handler base as the shell's
// preview pane drives it (IInitializeWithFile hands in the file, IPreviewHandler the host window
// and the preview call), and the control a handler returns.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SharpShell.SharpPreviewHandler
{
    /// <summary>The shell hands the selected file to the handler.</summary>
    public interface IInitializeWithFile
    {
        void Initialize(string pszFilePath, uint grfMode);
    }

    /// <summary>The preview pane: the host window and area, then the preview itself.</summary>
    public interface IPreviewHandler
    {
        void SetWindow(IntPtr hwnd, Rectangle rect);

        void DoPreview();
    }

    public abstract class SharpPreviewHandler : IInitializeWithFile, IPreviewHandler
    {
        private IntPtr mHostWindow;
        private Rectangle mHostRect;
        private PreviewHandlerControl mPreviewControl;

        /// <summary>The file the shell selected for preview.</summary>
        public string SelectedFilePath { get; private set; }

        /// <summary>Creates the control that previews <see cref="SelectedFilePath"/>.</summary>
        protected abstract PreviewHandlerControl DoPreview();

        void IInitializeWithFile.Initialize(string pszFilePath, uint grfMode)
        {
            SelectedFilePath = pszFilePath;
        }

        void IPreviewHandler.SetWindow(IntPtr hwnd, Rectangle rect)
        {
            mHostWindow = hwnd;
            mHostRect = rect;
            if (mPreviewControl != null)
            {
                mPreviewControl.Bounds = rect;
            }
        }

        void IPreviewHandler.DoPreview()
        {
            mPreviewControl = DoPreview();
            mPreviewControl.Bounds = mHostRect;
            // The shell parents the control into its preview window.
            Control.FromHandle(mHostWindow).Controls.Add(mPreviewControl);
        }
    }

    public class PreviewHandlerControl : UserControl
    {
    }
}
