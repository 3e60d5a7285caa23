/*
 * Contract for one tool parameter. It carries visibility, read-only state and ordering separately
 * for the General and Details groups, plus a value and an initial value. Validation runs through
 * IDataErrorInfo, CheckInputValue and the RequestParameterValidation event.
 */
using System;
using System.ComponentModel;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.Integration.Controls.Base.Interface
{
    public interface IToolParameter : IDataErrorInfo
    {
        IParameterDescription ParameterDescription { get; }

        bool IsVisible { get; set; }

        bool IsVisibleOnGeneral { get; set; }

        bool IsReadOnly { get; set; }

        bool IsReadOnlyOnGeneral { get; set; }

        string DisplayName { get; set; }

        string ToolTip { get; set; }

        /// <summary>
        /// Group is a flag set, so a parameter can sit in General (1), Details (2) or both (All,
        /// 3).
        /// </summary>
        ToolParameterGroupEnumeration Group { get; set; }

        int GeneralIndex { get; set; }

        int DetailsIndex { get; set; }

        object ParameterValue { get; set; }

        bool IsTemperatureParameter { get; set; }

        object GetValue();

        void SetInitialValue(object initialValue);

        event EventHandler RequestParameterValidation;

        bool CheckInputValue();
    }
}
