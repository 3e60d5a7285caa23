using System;

namespace Telbezo.Palplus.Base.Messaging
{
    /// <summary>
    /// An answer the user can give to a message. Two actions are equal when their Action names
    /// match, so the shared instances below compare equal to actions received from the machine.
    /// </summary>
    public sealed class MessageAction : IEquatable<MessageAction>
    {
        public static readonly MessageAction Ok = new MessageAction("Ok");
        public static readonly MessageAction Yes = new MessageAction("Yes");
        public static readonly MessageAction No = new MessageAction("No");

        public MessageAction(string action)
            : this(action, action)
        {
        }

        public MessageAction(string action, string text)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            Action = action;
            Text = text ?? action;
        }

        /// <summary>The name of the action, e.g. "Yes".</summary>
        public string Action { get; private set; }

        /// <summary>The text shown for the action.</summary>
        public string Text { get; private set; }

        public bool Equals(MessageAction other)
        {
            return other != null && string.Equals(Action, other.Action, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as MessageAction);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(Action);
        }

        public static bool operator ==(MessageAction left, MessageAction right)
        {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public static bool operator !=(MessageAction left, MessageAction right)
        {
            return !(left == right);
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
