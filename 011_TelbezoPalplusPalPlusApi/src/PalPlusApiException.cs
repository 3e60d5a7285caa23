namespace Telbezo.Palplus.PalPlusApi
{
   using Telbezo.Palplus.Base.Exceptions;

   /// <summary>
   /// An error in the use of the PalPlus API itself, e.g. an argument the API does not accept.
   /// </summary>
   public class PalPlusApiException : PalException
   {
      public PalPlusApiException(string message)
         : base(message)
      {
      }
   }
}
