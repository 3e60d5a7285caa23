/*
 * Shows a vertical list of owner-drawn items, each painted by the item itself into a fixed-height
 * row, with optional separators and arrow bars at the top and bottom once the items no longer fit.
 * Scrolling is a single negative pixel offset, _yOffset, that painting, hit-testing and
 * BringToView all share. Keys, wheel, hover and clicks change SelectedIndex, and its setter
 * scrolls the row into view, raises selection events and repaints. While the selected item reports
 * IsEditing, input goes to that item instead of moving the selection. Each paint is drawn
 * off-screen and then copied to the screen in one step.
 */
namespace Telbezo.Palplus.LocalTerminal.CustomControls {
  #region Using Directives

  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;

  using Telbezo.Palplus.Base.Exceptions;
  using Telbezo.Palplus.LocalTerminal.Application.Configuration;

  using NLog;
  #endregion

  /// <summary/>
  public class FormattedListView : ControlBase {
    /// <summary/>
    public const int ScrollBarHeight = 13;

    private const int ScrollArrowWidth = 10;

    private const int ScrollArrowHeight = 5;

    /// <summary>
    /// Cached height reserved for each arrow bar: ScrollBarHeight while scrolling is needed,
    /// otherwise 0. It is refreshed by UpdateScrollBars after items are added, removed or cleared.
    /// </summary>
    private int _scrollBarHeight;

    /// <summary>
    /// Vertical scroll offset in pixels. It is 0 or negative, and row i starts at _yOffset + i *
    /// _itemHeight relative to the content top.
    /// </summary>
    private int _yOffset;

    /// <summary>
    /// Set between SuspendUpdates and ResumeUpdates; both paint overrides return early while it is
    /// true.
    /// </summary>
    private bool _suspendPaint;

    private Font _captionFont;

    private bool _drawGrid;


    private bool _showTopSeparator;

    private bool _showBottomSeparator;


    /// <summary/>
    public Brush UnselectedBrush;

    /// <summary/>
    public Brush SelectedBrush;

    /// <summary>
    /// This pen and the brushes and pens below are created on the first paint from the colors
    /// current at that time. ForePen being null marks them as not yet created.
    /// </summary>
    private Pen ForePen;

    /// <summary/>
    protected internal Pen GridPen;

    /// <summary/>
    public SolidBrush TextBrush;

    /// <summary/>
    protected internal SolidBrush DisabledTextBrush;

    private Pen UnselectedPen;

    private Pen SelectedPen;

    private IContainer components;

    private List<FormattedListViewItem> _items = new List<FormattedListViewItem>();

    private readonly ScrollBarHost _scrollBarHost = new ScrollBarHost();

    private int _itemHeight = 16;

    private int _textMargin = 5;

    private int _selectedIndex = -1;

    private readonly OffScreen _offScreen = new OffScreen();

    private Color _selectedColor = Color.LightBlue;

    /// <summary/>
    public event EventHandler SelectionChanged;

    /// <summary/>
    public event EventHandler<PalExceptionEventArgs> ErrorHandler;

    /// <summary/>
    public override sealed Font Font {
      get {
        return base.Font;
      }
      set{
        base.Font = value;
      }
    }

    /// <summary/>
    public FormattedListView() {
      InitializeComponent();
      // Replaces the font that InitializeComponent assigned.
      Font = DefaultFontRegular;
      KeyDown += HandleKeyDown;
      // A logging handler is always attached, so HandleKeyDown passes PalExceptions here rather
      // than rethrowing, unless this handler is removed.
      ErrorHandler += (sender, args) => LogManager.GetLogger(GetType().FullName).Error(
            "Wheel event-handler caught an exception of type: {0} with message: {1}",
            args.Exception.GetType(),
            args.Exception.Message);
      MouseMove += HandleMouseMove;
      MouseWheel += HandleMouseWheel;
      MouseDown += HandleMouseDown;
    }

    /// <summary/>
    public ScrollBarHost ScrollHost {
      get { return _scrollBarHost; }
    }

    /// <summary/>
    public FormattedListViewItem SelectedItem {
      get {
        // -1 means nothing is selected.
        if (0 > _selectedIndex) {
          return null;
        }

        return _items[_selectedIndex];
      }
    }

