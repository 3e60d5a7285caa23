using System;

namespace JaldaVo.Chronos.Plugin
{

    /// <summary>
    /// Attribute to set the sort priority of an element, to control the order of UI display of different elements.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
    public class SortPriorityAttribute : Attribute
    {
        /// <summary>
        /// The priority value
        /// </summary>
        public int Priority { get; }

        /// <summary>
        /// Constructor to set the sort priority
        /// </summary>
        public SortPriorityAttribute(int pri)
        {
            // Any int is accepted and stored unchanged; the shown code sets no range, and equal
            // values have no tie-break here.
            Priority = pri;
        }
    }
}
