/*
 * Supplies read and write streams for offline configuration data and is disposable.
 */
using System.IO;
namespace Telbezo.Palplus.PalPlusApi.Offline
{
   using System;

   public interface IPalPlusDataProvider : IDisposable
   {
      Stream GetStreamForReading();
      Stream GetStreamForWriting();
   }
}
