namespace Telbezo.Palplus.PalPlusApi
{
   using Telbezo.Palplus.Base.Exceptions;
   using Telbezo.Palplus.Base.ParameterFramework;

   /// <summary>
   /// The output of an executed activity.
   /// </summary>
   public interface IActivityResultData : IParameterContainer
   {
      /// <summary>
      /// Gets the name of the executed activity.
      /// </summary>
      string ActivityName { get; }

      /// <summary>
      /// Gets the description of the executed activity.
      /// </summary>
      IActivityDescriptionData ActivityDescription { get; }

      /// <summary>
      /// Gets a value indicating whether the activity has failed.
      /// </summary>
      bool HasFailed { get; }

      /// <summary>
      /// Gets the runtime error of a failed activity, null otherwise.
      /// </summary>
      PalActivityRuntimeError RuntimeError { get; }

      /// <summary>
      /// Gets the parameter with the given name; returns null instead of throwing when it is
      /// missing and throwExceptionWhenNotFound is false.
      /// </summary>
      IParameter GetParameter(string parameterName, bool throwExceptionWhenNotFound);
   }
}
