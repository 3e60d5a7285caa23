namespace Telbezo.Palplus.PalPlusApi
{
   /// <summary>
   /// Marks an interface or class as a machine service that a service factory hands out.
   /// </summary>
   public interface IService
   {
   }
}
