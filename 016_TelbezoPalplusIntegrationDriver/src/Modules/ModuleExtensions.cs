using System.Linq;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
/// <summary> Extension methods for tray and tool modules. </summary>
public static class ModuleExtensions
{
        /// <summary> Returns the value of the SlotSpan parameter from the instrument model. </summary>
        public static int GetSlotSpan(this ITray tray)
        {
            // A null tray gives -1 rather than an exception, so callers must treat -1 as "no span
            // known" before using the value as a count.
            if (tray == null)
            { return -1;
            }

            // A tray without a SlotSpan parameter gets the same -1 sentinel, so callers cannot
            // tell a missing tray from a missing parameter.
            if (tray.Parameters.HasParameter("SlotSpan"))
            {
                // The unboxing cast throws InvalidCastException if the stored value is not a boxed
                // int, for example a long or a string.
                return (int)tray.Parameters["SlotSpan"];
            }
            else
            { return -1;
            }
        }

        /// <summary> Gets the first SyringeHeater module child. </summary>
        /// <param name="tool">  The tool. </param>
        /// <returns> A SyringeHeater interface. </returns>
        public static SyringeHeater GetSyringeHeater(this ITool tool)
        {
            // Only the first matching child is returned and any others are ignored; the result is
            // null when the tool has none.
            return tool.GetChildObjects<SyringeHeater>().FirstOrDefault();
        }

        /// <summary> Gets the first TrapHeater module child. </summary>
        /// <param name="tool">  The tool. </param>
        /// <returns> A TrapHeater interface. </returns>
        public static TrapHeater GetTrapHeater(this ITool tool)
        {
            // The first TrapHeater child, or null when there is none.
            return tool.GetChildObjects<TrapHeater>().FirstOrDefault();
        }

        /// <summary> Gets the first SmartSyringe module child. </summary>
        /// <param name="tool">  The tool. </param>
        /// <returns> A SmartSyringe interface. </returns>
        public static SmartSyringe GetSmartSyringe(this ITool tool)
        {
            // The first SmartSyringe child, or null when there is none.
            return tool.GetChildObjects<SmartSyringe>().FirstOrDefault();
        }

        /// <summary> Gets the first SmartSpme module child. </summary>
        /// <param name="tool">  The tool. </param>
        /// <returns> A SmartSpme interface. </returns>
        public static SmartSpme GetSmartSpme(this ITool tool)
        {
            // The first SmartSpme child, or null when there is none.
            return tool.GetChildObjects<SmartSpme>().FirstOrDefault();
        }

}
}
