/*
 * Up or down direction of a knob, plus an Undefined value.
 */
namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    public enum KnobDirection
    {
        Up,
        Down,
        Undefined
    }
}
