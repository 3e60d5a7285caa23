namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Message is raw text. Display GetMessage(topicDisplayName) instead, which gives
    /// "&lt;topicDisplayName&gt; - &lt;message&gt;", e.g. "Volume - out of range". Topic is a key,
    /// not a label.
    /// </summary>
    public interface IValidationMessage
    {
        /// <summary>
        /// The Topic the message applies to.
        /// <remarks>Do not display the topic.
        /// Instead use the topicDisplayName parameter to <see cref="GetMessage"/> </remarks>
        /// </summary>
        string Topic { get; }
        
        /// <summary>
        /// Only to be used internally while getting the message and not to be displayed as is
        /// </summary>
        string Message { get; }

        /// <summary>
        /// The Severity of this message
        /// </summary>
        MessageSeverity Severity { get; }

        /// <summary>
        /// Gets the full message to be displayed, i.e. <topicDisplayName> - <message>
        /// </summary>
        /// <param name="topicDisplayName"></param>
        /// <returns></returns>
        string GetMessage(string topicDisplayName);
    }
}