    /// <summary/>
    public int SelectedIndex {
      get {
        return _selectedIndex;
      }
      set {
        // Setting the same index raises no events and does not repaint.
        if (_selectedIndex == value) {
          return;
        }

        FormattedListViewItem previous = null;
        // Any value outside 0..Count-1, including -1, clears the selection.
        if (0 <= value && value < _items.Count) {
          previous = SelectedItem;
          _selectedIndex = value;
          BringToView(value);
        } else {
          _selectedIndex = -1;
        }

        // Events fire in this order: the previously selected item (only when moving from one valid
        // index to another), then the list's SelectionChanged, then the newly selected item.
        if (previous != null) {
          previous.OnSelectionChanged(new ItemSelectionEventArgs(previous, SelectedItem));
        }

        OnSelectionChanged(new ItemSelectionEventArgs(previous, SelectedItem));
        if (SelectedItem != null) {
          SelectedItem.OnSelectionChanged(new ItemSelectionEventArgs(previous, SelectedItem));
        }

        Invalidate();
      }
    }

    /// <summary>
    /// Changes _yOffset only when the row lies partly outside ContentRectangle, by the least amount
    /// needed. Example: with an item height of 16, content from 13 to 87 and index 10, the row
    /// bottom is 176 and 13+176+0 ≥ 87, so _yOffset becomes 87-13-176 = -102 and the row ends up
    /// occupying 71..87.
    /// </summary>
    private void BringToView(int index) {
      int bottom = (index + 1) * _itemHeight;
      int top = (index * _itemHeight);

      var rect = ContentRectangle;

      // Out of bounds towards bottom.
      var proposedBottom = rect.Top + bottom + _yOffset;
      if (proposedBottom >= rect.Bottom) {
        _yOffset = rect.Bottom - rect.Top - bottom;
        return;
      }

      // Out of bounds towards top.
      var proposedTop = rect.Top + top + _yOffset;
      if (proposedTop <= rect.Top) {
        // Aligns the row's top with the content top.
        _yOffset = -top;
      }
    }

    private void HandleMouseWheel(object sender, MouseEventArgs e) {
      // One wheel notch is ±120. Scrolling the wheel away from the user (+120) gives delta -1,
      // which moves the view 16 pixels toward the first item when the item height is 16.
      int delta = -e.Delta / 120;

      var selectedItem = SelectedItem;
      // While the selected item is editing, it receives the wheel event and the list does not
      // scroll.
      if ((selectedItem != null) && selectedItem.IsEditing) {
        selectedItem.OnMouseWheel(e);
        return;
      }

      if (IsScrollingNeeded) {
        int offset = _yOffset - delta * _itemHeight;
        // Clamps to 0 (first item at the top) and to the largest scroll. Example: 10 items of 16
        // in a 74-pixel content area allow at most 160-74 = 86, so an offset of -96 becomes -86.
        offset = Math.Min(offset, 0);

        var contentRectangle = ContentRectangle;
        if (-offset > _items.Count * _itemHeight - contentRectangle.Height) {
          offset = -(_items.Count * _itemHeight - contentRectangle.Height);
        }

        _yOffset = offset;
        Invalidate();
      }
    }

    /// <summary/>
    public FormattedListViewItem ItemAt(int index) {
      if (0 > index || index >= _items.Count) {
        throw new ArgumentOutOfRangeException("index");
      }

      return _items[index];
    }

    /// <summary/>
    protected internal void OnKeyDown(KeyEventArgs e) {
      base.OnKeyDown(e);
    }

    private void HandleMouseMove(object sender, MouseEventArgs e) {
      var item = SelectedItem;
      if ((item != null) && item.IsEditing) {
        return;
      }

      // Hovering selects the row under the pointer. While scrolling is needed, only the band
      // between the two arrow bars counts.
      if (!IsScrollingNeeded || ((e.Y > _scrollBarHeight) && (e.Y < Height - _scrollBarHeight))) {
        int index = GetIndexAtPoint(new Point(e.X, e.Y));
        if ((-1 <= index) && (index < Count)) {
          SelectedIndex = index;
        }
      }
    }

    /// <summary>
    /// Converts a client y coordinate to a row index. Example: y = 40, _yOffset = -32 and scrolling
    /// needed gives 40+32-13 = 59, and 59/16 = 3.
    /// </summary>
    private int GetIndexAtPoint(Point point) {
      int yy = point.Y - _yOffset;
      if (IsScrollingNeeded) {
        yy -= ScrollBarHeight;
      }

      int index = yy / _itemHeight;
      return index < Count ? index : -1;
    }

    /// <summary/>
    public bool DrawGrid {
      get {
        return _drawGrid;
      }
      set {
        if (_drawGrid != value) {
          _drawGrid = value;
          Invalidate();
        }
      }
    }

