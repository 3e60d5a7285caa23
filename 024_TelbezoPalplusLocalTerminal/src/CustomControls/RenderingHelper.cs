/*
 * Measures, word-wraps and paints a block made of an optional title and an optional text, each in
 * its own font. MeasureSize and DrawText both sort the pair of strings through GetContent and lay
 * out the same padded blocks, so the size from one fits what the other paints. TextColor paints
 * the strings and the border, and BackColor yields the two separator shades. WordWrap rewrites a
 * string in place before it is measured or drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
    internal sealed class RenderingHelper
    {
        /// <summary>
        /// Pixel margin put around each block and between the title and the text.
        /// </summary>
        const int Padding = 4;

        Font _titleFont;
        Font _textFont;

        /// <summary>
        /// Hidden so that an instance always receives both fonts.
        /// </summary>
        private RenderingHelper() { }

        internal RenderingHelper(Font titleFont, Font textFont)
        {
            _titleFont = titleFont;
            _textFont = textFont;
        }

        /// <summary>
        /// Read only by DrawText, which darkens and lightens it for the separator under the title.
        /// </summary>
        Color _backColor;
        internal Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        /// <summary>
        /// Colors both the strings and the border.
        /// </summary>
        Color _textColor;
        internal Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; }
        }

        /// <summary>
        /// Rounds each measured size up to whole pixels and takes the wider block as the width.
        /// With both strings null or empty, the result is 0 by 0.
        /// </summary>
        internal Size MeasureSize(Graphics g, String title, String text)
        {
            Size size = new Size();
            SizeF measuredSize;
            var content = GetContent(title, text);
            switch (content)
            {
                case Content.TitleAndText:
                    measuredSize = g.MeasureString(title, _titleFont);
                    // The title gets padding above and below. The text gets it only below, because
                    // the gap between them is added where the heights are summed. Example: heights 14.2 and 12.6
                    // give 15+8=23 and 13+4=17, so 23+4+17=44.
                    Int32 titleHeight = (Int32)Math.Ceiling(measuredSize.Height) + Padding + Padding;
                    Int32 titleWidth = (Int32)Math.Ceiling(measuredSize.Width) + Padding + Padding;

                    size.Width = titleWidth;

                    measuredSize = g.MeasureString(text, _textFont);
                    Int32 textHeight = (Int32)Math.Ceiling(measuredSize.Height) + Padding;
                    Int32 textWidth = (Int32)Math.Ceiling(measuredSize.Width) + Padding + Padding;
                    if (size.Width < textWidth)
                    {
                        size.Width = textWidth;
                    }

                    size.Height = titleHeight + Padding + textHeight;
                    break;
                case Content.TitleOnly:
                    measuredSize = g.MeasureString(title, _titleFont);
                    titleHeight = (Int32)Math.Ceiling(measuredSize.Height) + Padding + Padding;
                    titleWidth = (Int32)Math.Ceiling(measuredSize.Width) + Padding + Padding;

                    size.Height = titleHeight;
                    size.Width = titleWidth;
                    break;
                case Content.TextOnly:
                    measuredSize = g.MeasureString(text, _textFont);
                    // On its own, the text gets padding above and below, the same as a lone title.
                    textHeight = (Int32)Math.Ceiling(measuredSize.Height) + Padding + Padding;
                    textWidth = (Int32)Math.Ceiling(measuredSize.Width) + Padding + Padding;

                    size.Height = textHeight;
                    size.Width = textWidth;
                    break;
                default:
                    break;
            }
            return size;
        }

        /// <summary>
        /// Split with no separators breaks on any white space, so existing line breaks and runs of
        /// spaces are dropped. The words are then rejoined with single spaces or newlines. A null
        /// text throws at Split.
        /// </summary>
        internal void WordWrap(Graphics g, Int32 targetWidth, ref String text)
        {
            IEnumerable<String> words = text.Split();
            words = words.Where(s => !string.IsNullOrEmpty(s));
            text = string.Join(string.Empty, WordWrap(g, words, targetWidth).ToArray());
        }

        /// <summary>
        /// A non-zero running width means the current line already holds a word. The next word
        /// stays on the line only if the line width plus the word width is strictly below the
        /// target, so 60 + 45 against 100 starts a new line. The first word of a line is always
        /// placed, even when it is wider than the target.
        /// </summary>
        IEnumerable<String> WordWrap(Graphics g, IEnumerable<String> words, Int32 targetWidth)
        {
            float width = 0;
            foreach (string word in words)
            {
                if (Math.Abs(width) > .001)
                {
                    float wordWidth = g.MeasureString(word, _textFont).Width;
                    if (width + wordWidth < targetWidth)
                    {
                        width += g.MeasureString(new String(' ', 1), _textFont).Width;
                        yield return new String(' ', 1);
                    }
                    else
                    {
                        // The word measured above is counted again below as the first word of the
                        // new line.
                        width = 0;
                        yield return Environment.NewLine;
                    }
                }

                width += g.MeasureString(word, _textFont).Width;

                yield return word;
            }
        }

        /// <summary>
        /// Draws at the origin using only the size of rect. The minus one keeps the right and
        /// bottom lines inside that size, since a one-pixel outline covers width plus one pixels.
        /// </summary>
        internal void DrawBorder(Graphics g, Rectangle rect)
        {
            using (Pen pen = new Pen(_textColor))
            {
                g.DrawRectangle(pen, new Rectangle(0, 0, rect.Width - 1, rect.Height - 1));
            }
        }

        internal void DrawText(Graphics g, Rectangle rect, String title, String text)
        {
            using (SolidBrush brush = new SolidBrush(_textColor))
            {
                var content = GetContent(title, text);
                switch (content)
                {
                    case Content.TitleAndText:
                        g.DrawString(title, _titleFont, brush, rect.X + Padding, rect.Y + Padding);
                        SizeF titleSize = g.MeasureString(title, _titleFont);
                        // Rounded to the nearest pixel: a title height of 14.2 gives 14 + 8 = 22,
                        // so the separator lines fall at y 22 and 23 and the text starts at y 26.
                        Int32 titleHeight = (Int32)Math.Round(titleSize.Height) + Padding + Padding;
                        // The upper line is 75% of the back color and the lower line is 125%
                        // capped at 255, because Color.FromArgb throws above 255. A red of 220
                        // gives 165 and 255.
                        Color colorUp = Color.FromArgb((int)Math.Round(0.75 * _backColor.R),
                            (int)Math.Round(0.75 * _backColor.G),
                            (int)Math.Round(0.75 * _backColor.B));
                        Color colorDown = Color.FromArgb((int)Math.Min(Math.Round(1.25 * _backColor.R), byte.MaxValue),
                            (int)Math.Min(Math.Round(1.25 * _backColor.G), byte.MaxValue),
                            (int)Math.Min(Math.Round(1.25 * _backColor.B), byte.MaxValue));
                        using (Pen upPen = new Pen(colorUp))
                        {
                            g.DrawLine(upPen, rect.X + Padding, titleHeight,
                                rect.Right - Padding, titleHeight);
                        }
                        using (Pen downPen = new Pen(colorDown))
                        {
                            g.DrawLine(downPen, rect.X + Padding, titleHeight + 1,
                                rect.Right - Padding, titleHeight + 1);
                        }
                        // Leaves the same four-pixel gap that MeasureSize adds between the title
                        // and text blocks.
                        titleHeight = titleHeight + 4;
                        g.DrawString(text, _textFont, brush, rect.X + Padding, titleHeight);
                        break;
                    case Content.TitleOnly:
                        g.DrawString(title, _titleFont, brush, rect.X + Padding, rect.Y + Padding);
                        break;
                    case Content.TextOnly:
                        g.DrawString(text, _textFont, brush, rect.X + Padding, rect.Y + Padding);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Null and empty strings both count as missing.
        /// </summary>
        static Content GetContent(String title, String text)
        {
            if (!String.IsNullOrEmpty(title)
                && !String.IsNullOrEmpty(text))
            {
                return Content.TitleAndText;
            }
            else if (!String.IsNullOrEmpty(title))
            {
                return Content.TitleOnly;
            }
            else if (!String.IsNullOrEmpty(text))
            {
                return Content.TextOnly;
            }
            return Content.Empty;
        }

        /// <summary>
        /// Records which of the two strings are present, as chosen in GetContent.
        /// </summary>
        enum Content
        {
            Empty,
            TitleOnly,
            TextOnly,
            TitleAndText,
        }
    }
}
