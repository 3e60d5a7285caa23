using System;
using System.Drawing;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
    /// <summary>
    /// Provides an offscreen area to draw on and draws it, when requested.
    /// </summary>
    internal class OffScreen : IDisposable
    {
        /// <summary>
        /// The BITMAP that acts as an offscreen drawing area.
        /// </summary>
        private Bitmap bitmap;

        private static readonly Logger logger = LogManager.GetLogger(typeof(OffScreen).FullName);
        /// <summary>
        /// Specify the size for the offscreen area. Needed before drawing.
        /// </summary>
        /// <param name="size">The size of the offscreen area.</param>
        public void SetSize(Size size)
        {
            // Allocates only when no bitmap exists or the size changed. The old bitmap is disposed
            // first. Width and height must be positive for the Bitmap constructor.
            if (bitmap == null)
            {
                bitmap = new Bitmap(size.Width, size.Height);
            }
            else if (size.Width != bitmap.Width || size.Height != bitmap.Height)
            {
                bitmap.Dispose();
                bitmap = new Bitmap(size.Width, size.Height);
            }
        }

        /// <summary>
        /// Returns the graphics object that allows to draw to the offscreen area.
        /// </summary>
        /// <returns>The offscreen area's graphics object.</returns>
        public Graphics GetGraphics()
        {
            // Before SetSize there is nothing to draw on, so null is returned.
            if (bitmap == null)
            {
                logger.Warn("The size of the offscreen has to be specified before drawing.");
                return null;
            }
            // Each call returns a new Graphics that the caller must dispose.
            return Graphics.FromImage(bitmap);
        }

        /// <summary>
        /// Draw the content of the offscreen area to a specified graphics object.
        /// </summary>
        /// <param name="graphics">The target graphics object.</param>
        public void DrawTo(Graphics graphics)
        {
            if (graphics == null)
            {
                throw new ArgumentNullException("graphics");
            }

            if (bitmap != null)
            {
                // Drawn unscaled at the target origin. Nothing is drawn before SetSize.
                graphics.DrawImage(bitmap, 0, 0);
            }
        }

        /// <summary>
        /// Class destructor
        /// </summary>
        ~OffScreen()
        {
            Dispose();
        }

        #region IDisposable Members

        /// <summary>
        /// Dispose all memory used by this object.
        /// </summary>
        public void Dispose()
        {
            if (bitmap != null)
            {
                bitmap.Dispose();
                bitmap = null;
            }
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
