/*
 * Label that draws an optional bold title, followed by a colon and then its text in the regular
 * font on the same line, with an optional one-pixel line along the bottom edge. All drawing
 * happens in PaintControl, which the constructor attaches to the Paint event. Each property setter
 * repaints at once when its value actually changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
    public class TitledLabel : Control
    {
        private bool _line;
        private int _textMargin;
        private string _title = String.Empty;
        private string _text = String.Empty;

        public TitledLabel()
        {
            Paint += PaintControl;
        }

        private void PaintControl(object sender, PaintEventArgs e)
        {
            StringFormat textFormat = new StringFormat
            {
                LineAlignment = StringAlignment.Center
            };
            // The drawing area starts TextMargin pixels from the left edge and fills the rest of
            // the width.
            Rectangle clientArea = new Rectangle(TextMargin, 0, ClientRectangle.Width - TextMargin, ClientRectangle.Height);
            Graphics grafics = e.Graphics;
            grafics.Clear(BackColor);

            // The title text is non-empty exactly when Title is set, which selects between the two
            // drawing branches below.
            String titleText = !String.IsNullOrEmpty(Title) ? Title + ": " : String.Empty;
            if (!String.IsNullOrEmpty(titleText))
            {
                // A bold copy of the control font is created for each paint and disposed
                // afterwards.
                using (Font titleFont = new Font(Font.Name, Font.Size, FontStyle.Bold))
                {
                    using (Brush brush = new SolidBrush(ForeColor))
                    {
                        grafics.DrawString(titleText, titleFont, brush, clientArea, textFormat);
                        // The text starts right after the measured width of the title; for
                        // example, a title 60 px wide puts the text at TextMargin + 60.
                        SizeF titleSize = grafics.MeasureString(titleText, titleFont);
                        RectangleF textArea = new RectangleF(clientArea.X + titleSize.Width, clientArea.Y, clientArea.Width - titleSize.Width, clientArea.Height);
                        grafics.DrawString(Text ?? String.Empty, Font, brush, textArea, textFormat);
                    }
                }
            }
            else
            {
                using (Brush brush = new SolidBrush(ForeColor))
                {
                    grafics.DrawString(Text ?? String.Empty, Font, brush, clientArea, textFormat);
                }
            }

            if (DrawLine)
            {
                using (Pen pen = new Pen(ForeColor, 1))
                {
                    // Draws on the bottom pixel row in the text colour.
                    grafics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue(0)]
        public Int32 TextMargin
        {
            get
            {
                return _textMargin;
            }
            set
            {
                if (_textMargin != value)
                {
                    _textMargin = value;
                    Refresh();
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue("")]
        public String Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (_title != value)
                {
                    // Null is stored as empty, so painting and later comparisons never see null.
                    _title = value ?? String.Empty;
                    Refresh();
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue(false)]
        public Boolean DrawLine
        {
            get
            {
                return _line;
            }
            set
            {
                if (_line != value)
                {
                    _line = value;
                    Refresh();
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue("")]
        public override String Text
        {
            get
            {
                return _text;
            }
            set
            {
                if (_text != value)
                {
                    _text = value ?? String.Empty;
                    Refresh();
                }
            }
        }
    }
}
