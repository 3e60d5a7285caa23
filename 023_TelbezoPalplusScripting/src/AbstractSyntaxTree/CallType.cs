using System;
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// Type of a call.
    /// </summary>
    [Flags]
    public enum CallType
    {
        /// <summary>
        /// The call refers to a procedure.
        /// </summary>
        Procedure = 1,

        /// <summary>
        /// The call refers to an activity.
        /// </summary>
        Activity = 2,

        /// <summary>
        /// The call refers to a built in function.
        /// </summary>
        BuiltIn = 4,

        /// <summary>
        /// The call refers to a function.
        /// </summary>
        Function = 8
    }
}
