/*
 * Contract for one parameter in the method editor. It exposes a description, display text, tooltip
 * and group placement, plus flags for hiding the tooltip, default and bounds. Values come in
 * pairs, a primary value and a "right" value, each with its own initial setter, getter and input
 * check. Validation is requested through an event, and the outcome shows in Error and IsDirty.
 */
using System;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.Integration.Controls.MethodEditorControl.ViewModel
{
    public interface IParameterViewModel
    {
        event EventHandler RequestParameterValidation;

        event EventHandler<ParameterValueChangedEventArgs> ParameterValueChanged;

        IParameterDescription ParameterDescription { get; }

        string DisplayName { get; set; }

        string ParameterToolTip { get; set; }

        bool IsReadOnly { get; }

        bool ReadOnly { get; set; }

        bool IsToolTipHidden { get; }

        bool IsDefaultHidden { get; }

        bool IsBoundsHidden { get; }

        MethodGroupItemViewModel MethodGroupItem { get; set; }

        int ParameterGroupIndex { get; }

        string GroupLabel { get; }

        string Error { get; }

        bool IsDirty { get; }

        bool IsUsingRightValue { get; set; }

        void SetInitialValue(object initialValue);

        void SetInitialRightValue(object initialValue);

        void EvaluateValue();

        void SetToDefault();

        object GetValue();

        object GetRightValue();

        bool CheckInputValue();

        bool CheckInputRightValue();

        void CheckValueAndSetError();
    }
}
