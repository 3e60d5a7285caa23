/*
 * Severity levels for system messages, declared from Error (0) to ActivityConfirmation (3).
 */
namespace Telbezo.Palplus.Base.Messaging
{
    public enum SystemMessageSeverity
    {
        Error,
        Warning,
        Info,
        ActivityConfirmation,
    }
}
