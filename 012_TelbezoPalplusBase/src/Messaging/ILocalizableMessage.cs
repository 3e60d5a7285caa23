/*
 * Message identified by a Guid, with a localization key and arguments, a severity, a creation time
 * and fallback text for when it cannot be translated.
 */
using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.Base.Messaging
{
    public interface ILocalizableMessage
    {
        DateTime Created { get; }
        IEnumerable<Object> Arguments { get; }
        String LocalizationKey { get; }
        SystemMessageSeverity MessageSeverity { get; }
        String UntranslatableBackupMessage { get; }
        Guid Guid { get; }
    }
}
