/*
 * Lists ways a tool is handled, with None as the zero default.
 */
namespace Telbezo.Palplus.PalPlusApi
{
   public enum ToolHandlingTypes
   {
      None = 0,
      Controller = 1,
      ParkSlot = 2,
      ToolMountingState = 3
   }
}
