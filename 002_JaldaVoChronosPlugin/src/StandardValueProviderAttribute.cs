using System;
using System.Collections;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Abstract base class for a <see cref="SelectValueItemAttribute.StandardValueProvider"/>, to retrieve values for a value selection/combobox. This class is used by the 
    /// framework to find those providers and populate the available list values.
    /// </summary>
    public abstract class StandardValueProviderAttribute : Attribute
    {
        /// <summary>
        /// Method used to return the possible values for the ui item and the given task. It must return a list of <see cref="StringValueContainer"/> elements.
        /// </summary>
        /// <param name="theTask">The task involved</param>
        /// <returns>A list of <see cref="StringValueContainer"/> elements</returns>
        public abstract IEnumerable GetStandardValues(ITask theTask);
    }
}
