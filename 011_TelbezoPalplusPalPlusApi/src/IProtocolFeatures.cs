/*
 * Tests and toggles ProtocolFeatures flags in two sets, Available and Active. Enable takes a flag
 * choosing whether failure throws.
 */
namespace Telbezo.Palplus.PalPlusApi
{
   using System;

   public interface IProtocolFeatures
   {
      bool IsActive(ProtocolFeatures feature);
      bool IsAvailable(ProtocolFeatures feature);

      ProtocolFeatures Active { get; }
      ProtocolFeatures Available { get; }

      bool Enable(ProtocolFeatures feature, Boolean throwException);
      void Disable(ProtocolFeatures feature);
   }
}
