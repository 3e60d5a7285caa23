/*
 * A selectable control that can enter edit mode, raising events when edit mode or selection
 * changes.
 */
namespace Telbezo.Palplus.LocalTerminal.CustomControls
{
    using System;


    public interface ISelectableEditControl
    {
        event EventHandler<EditModeEventArgs> EditModeChanged;

        event EventHandler SelectionChanged;

        bool IsEditing { get; }

        bool IsReadOnly { get; set; }

        bool IsSelected { get; }
    }
}
