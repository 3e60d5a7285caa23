namespace Telbezo.Palplus.PalPlusApi
{
   using Telbezo.Palplus.Base;
   using Telbezo.Palplus.Base.ParameterFramework;

   /// <summary>
   /// A common base interface for description data.
   /// </summary>
   public interface IDescriptionData : IParameterDescriptionContainer
   {
      /// <summary>
      /// Gets the machine object reference that identifies this description, so it can be passed to
      /// the services that take references.
      /// </summary>
      MachineObjectReference GetReference();
   }
}
