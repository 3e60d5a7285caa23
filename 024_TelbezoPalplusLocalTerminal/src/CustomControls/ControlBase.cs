/*
 * Base control that gives derived controls DPI-compensated Tahoma fonts and lets the rotary wheel
 * keys and the left and right arrow keys reach the control. The constructor measures the
 * horizontal DPI once into FontScalingFactor. The four font properties create their fonts lazily
 * from that factor and cache them until Dispose releases them.
 */
using System.Drawing;
using System.Windows.Forms;
using Telbezo.Palplus.LocalTerminal.Application.Configuration;

namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
    public class ControlBase : Control
    {
        private Font defaultFontRegular;
        private Font defaultFontBold;
        private Font smallDefaultFontRegular;
        private Font smallDefaultFontBold;
        /// <summary>
        /// Ratio of the current horizontal DPI to 96; it falls back to 1.0 when the DPI reads as
        /// zero or negative.
        /// </summary>
        protected float FontScalingFactor
        {
            get; private set;
        }

        protected const float DesignDpi = 96.0f;

        public ControlBase()
        {
            SetFontScalingFactor();

            PreviewKeyDown += HandlePreviewKeyDown;
        }

        /// <summary>
        /// Marking these keys as input keys makes them arrive as KeyDown on the control instead of
        /// being consumed as navigation keys.
        /// </summary>
        private static void HandlePreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if ((e.KeyCode == UIConfiguration.WheelCounterClockwise) ||
                (e.KeyCode == UIConfiguration.WheelClockwise) ||
                (e.KeyCode == Keys.Left) ||
                (e.KeyCode == Keys.Right))
            {
                e.IsInputKey = true;
            }
        }

        private void SetFontScalingFactor()
        {
            using (Graphics g = CreateGraphics())
            {
                // A DPI of zero or below would give a zero or negative factor, and the font sizes
                // divide by this factor.
                if (g.DpiX <= 0.0f)
                {
                    FontScalingFactor = 1.0f;
                    return;
                }
                // Example: at 120 DPI the factor is 120 / 96 = 1.25.
                FontScalingFactor = g.DpiX / DesignDpi;
            }
        }

        protected Font DefaultFontRegular
        {
            get
            {
                if (defaultFontRegular == null)
                {
                    // The point size is divided by the factor so the pixel height stays as
                    // designed: at 120 DPI, 10 / 1.25 = 8 pt, about 13.3 px, which is the same as
                    // 10 pt at 96 DPI.
                    defaultFontRegular = new Font("Tahoma", 10.0f / FontScalingFactor, FontStyle.Regular);
                }
                return defaultFontRegular;
            }
        }

        protected Font DefaultFontBold
        {
            get
            {
                if (defaultFontBold == null)
                {
                    defaultFontBold = new Font("Tahoma", 10.0f / FontScalingFactor, FontStyle.Bold);
                }
                return defaultFontBold;
            }
        }

        protected Font SmallDefaultFontRegular
        {
            get
            {
                if (smallDefaultFontRegular == null)
                {
                    // The same compensation applies to the 8 pt design size; at 120 DPI this
                    // becomes 6.4 pt.
                    smallDefaultFontRegular = new Font("Tahoma", 8.0f / FontScalingFactor, FontStyle.Regular);
                }
                return smallDefaultFontRegular;
            }
        }

        protected Font SmallDefaultFontBold
        {
            get
            {
                if (smallDefaultFontBold == null)
                {
                    smallDefaultFontBold = new Font("Tahoma", 8.0f / FontScalingFactor, FontStyle.Bold);
                }
                return smallDefaultFontBold;
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"></see> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each field is cleared after disposal, so a getter called afterwards creates a
                // new font instead of returning a disposed one.
                if (defaultFontRegular != null)
                {
                    defaultFontRegular.Dispose();
                    defaultFontRegular = null;
                }
                if (defaultFontBold != null)
                {
                    defaultFontBold.Dispose();
                    defaultFontBold = null;
                }
                if (smallDefaultFontRegular != null)
                {
                    smallDefaultFontRegular.Dispose();
                    smallDefaultFontRegular = null;
                }
                if (smallDefaultFontBold != null)
                {
                    smallDefaultFontBold.Dispose();
                    smallDefaultFontBold = null;
                }
            }

            base.Dispose(disposing);
        }
    }
}
