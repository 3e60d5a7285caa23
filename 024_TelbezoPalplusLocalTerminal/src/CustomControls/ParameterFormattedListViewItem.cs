/*
 * Base list item with a caption column and a value column, where a caption that is too wide
 * scrolls sideways while the item is selected but not being edited. Paint fills the background,
 * draws grid lines and then does one of two things: it stops the nested MarqueeTimer and draws the
 * full caption, or it measures the caption, starts the timer and draws the caption from the
 * timer's current scroll position. Each timer step raises ScrollPositionChanged, which is wired to
 * Invalidate, so the next Paint shows the new offset. Derived items supply StartEdit, EndEdit and
 * CancelEdit, and use the column helpers to place their value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
    /// <summary>
    /// Baseclass for all ListViewItems that show an edit control that has units.
    /// All items derived from this item participate in a scrolling marquee
    /// text behavior for captions that do not fit.
    /// </summary>
    public abstract class ParameterFormattedListViewItem : FormattedListViewItem, IDisposable
    {
        #region Constructors

        /// <summary>
        /// Constructs a new ParameterFormattedListViewItem object
        /// </summary>
        protected ParameterFormattedListViewItem()
        {
            // Column boundaries in pixels: the caption column runs from 0 to 120, and the value
            // column runs from 120 to the item's Width, because the last column always ends at
            // Width.
            columnStarts.Add(0);
            columnStarts.Add(120);

            leftAlignedFormat = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Near };
            leftAlignedFormat.FormatFlags |= StringFormatFlags.NoWrap;

            // Each marquee step invalidates the item, so Paint redraws the caption from the new
            // ScrollPosition.
            marqueeTimer.ScrollPositionChanged += Invalidate;
        }

        #endregion

        #region Nested type: MarqueeTimer

        /// <summary>
        /// Encapsulates the periodic marquee text update logic of this list item.
        /// </summary>
        protected class MarqueeTimer : IDisposable
        {
            #region Constants

            /// <summary>
            /// Wait in milliseconds after Start before the first scroll step.
            /// </summary>
            internal const int INITIAL_STARTUP_DELAY = 1000;

            /// <summary>
            /// Wait after the caption wraps back to position 0 before it scrolls again;
            /// POST_SCROLL_DELAY is the hold at the last position.
            /// </summary>
            internal const int CONSECUTIVE_STARTUP_DELAY = 4000;
            internal const int POST_SCROLL_DELAY = 2000;
            /// <summary>
            /// Tick period of the Windows Forms timer; each tick that is not blocked by a delay
            /// advances one character.
            /// </summary>
            internal const int INTERVAL = 250;

            #endregion

            #region Events

            internal event Action ScrollPositionChanged;

            #endregion

            #region Data

            /// <summary>
            /// Non-null only between Start and Stop or Dispose; Running and the guards in Start and
            /// Stop rely on this.
            /// </summary>
            private Timer timer;
            private DateTime timerStarted = DateTime.MinValue;
            /// <summary>
            /// Time the last scroll position was reached; ticks within POST_SCROLL_DELAY of it are
            /// skipped.
            /// </summary>
            private DateTime timerSuspended = DateTime.MinValue;

            private int scrollPosition;
            /// <summary>
            /// Number of scroll positions; scrollPosition cycles from 0 to scrollRange - 1.
            /// </summary>
            private int scrollRange;
            private int startupDelay = INITIAL_STARTUP_DELAY;

            #endregion

            #region Methods

            internal void Start()
            {
                // Start does nothing while a timer exists, so repeated paints do not reset the
                // position or the delays.
                if (timer != null) return;
                {
                    timer = new Timer { Enabled = true, Interval = INTERVAL };
                    timer.Tick += OnMarqueeTimerElapsed;
                    timerStarted = DateTime.UtcNow;
                    startupDelay = INITIAL_STARTUP_DELAY;
                    scrollPosition = 0;
                }
            }

            internal void Stop()
            {
                // Resetting the position makes the next Start show the caption from its first
                // character; scrollRange is kept until it is set again.
                if (timer == null) return;
                {
                    timer.Enabled = false;
                    timer.Tick -= OnMarqueeTimerElapsed;
                    timer.Dispose();
                    timer = null;
                    scrollPosition = 0;
                }
            }

            #endregion

            #region Events handling

            private void OnMarqueeTimerElapsed(object sender, EventArgs args)
            {
                // With a range of 0 or 1 there is nothing to scroll.
                if (scrollRange <= 1) return;
                {
                    DateTime timeStamp = DateTime.UtcNow;

                    // Ticks are ignored until startupDelay has passed since timerStarted.
                    if (timeStamp - TimeSpan.FromMilliseconds(startupDelay) < timerStarted)
                    {
                        return;
                    }

                    if (timeStamp - TimeSpan.FromMilliseconds(POST_SCROLL_DELAY) < timerSuspended)
                    {
                        return;
                    }

                    // Example with scrollRange 3: after the startup delay one tick moves to 1. The
                    // next moves to 2, where (2 + 1) % 3 == 0 marks the end and starts the hold.
                    // After the hold, the next tick gives 3 % 3 = 0, which restarts the wait with
                    // CONSECUTIVE_STARTUP_DELAY.
                    scrollPosition++;

                    if ((scrollPosition + 1) % scrollRange == 0)
                    {
                        timerSuspended = DateTime.UtcNow;
                    }

                    scrollPosition %= scrollRange;

                    if (scrollPosition == 0)
                    {
                        timerStarted = DateTime.UtcNow;
                        startupDelay = CONSECUTIVE_STARTUP_DELAY;
                    }

                    // Raised on every advance, including the wrap back to 0.
                    if (ScrollPositionChanged != null)
                    {
                        ScrollPositionChanged();
                    }
                }
            }

            #endregion

            #region IDisposable members

            /// <summary>
            /// Unlike Stop, this leaves scrollPosition unchanged.
            /// </summary>
            public void Dispose()
            {
                if (timer != null)
                {
                    timer.Enabled = false;
                    timer.Tick -= OnMarqueeTimerElapsed;
                    timer.Dispose();
                    timer = null;
                }
            }

            #endregion

            #region Properties

            internal bool Running
            {
                get
                {
                    return timer != null && timer.Enabled;
                }
            }

            internal int ScrollRange
            {
                get
                {
                    return scrollRange;
                }

                set
                {
                    scrollRange = value;
                }
            }

            internal int ScrollPosition
            {
                get
                {
                    return scrollPosition;
                }
            }

            #endregion
        }

        #endregion

        #region Instance data

        private readonly MarqueeTimer marqueeTimer = new MarqueeTimer();

        protected List<int> columnStarts = new List<int>();

        private bool textFitsInRectangle = true;

        private const int margin = 2; /* aesthetics */

        /// <summary>
        /// Standardwidth of all combos that have units and parameter.
        /// </summary>
        protected const int unitAreaLength = 35;

        private bool scrollingEnabled;

        private readonly StringFormat leftAlignedFormat;

        #endregion

        #region ISelectableEditItem Members

        /// <summary>
        /// Initiates editing.
        /// </summary>
        public abstract void StartEdit();

        /// <summary>
        /// Stops editing.
        /// </summary>
        public abstract void EndEdit();

        /// <summary>
        /// Aborts editing.
        /// </summary>
        public abstract void CancelEdit();

        #endregion

        #region IDisposable members

        void IDisposable.Dispose()
        {
            // Forwards to the virtual Dispose(bool) so that subclasses can release their own
            // resources.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Methods

        public int ColumnCount
        {
            get
            {
                return columnStarts.Count;
            }
        }

        /// <summary>
        /// An index past the last column throws here; a negative index reaches the List indexer,
        /// which also throws.
        /// </summary>
        public int GetColumnStart(int columnIndex)
        {
            if (columnIndex >= columnStarts.Count)
            {
                throw new ArgumentOutOfRangeException("columnIndex");
            }

            return columnStarts[columnIndex];
        }

        /// <summary>
        /// Example with starts {0, 120} and Width 300: column 0 ends at 120 and column 1 at 300, so
        /// GetColumnWidth gives 120 and 180.
        /// </summary>
        public int GetColumnEnd(int columnIndex)
        {
            if (columnIndex >= columnStarts.Count)
            {
                throw new ArgumentOutOfRangeException("columnIndex");
            }

            if ((columnIndex + 1) < columnStarts.Count)
            {
                return columnStarts[columnIndex + 1];
            }
            return Width;
        }

        public int GetColumnWidth(int columnIndex)
        {
            if (columnIndex >= columnStarts.Count)
            {
                throw new ArgumentOutOfRangeException("columnIndex");
            }

            return GetColumnEnd(columnIndex) - GetColumnStart(columnIndex);
        }

        /// <summary>
        /// Paint the item's surface.
        /// </summary>
        /// <param name="args">Drawing context.</param>
        protected internal override void Paint(PaintEventArgs args)
        {
            Graphics graphics = args.Graphics;
            Rectangle rectangle = args.ClipRectangle;

            if (IsSelected)
            {
                graphics.FillRectangle(Control.SelectedBrush, args.ClipRectangle);
            }
            else
            {
                // If the item has no BackColor set, the control's colour is used; the brush is
                // created for each paint and disposed here.
                using (var brush = BackColor.IsEmpty ? new SolidBrush(Control.BackColor) : new SolidBrush(BackColor))
                {
                    graphics.FillRectangle(brush, args.ClipRectangle);
                }
            }

            if (Control.DrawGrid)
            {
                // Draws one horizontal line under the row and a vertical line at each column start
                // except column 0.
                graphics.DrawLine(Control.GridPen, 0, rectangle.Bottom, Width, rectangle.Bottom);

                for(int idx = 1; idx < columnStarts.Count; idx++)
                {
                    graphics.DrawLine(Control.GridPen, GetColumnStart(idx), args.ClipRectangle.Y, GetColumnStart(idx), args.ClipRectangle.Bottom);
                }
            }

            // The caption area runs from TextMargin up to the start of column 1.
            int captionWidth = GetColumnStart(1) - Control.TextMargin;
            Rectangle textRectangle = new Rectangle(Control.TextMargin, args.ClipRectangle.Y, captionWidth, args.ClipRectangle.Height);

            // The marquee runs only while the item is selected and not editing; otherwise the
            // caption is drawn from its start, and NoWrap plus the rectangle clip any overflow.
            if (!IsSelected || IsEditing)
            {
                if (marqueeTimer.Running)
                {
                    marqueeTimer.Stop();
                }

                graphics.DrawString(Caption, Control.CaptionFont, Control.TextBrush, textRectangle, leftAlignedFormat);
            }
            else
            {
                // The range is measured only while the timer is stopped, so a caption that changes
                // during scrolling keeps the old range until the item is deselected or edited.
                if (!marqueeTimer.Running)
                {
                    int range = DetermineScrollRange(graphics, captionWidth);
                    if (range > 0)
                    {
                        marqueeTimer.ScrollRange = range;
                        marqueeTimer.Start();
                    }
                }

                // ScrollPosition stays below the range, which DetermineScrollRange caps at
                // Caption.Length, so Substring always gets a valid start index.
                graphics.DrawString(Caption.Substring(marqueeTimer.ScrollPosition), Control.CaptionFont, Control.TextBrush, textRectangle, leftAlignedFormat);
            }

            if (IsEditing)
            {
                // This box sits inside column 1, inset by margin on each side, one more pixel past
                // the grid line on the left, and extra on the right and bottom.
                Rectangle clipRectangle = new Rectangle(GetColumnStart(1) + 1 + margin, args.ClipRectangle.Y + margin, GetColumnWidth(1) - 3 - (2 * margin), args.ClipRectangle.Height - 1 - (2 * margin));
                graphics.FillRectangle(Control.UnselectedBrush, clipRectangle);
                EditControlRenderer.RenderSelectedBorder(graphics, clipRectangle);
            }
        }

        private int DetermineScrollRange(Graphics graphics, int captionWidth)
        {
            // check if marquee text animiation necessary to display full caption
            int range = 0;
            // The whole caption is tested with CaptionFont; if it fits, the result stays 0 and no
            // marquee starts.
            if (graphics.MeasureString(Caption, Control.CaptionFont).Width > captionWidth)
            {
                range = 1;

                // Finds the smallest start index whose remaining text fits, measured with
                // Control.Font. Example: if the suffix from index 3 is the first that fits, the
                // loop stops at 3 and the increment gives 4 positions, 0 to 3. If no suffix fits,
                // the result is Caption.Length.
                for (; range < Caption.Length - 1; range++)
                {
                    string caption = Caption.Substring(range);
                    if (graphics.MeasureString(caption, this.Control.Font).Width <= captionWidth)
                    {
                        break;
                    }
                }

                range++;
            }
            return range;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the timer is released here; the timer's Dispose unhooks and disposes its
                // Windows Forms timer.
                marqueeTimer.Dispose();
            }
        }

        #endregion
    }
}
