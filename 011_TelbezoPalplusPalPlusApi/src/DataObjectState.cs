namespace Telbezo.Palplus.PalPlusApi
{
   /// <summary>
   /// The state of a machine object data instance with respect to the machine it was read from.
   /// </summary>
   public enum DataObjectState
   {
      /// <summary>The object shows the state of the machine.</summary>
      Valid,

      /// <summary>The object is not connected to the machine, e.g. a new or an update object.</summary>
      Detached,

      /// <summary>The object is in an error state.</summary>
      Error
   }
}
