/*
 * Provides a WPF user control base whose public layout, font, brush and behaviour properties all
 * read and write the same properties on a view model held in a protected field. Subclasses must
 * assign that view model before any property or method is used. The Configuration setter copies
 * the current OnParameterValueChanged and OnFinished delegates into the view model, so those
 * callbacks should be set before Configuration.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Xaml;
using Telbezo.Palplus.Integration.Controls.MethodEditorControl.ViewModel;
using Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations;
using NLog;

namespace Telbezo.Palplus.Integration.Controls.MethodEditorControl.WPF
{
    internal class MethodEditorControlBase : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Left null by this class. Every member dereferences it, so a subclass has to assign it
        /// first.
        /// </summary>
        protected MethodEditorViewModel viewModel;

        public virtual void MeasureDesiredSize()
        {
            // Measuring at a different size first makes the following unbounded Measure do a full
            // pass, because WPF skips a measure whose size matches the last one. Afterwards
            // DesiredSize holds the control's natural size.
            this.Measure(new Size(1.0, 1.0));
            this.Measure(new Size(double.MaxValue, double.MaxValue));
        }

        public MethodEditorControlBase()
        {
        }

        public virtual MethodEditorConfiguration Configuration 
        { 
            get { return viewModel.ControlConfiguration; } 
            set 
            { 
                viewModel.ControlConfiguration = value; 
                
                // A null configuration is still passed to the view model, but the callbacks are
                // not rewired, so it keeps whatever delegates it had before.
                if (value != null)
                {
                    // Copies the delegate values as they are now. Assigning
                    // OnParameterValueChanged or OnFinished later does not reach the view model
                    // until Configuration is set again with a non-null value.
                    viewModel.OnParameterValueChanged = OnParameterValueChanged;
                    viewModel.OnFinishInput = OnFinished;
                }
            } 
        }

        public virtual double ParameterNameColumnWidth 
        { 
            get { return viewModel.ParameterNameColumnWidth; } 
            set { viewModel.ParameterNameColumnWidth = value; } 
        }

        public virtual double ToolTipMaxWidth
        {
            get { return viewModel.ToolTipMaxWidth; }
            set { viewModel.ToolTipMaxWidth = value; }
        }
        
        public virtual double ValueColumnWidth 
        { 
            get { return viewModel.ValueColumnWidth; } 
            set { viewModel.ValueColumnWidth = value; } 
        }

        public virtual double UnitColumnWidth 
        { 
            get { return viewModel.UnitColumnWidth; } 
            set { viewModel.UnitColumnWidth = value; }
        }

        public virtual Brush AlternationBrushEven 
        { 
            get { return viewModel.AlternationBrushEven; } 
            set { viewModel.AlternationBrushEven = value; } 
        }

        public virtual Brush AlternationBrushOdd 
        { 
            get { return viewModel.AlternationBrushOdd; } 
            set { viewModel.AlternationBrushOdd = value; } 
        }

        public virtual string ParameterFontFamilyName 
        { 
            get { return viewModel.ParameterFontFamily; } 
            set { viewModel.ParameterFontFamily = value; } 
        }

        public virtual double ParameterFontSize 
        { 
            get { return viewModel.ParameterFontSize; } 
            set { viewModel.ParameterFontSize = value; } 
        }

        public virtual Brush ParameterFontBrushEven 
        { 
            get { return viewModel.ParameterFontBrushEven; } 
            set { viewModel.ParameterFontBrushEven = value; } 
        }

        public virtual Brush ParameterFontBrushOdd 
        { 
            get { return viewModel.ParameterFontBrushOdd; } 
            set { viewModel.ParameterFontBrushOdd = value; } 
        }

        public virtual string GroupingFontFamilyName 
        {
            get { return viewModel.GroupingFontFamily; }
            set { viewModel.GroupingFontFamily = value; }
        }

        public virtual double GroupingFontSize 
        { 
            get { return viewModel.GroupingFontSize; } 
            set { viewModel.GroupingFontSize = value; } 
        }

        public virtual Brush GroupingFontBrush 
        { 
            get { return viewModel.GroupingFontBrush; } 
            set { viewModel.GroupingFontBrush = value; } 
        }

        public virtual bool ShowButtons
        {
            get { return viewModel.ShowButtons; }
            set { viewModel.ShowButtons = value; }
        }

        public virtual bool HideReadOnlyParameters
        {
            get { return viewModel.HideReadOnly; }
            set { viewModel.HideReadOnly = value; }
        }

        public virtual bool IsDirty { get { return viewModel.IsDirty; } }
        /// <summary>
        /// Runs the view model's reset command with a null command parameter.
        /// </summary>
        public virtual void SetToDefault() { viewModel.SetToDefaultCommand.Execute(null); }
        public virtual IEnumerable<MethodEditorValidationResult> Validate() { return viewModel.Validate(); }
        
        /// <summary>
        /// is called when the control wants to close
        /// </summary>
        public virtual Action<bool> OnFinished { get; set; }

        /// <summary>
        /// Reaches the view model only through the Configuration setter. It is not connected at
        /// construction.
        /// </summary>
        public virtual Action<string, object, object> OnParameterValueChanged { get; set; }
    }
}