    /// <summary/>
    public bool ShowTopSeparator {
      get {
        return _showTopSeparator;
      }
      set {
        if (_showTopSeparator != value) {
          _showTopSeparator = value;
          Invalidate();
        }
      }
    }

    /// <summary/>
    public bool ShowBottomSeparator {
      get {
        return _showBottomSeparator;
      }
      set {
        if (_showBottomSeparator != value) {
          _showBottomSeparator = value;
          Invalidate();
        }
      }
    }

    /// <summary/>
    public Color SelectedColor {
      get {
        return _selectedColor;
      }
      set {
        if (_selectedColor != value) {
          _selectedColor = value;
          Invalidate();
        }
      }
    }

    /// <summary/>
    public void SuspendUpdates() {
      // Call ResumeUpdates afterwards; until then nothing is painted.
      SuspendLayout();
      _suspendPaint = true;
    }

    /// <summary/>
    public void ResumeUpdates(bool performUpdate) {
      // Clears the flag and invalidates so that the next paint reflects all changes made while
      // suspended. With performUpdate it also paints immediately.
      ResumeLayout(performUpdate);
      _suspendPaint = false;
      Invalidate();
      if (performUpdate) {
        Update();
      }
    }

    /// <summary/>
    public Rectangle ContentRectangle {
      // Client area minus the arrow bars while scrolling is needed, otherwise minus one pixel for
      // each separator that is shown. Rows are laid out inside this rectangle.
      get {
        int deltaTop;
        int deltaBottom;

        if (IsScrollingNeeded) {
          deltaTop = _scrollBarHeight;
          deltaBottom = _scrollBarHeight;
        } else {
          deltaTop = ShowTopSeparator ? 1 : 0;
          deltaBottom = ShowBottomSeparator ? 1 : 0;
        }

        var rect = ClientRectangle;
        return new Rectangle(rect.X, rect.Y + deltaTop, rect.Width, rect.Height - deltaTop - deltaBottom);
      }
    }

    /// <summary/>
    protected override void OnPaint(PaintEventArgs pe) {
      if (_suspendPaint) {
        return;
      }

      // All drawing goes to the off-screen buffer, which DrawTo copies to the screen at the end.
      _offScreen.SetSize(ClientSize);
      if (null == ForePen) {
        ForePen = new Pen(ForeColor);
        TextBrush = new SolidBrush(ForeColor);
        DisabledTextBrush = new SolidBrush(Color.DarkGray);
        SelectedBrush = new SolidBrush(_selectedColor);
        UnselectedBrush = new SolidBrush(BackColor);
        GridPen = new Pen(Color.DarkGray);
        UnselectedPen = new Pen(BackColor);
        SelectedPen = new Pen(_selectedColor);
      }

      var g = _offScreen.GetGraphics();
      g.Clear(BackColor);
      var contentRectangle = ContentRectangle;
      var clientRectangle = ClientRectangle;

      var contentPaintEventArgs = new PaintEventArgs(g, contentRectangle);
      PaintItems(contentPaintEventArgs, contentRectangle);

      var paintEventArgs = new PaintEventArgs(g, clientRectangle);
      _scrollBarHost.Paint(paintEventArgs);

      // The top bar shows its arrow only when scrolled down from the start. Its line is drawn when
      // the top separator is on or the arrow is shown.
      ScrollBarRenderer.PaintScrollBar(
          paintEventArgs, 
          new Rectangle(clientRectangle.X, 0, clientRectangle.Width, _scrollBarHeight),
          UnselectedBrush, 
          TextBrush, 
          ForePen, 
          DockStyle.Top, 
          IsTopScrollbarVisible,
          ShowTopSeparator || IsTopScrollbarVisible,
          ScrollArrowWidth,           
          6);

      // The bottom bar shows its arrow while rows remain below the visible area.
      ScrollBarRenderer.PaintScrollBar(
          paintEventArgs, 
          new Rectangle(clientRectangle.X, clientRectangle.Bottom - _scrollBarHeight, clientRectangle.Width, _scrollBarHeight - 1),
          UnselectedBrush,
          TextBrush,
          ForePen, 
          DockStyle.Bottom,
          IsBottomScrollbarVisible,
          ShowBottomSeparator || IsScrollingNeeded, 
          ScrollArrowWidth, 
          5);

      _offScreen.DrawTo(pe.Graphics);
    }

