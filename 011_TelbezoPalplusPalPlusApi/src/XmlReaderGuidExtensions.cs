namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using System.Xml;

   /// <summary>
   /// Reads Guid values from XML.
   /// </summary>
   internal static class XmlReaderGuidExtensions
   {
      /// <summary>
      /// Reads the text content at the current position as a Guid.
      /// </summary>
      public static Guid ReadContentAsGuid(this XmlReader reader)
      {
         return new Guid(reader.ReadContentAsString());
      }
   }
}
