/*
 * Defines the base for rows in FormattedListView. A subclass supplies Paint and IsEditing, and the
 * list sets Control when the item is added and clears it when the item is removed. Position, size
 * and index are worked out from the owning list and are not stored. The On* methods are called by
 * the list to raise the item's events.
 */
namespace Telbezo.Palplus.LocalTerminal.CustomControls {
  #region Using Directives

  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  #endregion

  /// <summary/>
  public abstract class FormattedListViewItem : ISelectableEditControl {
    private bool _readOnly;

    /// <summary/>
    public abstract bool IsEditing { get; }

    private string _caption = string.Empty;

    /// <summary/>
    public string Caption {
      get {
        return _caption;
      }
      set {
        if (_caption != value) {
          // A null caption is stored as an empty string.
          _caption = value ?? string.Empty;
          Invalidate();
        }
      }
    }

    /// <summary/>
    public Color BackColor {
      get;
      set;
    }


    /// <summary/>
    public object DataObject { get; set; }

    /// <summary/>
    public object Tag { get; set; }

    /// <summary/>
    protected internal FormattedListView Control { get; set; }

    /// <summary/>
    public void Invalidate() {
      // Invalidate and Refresh do nothing while the item is not in a list.
      if (null != Control) {
        Control.Invalidate();
      }
    }

    /// <summary/>
    public void Refresh() {
      if(null != Control) {
        Control.Refresh();
      }
    }

    /// <summary/>
    [EditorBrowsable(EditorBrowsableState.Always), DefaultValue(false)]
    public bool IsReadOnly {
      get {
        return _readOnly;
      }
      set {
        if (_readOnly != value) {
          _readOnly = value;
          Invalidate();
        }
      }
    }

    /// <summary>
    /// Width, Height and IsSelected read Control directly, so they need the item to be in a list.
    /// </summary>
    internal int Width {
      get { return Control.ClientSize.Width; }
    }

    internal int Height {
      get { return Control.ItemHeight; }
    }

    /// <summary/>
    protected internal void OnEditModeChanged(EditModeEventArgs args) {
      if(EditModeChanged != null) {
        EditModeChanged(this, args);
      }
    }

    /// <summary/>
    protected internal void OnSelectionChanged(EventArgs args) {
      if(SelectionChanged != null) {
        SelectionChanged(this, args);
      }
    }

    /// <summary/>
    protected internal void OnClick(EventArgs args) {
      if(null != Click) {
        Click(this, args);
      }
    }

    /// <summary/>
    protected internal void OnKeyDown(KeyEventArgs args) {
      if(null != KeyDown) {
        // Key and wheel events pass the owning list as the sender, while the other events pass the
        // item.
        KeyDown(Control, args);
      }
    }

    /// <summary/>
    protected internal void OnMouseWheel(MouseEventArgs args) {
      if(null != MouseWheel) {
        MouseWheel(Control, args);
      }
    }

    /// <summary/>
    protected internal abstract void Paint(PaintEventArgs args);

    /// <summary/>
    public bool IsSelected {
      get {
        return ReferenceEquals(this, Control.SelectedItem);
      }
    }

    /// <summary/>
    public int Index {
      // Linear search through the owner's items, compared by reference. Returns -1 when the item
      // is not in a list or not found.
      get {
        if(null == Control) {
          return -1;
        }

        int result = 0;
        foreach(var item in Control.Items) {
          if(ReferenceEquals(item, this)) {
            return result;
          }

          ++result;
        }

        return -1;
      }
    }

    /// <summary/>
    public Rectangle ClientRectangle {
      get {
        var loc = Location;
        return new Rectangle(loc.X, loc.Y, Width, Height);
      }
    }
    
    /// <summary/>
    public Point Location {
      get {
        if((null == Control)) {
          return Point.Empty;
        }

        // Example: ScrollOffset -32, ItemHeight 16 and Index 3 give y = 16.
        return new Point(0, Control.ScrollOffset + Control.ItemHeight * Index);
      }
    }

    /// <summary/>
    public event EventHandler Click;
    /// <summary/>
    public event MouseEventHandler MouseWheel;
    /// <summary/>
    public event KeyEventHandler KeyDown;
    /// <summary/>
    public event EventHandler<EditModeEventArgs> EditModeChanged;
    /// <summary/>
    public event EventHandler SelectionChanged;
  }
}
