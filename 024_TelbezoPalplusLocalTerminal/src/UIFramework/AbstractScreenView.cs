using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.LocalTerminal.Application.Configuration;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// Provides the base class for PalPlus screen views.
    /// </summary>
    [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", 
        Justification = "Does not require localization as not being used for visible font to screen.")]
    public class AbstractScreenView : UserControl, IScreenView
    {
        /// <summary>
        /// 96 is the standard Windows logical DPI. It is the baseline for both AutoScaleDimensions
        /// and FontScalingFactor.
        /// </summary>
        protected const float DesignDpi = 96;

        private bool screenControlNavigation;
        private IScreenModel screenModel;
        
        #region Initialization

        /// <summary>
        /// Creates an instance of <see cref="AbstractScreenView"/>
        /// </summary>
        public AbstractScreenView()
        {
            this.InitializeComponent();
            // This runs after InitializeComponent so the designer setup is complete before the
            // control is asked for a Graphics object.
            this.SetFontScalingFactor();
        }

        private void SetFontScalingFactor()
        {
            using (Graphics graphics = CreateGraphics())
            {
                // A zero or negative DPI would give a factor of zero or less and break the font
                // divisions. The factor falls back to 1, which means no scaling.
                if (graphics.DpiX <= 0)
                {
                    this.FontScalingFactor = 1;
                }
                else
                {
                    // At 120 DPI the factor is 120 / 96 = 1.25. Fonts divide by it, so a 10 pt
                    // font becomes 8 pt. That is 8 × 120 / 72 ≈ 13.3 px, the same height 10 pt has
                    // at 96 DPI.
                    this.FontScalingFactor = graphics.DpiX / DesignDpi;
                }
            }
        }

        #endregion Initialization

        #region IScreenContent Members

        /// <summary>
        /// Binds the given screen model to the control.
        /// </summary>
        public IScreenModel ScreenModel
        {
            get { return this.screenModel; }
            set
            {
                // Reassigning the same model does nothing. BindScreenModel runs only on a real
                // change.
                if (this.screenModel != value)
                {
                    IScreenModel oldScreen = this.screenModel;
                    this.screenModel = value;
                    this.BindScreenModel(oldScreen, value);
                }
            }
        }

        /// <summary>
        /// When implemented in an inheriting class, attaches event handlers to events exposed by the screen model.
        /// </summary>
        /// <param name="oldScreen">Contains the former screen model.</param>
        /// <param name="newScreen">Contains the new screen model.</param>
        protected virtual void BindScreenModel(IScreenModel oldScreen, IScreenModel newScreen)
        {
            // This guard covers subclasses and other callers that invoke this method directly.
            if (oldScreen == newScreen)
            {
                return;
            }

            // Overrides must call the base method, or key handling, activation and focus stop
            // following the model. The new model is subscribed before the old one is released.
            if (newScreen != null)
            {
                newScreen.ScreenActivated += this.ScreenActivated;
                newScreen.ScreenShown += this.ScreenShown;
                newScreen.ScreenDeactivated += this.ScreenDeactivated;
                newScreen.GlobalKeyPressed += this.HandleScreenKeyPressed;
            }

            if (oldScreen != null)
            {
                oldScreen.ScreenActivated -= this.ScreenActivated;
                oldScreen.ScreenShown -= this.ScreenShown;
                oldScreen.ScreenDeactivated -= this.ScreenDeactivated;
                oldScreen.GlobalKeyPressed -= this.HandleScreenKeyPressed;
            }
        }

        /// <summary>
        /// When overriden in an inheriting class, performs cleanup operations after the screen is deactivated.
        /// </summary>
        protected virtual void ScreenDeactivated(object sender, EventArgs e)
        {
            // This pairs with the registration in ScreenActivated. Without it, each reactivation
            // would add another EditModeChanged handler to every editable control.
            this.UnregisterControlEvents(this);
        }

        /// <summary>
        /// When overridden in an inheriting class, performs initalization operations after the screen is activated.
        /// </summary>
        protected virtual void ScreenActivated(object sender, EventArgs e)
        {
            // Registration runs on every activation. It reaches only the controls in the tree at
            // that moment.
            this.RegisterControlEvents(this);

            // On every activation the view installs itself as the shell's content.
            if (this.ScreenModel != null)
            {
                ScreenModel.Controller.TerminalShell.ContentControl = this;
            }
        }

        /// <summary>
        /// Called when the screen has been added to the shell and shown to that user.
        /// </summary>
        protected virtual void ScreenShown(object sender, EventArgs args)
        {
            // Dial navigation starts from the focused control. If nothing in the view has focus,
            // wheel keys move nothing.
            this.Focus();
        }

        #region Screen navigation and edit mode handling

        /// <summary>
        /// Gets or sets a value indicating whether to use the edit mode or not. 
        /// If set to <c>true</c> (default), you can use the mouse wheel or arrow keys to select controls. 
        /// Pressing Enter enables 'Edit mode' and enables the use of the number keys to enter values for some controls.
        /// When set to <c>false</c>, you can use the numeric keys to navigate directly with one key press.
        /// </summary>
        public bool UseScreenControlNavigation
        {
            // This property is backed by useEditMode, not by screenControlNavigation. EditMode
            // reports the latter.
            get
            {
                return this.useEditMode;
            }

            set
            {
                this.useEditMode = value;
            }
        }

        private bool useEditMode = true;

        private void HandleScreenKeyPressed(object sender, KeyEventArgs e)
        {
            System.Windows.Forms.Keys key = e.KeyCode;

            // In this mode, wheel keys move focus only while no child control is editing. During
            // editing they fall through to the final branch and stay unhandled, so the editing
            // control can use them.
            if (this.useEditMode)
            {
                if (!this.screenControlNavigation && key == UIConfiguration.WheelClockwise)
                {
                    // Normal navigation - click on dial
                    System.Windows.Forms.Control focusedControl = GetFocusedControl(this);

                    if (focusedControl != null)
                    {
                        // The second argument is forward=false, so clockwise selects the previous
                        // tab stop and counter-clockwise the next. Selection wraps at both ends
                        // and includes nested controls.
                        this.SelectNextControl(focusedControl, false, true, true, true);
                    }
                }
                else if (!this.screenControlNavigation && key == UIConfiguration.WheelCounterClockwise)
                {
                    // Normal navigation - click on dial
                    System.Windows.Forms.Control focusedControl = GetFocusedControl(this);

                    if (focusedControl != null)
                    {
                        // Forward selection, with the same tab-stop, nesting and wrap rules as the
                        // clockwise branch.
                        this.SelectNextControl(focusedControl, true, true, true, true);
                    }
                }
                else if (key == System.Windows.Forms.Keys.Escape)
                {
                    // Handle special keys here. This is the mandatory escape from any situation back to the 
                    // previous UI
                    this.screenModel.ExecuteUserAction(this.screenModel.BackUserAction);
                }
                else if (key == System.Windows.Forms.Keys.Home)
                {
                    // Handle special keys here. This is the mandatory escape from any situation back to the 
                    // main UI
                    this.screenModel.ExecuteUserAction(this.screenModel.HomeUserAction);
                }
                else if (key == System.Windows.Forms.Keys.F3)
                {
                    // Handle special keys here. Executes the stop action of the screen.
                    this.screenModel.ExecuteUserAction(this.screenModel.StopUserAction);
                }
                else if (key == System.Windows.Forms.Keys.F5)
                {
                    // Handle special keys here. Passes the function button combination to the screen.
                    this.screenModel.HandleBothFunctionButtonsPressed();
                }
                else
                {
                    // An unhandled key leaves ProcessKeys returning false, so the caller can
                    // dispatch it.
                    e.Handled = false;
                    return;
                }

                // Wheel keys reach this line even when no focused control was found, so they are
                // still reported as handled.
                e.Handled = true;
            }
            else
            {
                // Handle special keys here. This is the mandatory escape from any situation back to the 
                // previous UI
                if (key == System.Windows.Forms.Keys.Escape)
                {
                    // Without edit mode, wheel keys are not consumed here. Only Escape, Home, F3
                    // and F5 are acted on.
                    this.screenModel.ExecuteUserAction(this.screenModel.BackUserAction);
                    e.Handled = true;
                    return;
                }

                // Handle special keys here. This is the mandatory escape from any situation back to the 
                // main UI
                if (key == System.Windows.Forms.Keys.Home)
                {
                    this.screenModel.ExecuteUserAction(this.screenModel.HomeUserAction);
                    e.Handled = true;
                    return;
                }

                if (key == System.Windows.Forms.Keys.F3)
                {
                    // Handle special keys here. Executes the stop action of the screen.
                    this.screenModel.ExecuteUserAction(this.screenModel.StopUserAction);
                    e.Handled = true;
                    return;
                }

                if (key == System.Windows.Forms.Keys.F5)
                {
                    // Handle special keys here. Passes the function button combination to the screen.
                    this.screenModel.HandleBothFunctionButtonsPressed();
                    e.Handled = true;
                    return;
                }

                // Anything else, is not handled and must be dispatched to the caller of this view.
                e.Handled = false;
            }
        }

        /// <summary>
        /// This searches depth first and returns the control that itself holds input focus, not a
        /// container of it. It returns null if no control in the subtree has focus.
        /// </summary>
        private static System.Windows.Forms.Control GetFocusedControl(System.Windows.Forms.Control control)
        {
            if (control.Focused)
            {
                return control;
            }

            foreach (System.Windows.Forms.Control child in control.Controls)
            {
                System.Windows.Forms.Control result = GetFocusedControl(child);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true if the control is in edit mode and otherwise false.
        /// </summary>
        public bool EditMode
        {
            get { return this.screenControlNavigation; }
        }

        /// <summary>
        /// This walks the whole control tree recursively and hooks every ISelectableEditControl
        /// found at any depth.
        /// </summary>
        private void RegisterControlEvents(System.Windows.Forms.Control control)
        {
            if (control != null)
            {
                foreach (System.Windows.Forms.Control ctrl in control.Controls)
                {
                    ISelectableEditControl selectable = ctrl as ISelectableEditControl;

                    if (selectable != null)
                    {
                        selectable.EditModeChanged += this.OnEditModeChanged;
                    }

                    RegisterControlEvents(ctrl);
                }
            }
        }

        /// <summary>
        /// This mirrors RegisterControlEvents over the current tree. A control added after
        /// activation was never hooked, so removing it has no effect.
        /// </summary>
        private void UnregisterControlEvents(System.Windows.Forms.Control control)
        {
            if (control != null)
            {
                foreach (System.Windows.Forms.Control ctrl in control.Controls)
                {
                    ISelectableEditControl selectable = ctrl as ISelectableEditControl;

                    if (selectable != null)
                    {
                        selectable.EditModeChanged -= this.OnEditModeChanged;
                    }

                    UnregisterControlEvents(ctrl);
                }
            }
        }

        /// <summary>
        /// The flag follows whichever control reported last. That control's IsEditing decides
        /// whether wheel keys navigate.
        /// </summary>
        private void OnEditModeChanged(object sender, EditModeEventArgs e)
        {
            ISelectableEditControl selectable = sender as ISelectableEditControl;

            if (selectable != null)
            {
                this.screenControlNavigation = selectable.IsEditing;
            }
        }

        #endregion Screen navigation and edit mode handling

        #endregion IScreenContent Members

        #region Font handling

        /// <summary>
        /// This is set once in the constructor and is always greater than zero.
        /// </summary>
        protected float FontScalingFactor
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns a <see cref="Font"/> instance using the default UI theme font.
        /// </summary>
        protected Font DefaultFontRegular
        {
            get
            {
                // Each read creates a new Font that the caller owns and must dispose. The size is
                // 10 / FontScalingFactor, for example 8 pt at 120 DPI.
                return new Font(
                    "Tahoma", 10f / this.FontScalingFactor, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Returns a <see cref="Font"/> instance representing a bold variation of the default UI theme font.
        /// </summary>
        protected Font DefaultFontBold
        {
            get
            {
                return new Font(
                    "Tahoma", 10f / this.FontScalingFactor, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Returns a <see cref="Font"/> instance representing an italic variation of the default UI theme font.
        /// </summary>
        protected Font DefaultFontItalic
        {
            get
            {
                return new Font(
                    "Tahoma", 10f / this.FontScalingFactor, FontStyle.Italic);
            }
        }

        /// <summary>
        /// Returns a <see cref="Font"/> instance using a smaller variation of the default UI theme font.
        /// </summary>
        protected Font SmallDefaultFontRegular
        {
            get
            {
                // Size is 8 / FontScalingFactor, for example 6.4 pt at 120 DPI. This is also a new
                // instance on every read.
                return new Font(
                    "Tahoma", 8f / this.FontScalingFactor, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Returns a <see cref="Font"/> instance representing a bold variation of the default UI theme font.
        /// </summary>
        protected Font SmallDefaultFontBold
        {
            get
            {
                return new Font(
                    "Tahoma", 8f / this.FontScalingFactor, FontStyle.Bold);
            }
        }

        #endregion Font handling

        #region Visual Studio Generated Code

        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is null unless designer code assigns it, so it is checked
            // before disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AbstractScreenControl
            // 
            this.AutoScaleDimensions = new SizeF(DesignDpi, DesignDpi);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = SystemColors.Window;
            this.Name = "AbstractScreenControl";
            this.Size = new Size(238, 267);
            this.ResumeLayout(false);
        }
        
        #endregion Component Designer generated code

        #endregion Visual Studio Generated Code
    }
}