    /// <summary>
    /// The parameter is the content rectangle. The first row uses the full item height; every later
    /// row starts one pixel lower and is one pixel shorter, so the item does not paint the first
    /// pixel row of its slot.
    /// </summary>
    private void PaintItems(PaintEventArgs pe, Rectangle clientRectangle) {
      int offset = _yOffset + ContentRectangle.Top;
      var itemIndex = 0;
      foreach (FormattedListViewItem item in _items) {
        int yy = itemIndex == 0 ? 0 : 1;

        var itemRectangle = new Rectangle(clientRectangle.X, offset + yy, clientRectangle.Width, _itemHeight - yy);
        var itemPaintEventArgs = new PaintEventArgs(pe.Graphics, itemRectangle);
        
        // Rows entirely above the client top or below the content bottom are skipped.
        if(0 <= itemRectangle.Bottom && itemRectangle.Top <= ContentRectangle.Bottom) {
          item.Paint(itemPaintEventArgs);
        }

        offset += _itemHeight;
        ++itemIndex;
      }
    }

    /// <summary/>
    protected override void OnPaintBackground(PaintEventArgs e) {
      if(_suspendPaint) {
        return;
      }
    }

    private bool IsTopScrollbarVisible {
      get {
        return _yOffset < 0;
      }
    }

    private bool IsBottomScrollbarVisible {
      get {
        int topOffset = IsTopScrollbarVisible ? ScrollBarHeight : 0;
        // Pixel position of the end of the last row, shifted by the top bar height when that bar
        // is shown, compared against the client bottom.
        int bottom = _yOffset + _items.Count * _itemHeight + topOffset;
        return bottom > ClientRectangle.Bottom;
      }
    }

    /// <summary/>
    public bool IsScrollingNeeded {
      get {
        int separators = 0;
        separators += ShowTopSeparator ? 1 : 0;
        separators += ShowBottomSeparator ? 1 : 0;

        // Example: 5 items of 16 pixels in an 80-pixel client area with one separator need
        // scrolling, because 80 > 79.
        return _items.Count * _itemHeight > (ClientRectangle.Height - separators);
      }
    }

    /// <summary/>
    public FormattedListViewItem AddItem(FormattedListViewItem item) {
      // The item keeps a back-reference used by its Invalidate, Index and Location.
      item.Control = this;
      _items.Add(item);
      UpdateScrollBars();
      Invalidate();
      return item;
    }

    /// <summary/>
    public IEnumerable<FormattedListViewItem> AddItems(IEnumerable<FormattedListViewItem> items) {
      // Copies the input into a list first so that it is enumerated only once, and returns that
      // copy.
      var list = new List<FormattedListViewItem>(items);
      foreach (FormattedListViewItem item in list) {
        item.Control = this;
        _items.Add(item);
      }

      UpdateScrollBars();
      Invalidate();
      return list;
    }

    /// <summary/>
    public void RemoveItem(FormattedListViewItem item) {
      // Items that are not in the list are ignored.
      if (_items.Contains(item)) {
        item.Control = null;
        _items.Remove(item);
        UpdateAfterRemove();
      }
    }

    /// <summary/>
    public void RemoveAt(int index) {
      if (0 > index || index >= _items.Count) {
        throw new ArgumentOutOfRangeException("index");
      }

      FormattedListViewItem item = _items[index];
      item.Control = null;

      _items.RemoveAt(index);
      UpdateAfterRemove();
    }

    private void UpdateAfterRemove() {
      // Only clears the selection when the index has fallen off the end.
      if (_selectedIndex >= _items.Count) {
        _selectedIndex = -1;
      }

      UpdateScrollBars();
      Invalidate();
    }

    /// <summary/>
    public void Clear() {
      _items.Clear();
      _selectedIndex = -1;
      _yOffset = 0;
      UpdateScrollBars();
      Invalidate();
    }

    private void UpdateScrollBars() {
      _scrollBarHeight = IsScrollingNeeded ? ScrollBarHeight : 0;
    }

    /// <summary/>
    public int ItemHeight {
      get {
        return _itemHeight;
      }
      set {
        if (_itemHeight != value) {
          _itemHeight = value;
          Invalidate();
        }
      }
    }

    /// <summary/>
    internal int ScrollOffset {
      get { return _yOffset; }
    }

    /// <summary/>
    public int TextMargin {
      get {
        return _textMargin;
      }
      set {
        if (_textMargin != value) {
          _textMargin = value;
          Invalidate();
        }
      }
    }

