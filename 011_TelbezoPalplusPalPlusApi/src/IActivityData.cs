namespace Telbezo.Palplus.PalPlusApi
{
   using Telbezo.Palplus.Base.Exceptions;
   using Telbezo.Palplus.Base.ParameterFramework;

   /// <summary>
   /// An activity together with the parameter values it is executed with.
   /// </summary>
   public interface IActivityData : IParameterContainer
   {
      /// <summary>
      /// Gets the name of the activity, an alias for ActivityDescription.ActivityName.
      /// </summary>
      string ActivityName { get; }

      /// <summary>
      /// Gets the description that names and types the parameters of the activity.
      /// </summary>
      IActivityDescriptionData ActivityDescription { get; }

      /// <summary>
      /// Creates the result object of this activity.
      /// </summary>
      IActivityResultData CreateResultObject(PalActivityRuntimeError runtimeError);

      /// <summary>
      /// True if the parameter has a value of its own.
      /// </summary>
      bool IsSet(string parameterName);
   }
}
