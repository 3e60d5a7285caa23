/*
 * Holds one system message as a fixed snapshot. The constructor copies the arguments and actions,
 * gives the instance its own Guid, and starts it with no error code in queued display mode.
 * Callers read the actions through AvailableActions, by position, or as the default that falls
 * back to Ok.
 */
namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using Telbezo.Palplus.Base.Exceptions;
   using Telbezo.Palplus.Base.Messaging;

   /// <summary>
   /// A system message (alarm) of the machine with the actions that resolve it.
   /// </summary>
   public class SystemMessageData : ISystemMessage
   {
      private readonly List<MessageAction> actions;

      public SystemMessageData(string id, string localizationKey, SystemMessageSeverity severity, IEnumerable<object> arguments,
         IEnumerable<MessageAction> availableActions, DateTime created, string untranslatableBackupMessage)
      {
         // An empty id is rejected as well, still as ArgumentNullException.
         if (string.IsNullOrEmpty(id))
         {
            throw new ArgumentNullException("id");
         }
         Id = id;
         LocalizationKey = localizationKey;
         MessageSeverity = severity;
         // Both sequences are copied, so later changes to the caller's collections never reach the
         // message; null becomes an empty sequence.
         Arguments = (arguments ?? Enumerable.Empty<object>()).ToArray();
         actions = (availableActions ?? Enumerable.Empty<MessageAction>()).ToList();
         Created = created;
         UntranslatableBackupMessage = untranslatableBackupMessage;
         // New for every instance, so two messages with the same Id stay distinguishable.
         Guid = Guid.NewGuid();
         ErrorCode = PalError.None;
         DisplayMode = SystemMessageDisplayMode.Queued;
      }

      public string Id { get; private set; }

      public PalError ErrorCode { get; private set; }

      public SystemMessageDisplayMode DisplayMode { get; private set; }

      public IEnumerable<MessageAction> AvailableActions
      {
         get { return actions; }
      }

      /// <summary>
      /// Gets the action at the given position of <see cref="AvailableActions"/>.
      /// </summary>
      public MessageAction GetAction(int index)
      {
         // A position outside the list throws ArgumentOutOfRangeException from the list indexer.
         return actions[index];
      }

      /// <summary>
      /// Gets the first available action, or Ok when there is none.
      /// </summary>
      public MessageAction DefaultAction
      {
         get { return actions.Count > 0 ? actions[0] : MessageAction.Ok; }
      }

      public DateTime Created { get; private set; }

      public IEnumerable<object> Arguments { get; private set; }

      public string LocalizationKey { get; private set; }

      public SystemMessageSeverity MessageSeverity { get; private set; }

      public string UntranslatableBackupMessage { get; private set; }

      public Guid Guid { get; private set; }

      public override string ToString()
      {
         // The localization key is shown only when the backup text is null.
         return string.Format("[{0}] {1} {2}", MessageSeverity, Id, UntranslatableBackupMessage ?? LocalizationKey);
      }
   }
}