    /// <summary/>
    public Font CaptionFont {
      get {
        return _captionFont ?? Font;
      }
      set {
        _captionFont = value ?? Font;
      }
    }

    /// <summary/>
    public IEnumerable<FormattedListViewItem> Items {
      get {
        return _items;
      }
    }

    /// <summary/>
    public void SortByCaption() {
      // LINQ orderby is stable, so items with equal captions keep their relative order. The field
      // is replaced with a new list.
      _items = new List<FormattedListViewItem>(from x in _items
          orderby x.Caption
          select x);
    }

    /// <summary/>
    public int Count {
      get {
        return _items.Count;
      }
    }

    private void HandleKeyDown(object sender, KeyEventArgs e) {
      try {
        var selectedItem = SelectedItem;
        if ((selectedItem == null) || !selectedItem.IsEditing) {
          // With no item editing, the wheel keys and PageUp or PageDown move the selection by one.
          // Any other key goes to the selected item, if one exists.
          if (e.KeyCode == UIConfiguration.WheelClockwise || e.KeyCode == Keys.Prior) {
            e.Handled = true;
            SelectPrevious();
          } else if (e.KeyCode == UIConfiguration.WheelCounterClockwise || e.KeyCode == Keys.Next) {
            e.Handled = true;
            SelectNext();
          } else if (selectedItem != null) {
            selectedItem.OnKeyDown(e);
          }
        } else {
          selectedItem.OnKeyDown(e);
        }
      } catch (PalException ex) {
        if (ErrorHandler != null) {
          ErrorHandler.Invoke(this, new PalExceptionEventArgs(ex));
        } else {
          throw;
        }
      }
    }

    private void SelectNext() {
      // On an empty list this evaluates to -1 and clears the selection. At the last item it sets
      // the same index, which changes nothing.
      SelectedIndex = Math.Min(_items.Count - 1, _selectedIndex + 1);
    }

    private void SelectPrevious() {
      // With nothing selected (-1) this selects index 0, the first item.
      SelectedIndex = Math.Max(0, _selectedIndex - 1);
    }

    private void HandleMouseDown(object sender, MouseEventArgs e) {
      var item = SelectedItem;
      // A click on the top arrow bar moves the selection up by one, and a click on the bottom bar
      // moves it down by one. Such clicks never reach an item.
      if (IsScrollingNeeded && (e.Y <= _scrollBarHeight)) {
        if (IsTopScrollbarVisible) {
          SelectedIndex = Math.Max(0, SelectedIndex - 1);
        }

        return;
      }

      if (IsScrollingNeeded && (e.Y >= Height - _scrollBarHeight)) {
        if (IsBottomScrollbarVisible) {
          SelectedIndex = Math.Min(Count, SelectedIndex + 1);
        }

        return;
      }

      // The clicked item is the selected one, because hovering has already selected the row under
      // the pointer.
      if (1 == e.Clicks) {
        if (null != item) {
          item.OnClick(e);
        }
      } else if (2 == e.Clicks) {
        if ((null != item) && !item.IsEditing) {
          if (null != item) {
            // A double click on an item that is not editing is passed on as an Enter key press.
            item.OnKeyDown(new KeyEventArgs(Keys.Enter));
          }
        }
      }
    }

    /// <summary/>
    protected override void OnClick(EventArgs e) {}

    /// <summary/>
    protected internal void OnSelectionChanged(EventArgs args) {
      if (SelectionChanged != null) {
        SelectionChanged(this, args);
      }
    }

    /// <summary/>
    protected override void Dispose(bool disposing) {
      if (disposing && (null != components)) {
        components.Dispose();
      }

      // These exist only after the first paint, which is why ForePen is checked.
      if (null != ForePen) {
        ForePen.Dispose();
        ForePen = null;

        TextBrush.Dispose();
        TextBrush = null;

        DisabledTextBrush.Dispose();
        DisabledTextBrush = null;

        SelectedBrush.Dispose();
        SelectedBrush = null;

        UnselectedBrush.Dispose();
        UnselectedBrush = null;

        GridPen.Dispose();
        GridPen = null;
      }

      // Items that implement IDisposable are disposed along with the list.
      foreach(IDisposable item in _items.OfType<IDisposable>()) {
        item.Dispose();
      }

      _offScreen.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.SuspendLayout();
      // 
      // FormattedListView
      // 
      this.Font = new System.Drawing.Font("Tahoma", 10F, FontStyle.Regular);
      this.ResumeLayout(false);

    }
  }
}
