using System;
using System.ComponentModel;

using Telbezo.Palplus.Base.ParameterFramework;

using Telbezo.Palplus.Integration.Controls.Base;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.Integration.Controls.Base.Interface
{
    /// <summary>
    /// Interface of smart syringe related parameter structure.
    /// </summary>
    public interface ISmartSyringeParameter : IDataErrorInfo
    {
        /// <summary>
        /// ParameterDescription
        /// </summary>
        IParameterDescription ParameterDescription { get; }

        /// <summary>
        /// Is Parameter is visible?
        /// </summary>
        bool IsVisible { get; set; }

        /// <summary>
        /// Is Parameter visible on General Group?
        /// </summary>
        bool IsVisibleOnGeneral { get; set; }

        /// <summary>
        /// Is Parameter read only?
        /// </summary>
        bool IsReadOnly { get; set; }

        /// <summary>
        /// Is Parameter read only on General Group?
        /// </summary>
        bool IsReadOnlyOnGeneral { get; set; }

        /// <summary>
        /// Display name of the parameter
        /// </summary>
        string DisplayName { get; set; }

        /// <summary>
        /// ToolTip
        /// </summary>
        string ToolTip { get; set; }


        /// <summary>
        /// Group Enumeration
        /// </summary>
        SmartSyringeGroupEnumeration Group { get; set; }

        /// <summary>
        /// General Index
        /// </summary>
        int GeneralIndex { get; set; }

        /// <summary>
        /// Details Index
        /// </summary>
        int DetailsIndex { get; set; }


        /// <summary>
        /// Protocol value
        /// </summary>
        object ParameterValue { get; set; }

        /// <summary>
        /// Temperature Parameter or not
        /// </summary>
        bool IsTemperatureParameter { get; set; }

        /// <summary>
        /// Return actual parameter value
        /// </summary>
        /// <returns>value</returns>
        object GetValue();

        /// <summary>
        /// Set initial protocol value
        /// </summary>
        /// <param name="initialValue">initialValue</param>
        void SetInitialValue(object initialValue);

        /// <summary>
        /// Event is raised when ParameterValue requires validation
        /// </summary>
        event EventHandler RequestParameterValidation;

        /// <summary>
        /// Check Input Value
        /// </summary>
        bool CheckInputValue();
    }
}
