using System;
using System.Windows;
using System.Windows.Controls;
using Telbezo.Palplus.Integration.Controls.Wizards.ViewModel;
using Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.Integration.Controls.Wizards.WPF.Template
{
    /// <summary>
    /// Class used to determine on which DataTemplate type the source resides.
    /// </summary>
    public class WizardTemplateSelector : DataTemplateSelector
    {

        /// <summary>
        /// Gets or sets the SpecialSyringeChangeTemplate.
        /// </summary>
        public DataTemplate SpecialSyringeChangeTemplate { get; set; }

        /// <summary>
        /// Gets or sets the SpecialNeedleTypeTemplate.
        /// </summary>
        public DataTemplate SpecialNeedleTypeTemplate { get; set; }

        /// <summary>
        /// Gets or sets the ImageTemplate.
        /// </summary>
        public DataTemplate ImageTemplate { get; set; }

        /// <summary>
        /// Determines which Template to use for the given item.
        /// </summary>
        /// <returns>The DataTemplate.</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // A null item gets the image template.
            if (item == null)
            {
                return this.ImageTemplate;
            }
            try
            {
                // Items that are not WizardStepViewModelBase fail this cast, and the catch below
                // maps them to the image template.
                WizardStepViewModelBase viewmodel = (WizardStepViewModelBase)item;

                // The needle-type check runs first, so a step matching both types gets the needle
                // template.
                if (viewmodel is WizardStepViewModelSpecialNeedleType)
                {
                    return this.SpecialNeedleTypeTemplate;
                }
                else if (viewmodel is WizardStepViewModelSpecialSyringeChange)
                {
                    return this.SpecialSyringeChangeTemplate;
                }
                else
                {
                    return this.ImageTemplate;
                }
            }
            catch (Exception exc)
            {
                return this.ImageTemplate;
            }
        }
    }
}
