using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
    /// <summary>
    /// Baseclass for all Selectable buttons that are used on a terminal.
    /// </summary>
    public class SelectableButtonControl : UserControl, ISelectableEditControl
    {
        private const float DesignDpi = 96.0F;
        private bool active;
        private Color selectedColor = Color.LightBlue;
        private Color unselectedColor = SystemColors.Window;
        private bool toggleMode;
		private System.ComponentModel.IContainer components;
        private TitledLabel captionLabel;

        /// <summary>
        /// Raised when the edit mode changes.
        /// </summary>
        public event EventHandler<EditModeEventArgs> EditModeChanged;

        /// <summary>
        /// Raised when the selection mode of the control changes.
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// Raised when the very relevant Toggle state changed (affects IsActive)
        /// </summary>
        public event EventHandler Toggled;

        /// <summary>
        /// Standard Constructor.
        /// </summary>
        public SelectableButtonControl()
        {
            InitializeComponent();
            SetFont();

            // Taken after InitializeComponent so it matches the designer's background.
            unselectedColor = this.BackColor;
            captionLabel.BackColor = unselectedColor;

            KeyDown += HandleKeyDown;
            LostFocus += HandleLostFocus;
            GotFocus += HandleGotFocus;
        }

        /// <summary>
        /// Dividing by the DPI factor keeps the pixel height of 10 pt at 96 dpi. At 120 dpi,
        /// 10/1.25 = 8 pt, and both work out to about 13.3 px.
        /// </summary>
        private void SetFont() // sets the font according to the screen resolution
        {
            using (Graphics g = CreateGraphics())
            {
                if (g.DpiX >= 0)
                {
                    float factor = g.DpiX/DesignDpi;
                    Font = new Font("Tahoma", 10.0F/factor, FontStyle.Regular);
                }
                else
                {
                    Font = new Font("Tahoma", 10F, FontStyle.Regular);
                }
            }
        }


        /// <summary>
        /// Explicitly set the selection on this button.
        /// </summary>
        /// <param name="value">True to set the control to the selected state, false otherwise.</param>
        public void SetActive(bool value)
        {
            // Focus comes first because IsSelected is Focused, and IsEditing requires it.
            if(value && !IsEditing)
            {
                Focus();
                ToggleActive();
            }
            else if(!value && IsEditing)
            {
                ToggleActive();
            }
        }


        /// <summary>
        /// Gaining focus always clears the active state, as the Toggle property describes.
        /// </summary>
        private void HandleGotFocus(object sender, EventArgs e)
        {
            active = false;
            NotifySelectionChanged(EventArgs.Empty);
            UpdateView();
        }

        private void HandleLostFocus(object sender, EventArgs e)
        {
            // Leaving while active reports the end of editing through EditModeChanged with the
            // Toggle reason.
            if(active)
            {
                NotifyEditChanged(new EditModeEventArgs(EditModeChangeReason.Toggle));
            }
            active = false;
            NotifySelectionChanged(EventArgs.Empty);
            UpdateView();
        }

        private void NotifyToggled(EventArgs args)
        {
            if( Toggled != null )
            {
                Toggled(this, args);
            }
        }

        private void NotifySelectionChanged(EventArgs args)
        {
            if(SelectionChanged != null)
            {
                SelectionChanged(this, args);
            }
        }

        private void NotifyEditChanged(EditModeEventArgs args)
        {
            if (args == null) { throw new ArgumentNullException("args"); }

            if(EditModeChanged != null)
            {
                EditModeChanged(this, args);
            }
        }

        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ToggleActive();
            }
        }

        private void ToggleActive()
        {
            // Only in toggle mode does the active state flip and Toggled fire. Click is raised in
            // both modes.
            if(toggleMode)
            {
                active = !active;
                NotifyToggled(EventArgs.Empty);
            }
            OnClick(EventArgs.Empty);
            UpdateView();
        }


        /// <summary>
        /// Defines, if the button is kept active, even if it looses the focus,
        /// but loses its status, when it regains focus.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue("false")]
        public bool Toggle
        {
            get
            {
                return toggleMode;
            }

            set
            {
                if (toggleMode != value)
                {
                    toggleMode = value;
                }
            }
        }

        /// <summary>
        /// The caption of the item representing the name of the value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue("Caption")]
        public string Caption
        {
            get
            {
                return captionLabel.Text;
            }
            set
            {
                if (value != captionLabel.Text)
                {
                    captionLabel.Text = value;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// The title shown by the caption label.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue("")]
        public string Title
        {
            get
            {
                return captionLabel.Title;
            }
            set
            {
                if (value != captionLabel.Title)
                {
                    captionLabel.Title = value;
                    Refresh();
                }
            }
        }

        public bool DrawLine
        {
            get { return captionLabel.DrawLine; }
            set
            {
                if(value != captionLabel.DrawLine)
                {
                    captionLabel.DrawLine = value;
                }
            }
        }

        /// <summary>
        /// update view depending on current state 
        /// </summary>
        private void UpdateView()
        {
            if(IsSelected)
            {
                this.captionLabel.BackColor = SelectedColor;
            }
            else
            {
                this.captionLabel.BackColor = unselectedColor;
            }

            BackColor = this.captionLabel.BackColor;

            // A single border marks the editing state.
            BorderStyle = (IsEditing ? BorderStyle.FixedSingle : BorderStyle.None);
        }

        /// <summary>
        /// Color to set the item to when it is selected. 
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Color SelectedColor
        {
            get { return selectedColor; }
            set
            {
                if (value != selectedColor)
                {
                    selectedColor = value;
                    Refresh();
                }
            }
        }



        #region ISelectableItem Members

        /// <summary>
        /// Returns true, whenever the item is currently performing an edit action.
        /// </summary>
        /// <returns>True if performing an edit action, false otherwise.</returns>
        public bool IsEditing
        {
            // Active counts only while the button has focus.
            get { return IsSelected && active; }
        }

        /// <summary>
        /// Sets or gets the read-only state of the item.
        /// </summary>
        public bool IsReadOnly
        {
            // Always reports read-only, and the setter has no effect.
            get { return true; }
            set { }
        }

        /// <summary>
        /// Returns true, if the item is selected.
        /// </summary>
        /// <returns>True when the item is selected, false otherwise.</returns>
		public bool IsSelected
        {
            // Selection is simply keyboard focus.
            get { return Focused; }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.captionLabel = new TitledLabel();
			this.SuspendLayout();
			// 
            // captionLabel
			// 
            this.captionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.captionLabel.DrawLine = false;
            this.captionLabel.Location = new System.Drawing.Point(0, 0);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(298, 21);
            this.captionLabel.TabIndex = 0;
            this.captionLabel.TabStop = false;
            this.captionLabel.Text = "Caption";
            this.captionLabel.TextMargin = 2;
            this.captionLabel.Title = "";
			// 
			// SelectableButtonControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.captionLabel);
			this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.Name = "SelectableButtonControl";
			this.Size = new System.Drawing.Size(298, 21);
			this.ResumeLayout(false);

		}
		#endregion
    }
}
