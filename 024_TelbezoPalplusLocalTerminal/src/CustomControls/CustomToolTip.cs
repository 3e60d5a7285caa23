/*
 * Shows a tooltip for items of a FormattedListView. Titles and texts are stored per item, and an
 * item is subscribed to SelectionChanged only while it has a non-empty title or text. When such an
 * item becomes the list's selected item, the tooltip measures the wrapped content, picks a spot
 * below or above the item and opens a CustomPopup. When the item loses selection, the popup is
 * closed. The popup draws through InvokeDraw from its Paint handler and reads SelectedItem,
 * Control, BackColor, AutoClose and EnableAutoClose from this object, and _popup tracks at most
 * one open popup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
    /// <summary>
    /// CustomToolTip class
    /// </summary>
    public sealed class CustomToolTip : ControlBase
    {
        #region - Fields -

        private readonly FormattedListView _control;
        /// <summary>
        /// Current popup, or null. The popup's Closing handler clears it, so Hide and Dispose skip
        /// a popup that has already closed.
        /// </summary>
        private CustomPopup _popup;
        private readonly RenderingHelper _renderer;

        /// <summary>
        /// Milliseconds before an open popup closes itself; the popup uses it as its timer
        /// interval.
        /// </summary>
        private int _autoClose = 15000;
        private bool _enableAutoClose = true;

        #endregion - Fields -

        #region - Constructors -

        /// <summary>
        /// Constructor of CustomToolTip
        /// </summary>
        /// <param name="control"></param>
        public CustomToolTip(FormattedListView control)
        {
            Location = new System.Drawing.Point(-1, -1);
            Size = System.Drawing.Size.Empty;
            _control = control;

            _renderer = new RenderingHelper(DefaultFontBold, DefaultFontRegular);
        }

        #endregion - Constructors -

        #region - Property Settings -

        /// <summary>
        /// Property to set auto close.
        /// </summary>
        [System.ComponentModel.DefaultValue(15000)]
        public int AutoClose
        {
            get => _autoClose;
            // Read only when a popup is created, so a change takes effect with the next popup.
            set => _autoClose = value;
        }

        /// <summary>
        /// Property to set enable auto close.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool EnableAutoClose
        {
            get => _enableAutoClose;
            set => _enableAutoClose = value;
        }

        /// <summary>
        /// BackColor of tooltip.
        /// </summary>
        public override Color BackColor
        {

            get => base.BackColor;
            set
            {
                base.BackColor = value;
                // Also passed to the renderer, so the drawn content uses the same background that
                // the popup window copies from this property.
                _renderer.BackColor = value;
            }
        }

        /// <summary>
        /// TextColor of tooltip.
        /// </summary>
        public Color TextColor
        {
            get => _renderer.TextColor;
            set => _renderer.TextColor = value;
        }

        #endregion - Property Settings -

        #region - Property Methods -

        /// <summary>
        /// Method to show.
        /// </summary>
        /// <param name="selectedItem">Select the item.</param>
        /// <param name="location">Shows specific coordinates.</param>
        /// <param name="size">Specifies the display size.</param>
        public void Show(FormattedListViewItem selectedItem, Point location, Size size)
        {
            // Closing the previous popup first keeps only one popup on screen.
            if (_popup != null)
                _popup.DoClose();

            _popup = new CustomPopup(this, location, size);
            _popup.Closing += (sender, args) => _popup = null;
        }

        /// <summary>
        /// Method to hide.
        /// </summary>
        public void Hide()
        {
            _popup?.DoClose();
        }

        #endregion - Property Methods -
        #region - Fields -

        private readonly IDictionary<FormattedListViewItem, string> _texts = new Dictionary<FormattedListViewItem, string>();
        private readonly IDictionary<FormattedListViewItem, string> _titles = new Dictionary<FormattedListViewItem, string>();

        #endregion - Fields -

        #region - ToolTip Methods -

        /// <summary>
        /// Method Gets the ToolTip text
        /// </summary>
        /// <param name="item">Specific item.</param>
        public string GetToolTipText(FormattedListViewItem item)
        {
            if (item != null && _texts.ContainsKey(item))
                return _texts[item];

            return string.Empty;
        }

        /// <summary>
        /// Method sets the ToolTip text.
        /// </summary>
        /// <param name="item">Specific item.</param>
        /// <param name="value">Specified text.</param>
        public void SetToolTipText(FormattedListViewItem item, string value)
        {
            // Null and empty are treated alike: an empty value removes the entry, and
            // GetToolTipText then returns the empty string. The item must not be null, because the
            // dictionary rejects null keys.
            if (value == null)
                value = string.Empty;

            if (value.Length == 0)
                _texts.Remove(item);
            else
                _texts[item] = value;

            // Rechecks whether the item should still raise tooltips now that its text has changed.
            UpdateBinding(item);
        }

        /// <summary>
        /// Method Gets the ToolTip title.
        /// </summary>
        /// <param name="item">Specific item</param>
        [DefaultValue("")]
        public string GetToolTipTitle(FormattedListViewItem item)
        {
            if (item != null && _titles.ContainsKey(item))
                return _titles[item];

            return string.Empty;
        }

        /// <summary>
        /// Method sets the ToolTip title.
        /// </summary>
        /// <param name="item">Specific item</param>
        /// <param name="value">Specified text</param>
        public void SetToolTipTitle(FormattedListViewItem item, string value)
        {
            if (value == null)
                value = string.Empty;

            if (value.Length == 0)
                _titles.Remove(item);
            else
                _titles[item] = value;

            UpdateBinding(item);
        }

        #endregion - ToolTip Methods -

        #region - Disposable -

        /// <summary>
        /// Overrides the default Dispose method.
        /// </summary>
        /// <param name="disposing">
        /// Value determining wheter it is disposing or not.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _texts.Clear();
                _titles.Clear();
                // Closed here so the popup does not outlive the tooltip it draws through.
                if (_popup != null)
                {
                    _popup.DoClose();
                    _popup = null;
                }
            }
            base.Dispose(disposing);
        }

        #endregion - Disposable -

        #region - Internal properties -

        internal FormattedListViewItem SelectedItem => _control.SelectedItem;

        internal FormattedListView Control => _control;

        #endregion - Internal properties -

        #region - Internal methods -

        internal void InvokeDraw(Graphics g, Rectangle rect)
        {
            // Paint can run after the selection is gone; in that case the popup is hidden instead
            // of drawn.
            if (SelectedItem != null)
            {
                string title = GetToolTipTitle(SelectedItem);
                string text = GetToolTipText(SelectedItem);
                _renderer.DrawBorder(g, rect);
                // The text is wrapped to the item's width, the same wrapping that ToolTipSize
                // measured, so the content fits the popup size computed there.
                _renderer.WordWrap(g, SelectedItem.Width, ref text);
                _renderer.DrawText(g, rect, title, text);
            }
            else
            {
                Hide();
            }
        }

        #endregion - Internal methods -

        #region - Private properties -

        private Size ToolTipSize
        {
            get
            {
                string title = GetToolTipTitle(SelectedItem);
                string text = GetToolTipText(SelectedItem);
                // The Graphics comes from the list control and is disposed after measuring. This
                // needs a non-null SelectedItem, which holds because only Selected reads it, after
                // the sender was matched to the selection.
                using (Graphics g = _control.CreateGraphics())
                {
                    _renderer.WordWrap(g, SelectedItem.Width, ref text);
                    return _renderer.MeasureSize(g, title, text);
                }
            }
        }

        private bool HasToolTip(FormattedListViewItem item)
        {
            string text = GetToolTipText(item);
            // True when the title or the text is non-empty; if both are empty, the item has no
            // tooltip.
            return !(string.IsNullOrEmpty(GetToolTipTitle(item)) & string.IsNullOrEmpty(text));
        }

        #endregion - Private properties -

        #region - Private methods -

        private void UpdateBinding(FormattedListViewItem item)
        {
            // Removing first and adding only when needed keeps at most one subscription per item,
            // however often the title or text is set.
            item.SelectionChanged -= OnSelectionChanged;
            if (HasToolTip(item))
                item.SelectionChanged += OnSelectionChanged;
        }

        #endregion - Private methods -

        #region - Event handlers -

        private void OnSelectionChanged(object sender, EventArgs args)
        {
            // Each bound item reports its own selection changes. The item that is now the list's
            // selection opens the popup, and any other item hides it.
            if (SelectedItem == sender)
                Selected(sender, args);
            else
                Deselected(sender, args);
        }

        private void Selected(object sender, EventArgs args)
        {
            var size = ToolTipSize;

            // Calculate point of tooltip.
            var control = Control as Control;
            var locationX = 0;
            var locationY = 0;
            // Adds each control's Location, which is relative to its parent, up to the top-level
            // control. This gives the list's offset in that control's client area, which
            // CustomPopup converts to screen coordinates with PointToScreen.
            while (control != TopLevelControl)
            {
                locationX += control.Location.X;
                locationY += control.Location.Y;
                control = control.Parent;
            }
            // The ContentRectangle offset moves the origin to where the items start inside the
            // list.
            locationX += Control.ContentRectangle.X;
            locationY += Control.ContentRectangle.Y;

            // Below is one and a half row heights under the item's top. Above puts the popup's
            // bottom half a row height over the item's top.
            var below = new System.Drawing.Point(locationX, locationY + SelectedItem.Location.Y + (3 * (Control.ItemHeight / 2)));
            var above = new System.Drawing.Point(locationX, locationY + SelectedItem.Location.Y - (Control.ItemHeight / 2) - size.Height);

            // Integer division gives the row index: rows 0 to 4 open below, later rows open above.
            // Example with ItemHeight 20: an item at Y 60 is row 3 and opens at locationY + 60 +
            // 30; an item at Y 120 is row 6 and opens at locationY + 120 - 10 - size.Height.
            Point location = (SelectedItem.Location.Y / Control.ItemHeight <= 4) ? below : above;
            Show(SelectedItem, location, size);
        }

        private void Deselected(object sender, EventArgs e) => Hide();

        #endregion - Event handlers -

    }
}
