namespace Telbezo.Palplus.PalPlusApi
{
   /// <summary>
   /// Names of the characteristics an activity description may carry
   /// (see <see cref="IActivityDescriptionData.HasCharacteristic"/>).
   /// </summary>
   public static class ActivityCharacteristics
   {
      /// <summary>The activity changes parameters of machine objects.</summary>
      public const string UpdatesParameters = "UpdatesParameters";

      /// <summary>The activity may run without an active device (head).</summary>
      public const string CALLABLE_WITHOUT_ACTIVE_DEVICE = "CallableWithoutActiveDevice";

      /// <summary>The activity may be invoked from a script.</summary>
      public const string Invokable = "Invokable";
   }
}
