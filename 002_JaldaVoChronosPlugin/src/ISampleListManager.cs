using System.Collections.Generic;

namespace JaldaVo.Chronos.Plugin
{
    public interface ISampleListManager
    {
        /// <summary>
        /// Read-only list: new lists come from CreateNew, not from modifying this collection.
        /// </summary>
        IReadOnlyList<ISampleListAccessor> Lists { get; }

        ISampleListAccessor CreateNew(string filename = "");

        /// <summary>
        /// Gets or sets the Sample list that has the focus in the user interface.
        /// </summary>
        /// <seealso cref="ISampleListAccessor.IsFocused"/>
        ISampleListAccessor FocusedList { get; set; }
    }
}
