namespace Telbezo.Palplus.Base
{
   using System;
   using System.Linq;

   /// <summary>
   /// A status message of the machine: a localization key with its arguments, the plain text, the
   /// activity session context it belongs to and how long it is displayed.
   /// </summary>
   public class StatusMessage
   {
      public StatusMessage(string localizationKey, string message, params object[] arguments)
         : this(Guid.Empty, localizationKey, message, arguments, 0)
      {
      }

      public StatusMessage(Guid context, string localizationKey, string message, object[] arguments, int displayDurationMs)
      {
         Context = context;
         LocalizationKey = localizationKey;
         Message = message;
         Arguments = arguments ?? new object[0];
         DisplayDurationMs = displayDurationMs;
      }

      public Guid Context { get; private set; }

      public string LocalizationKey { get; private set; }

      public string Message { get; private set; }

      public object[] Arguments { get; private set; }

      public int DisplayDurationMs { get; private set; }

      public override string ToString()
      {
         return Message ?? (LocalizationKey + (Arguments.Length > 0 ? " (" + string.Join(", ", Arguments.Select(a => Convert.ToString(a)).ToArray()) + ")" : string.Empty));
      }
   }
}
