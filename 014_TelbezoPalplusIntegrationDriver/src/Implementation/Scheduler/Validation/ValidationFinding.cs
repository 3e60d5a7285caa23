namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Validation
{
    using System;
    using System.Text;


    /// <summary>
    /// Describes a single issue from a validation of certain scripting related objects.
    /// </summary>
    internal class ValidationFinding
    {
        /// <summary>
        /// The unformatted message.
        /// </summary>
        /// <remarks>
        /// Is not public because {0} is a special placeholder for the parameter definition here ... which is completely
        /// useless for consumers of this class ...
        /// </remarks>
        private readonly string _rawMessage;

        /// <summary>
        /// The severity.
        /// </summary>
        private readonly ValidationFindingSeverity _severity;

        /// <summary>
        /// The parameter definition.
        /// </summary>
        /// <remarks>
        /// Points to the definition (if any) which is involved and which is affected by the issue.
        /// </remarks>
        private readonly Telbezo.Palplus.Integration.Driver.IParameterDefinition _parameterDefinition;

        /// <summary>
        /// The topic.
        /// </summary>
        /// <remarks>
        /// Provides a user friendly topic Identifier.
        /// </remarks>
        private readonly string _topic;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationFinding"/> class.
        /// </summary>
        internal ValidationFinding(ValidationFindingSeverity severity, Telbezo.Palplus.Integration.Driver.IParameterDefinition parameterDefinition, string message)
        {
            // Findings tied to a definition have no topic, so Topic and DisplayTopic are derived
            // from the definition.
            if (parameterDefinition == null)
            {
                throw new ArgumentNullException("parameterDefinition");
            }

            if (string.IsNullOrEmpty(message))
            {
                throw new ArgumentException("message");
            }

            this._parameterDefinition = parameterDefinition;
            this._rawMessage = message;
            this._severity = severity;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationFinding"/> class.
        /// </summary>
        internal ValidationFinding(ValidationFindingSeverity severity, string topic, string message)
        {
            // An empty topic throws ArgumentNullException as well, not only a null one.
            if (string.IsNullOrEmpty(topic))
            {
                throw new ArgumentNullException("topic");
            }

            if (string.IsNullOrEmpty(message))
            {
                throw new ArgumentException("message");
            }

            this._topic = topic;
            this._rawMessage = message;
            this._severity = severity;
        }

        /// <summary>
        /// Gets the topic of the finding.
        /// </summary>
        /// <value>
        /// The topic.
        /// </value>
        public string Topic
        {
            get
            {
                // An explicit topic takes precedence over the definition name.
                return this._topic ?? this._parameterDefinition?.Name;
            }
        }

        /// <summary>
        /// Gets the display topic of the finding.
        /// </summary>
        /// <value>
        /// The display topic.
        /// </value>
        public string DisplayTopic
        {
            get
            {
                // The trimmed display name is used only for findings built from a definition that
                // has a non-empty display name. Otherwise the topic or the name is used.
                if(this._topic == null && !string.IsNullOrEmpty(this._parameterDefinition?.DisplayName)) 
                {
                   return this._parameterDefinition.DisplayName.Trim();
                }

                return this.Topic;
            }
        }

        /// <summary>
        /// Gets the severity.
        /// </summary>
        public ValidationFindingSeverity Severity
        {
            get
            {
                return this._severity;
            }
        }

        /// <summary>
        /// Gets the message for the specified <paramref name="topicIdentifier"/>.
        /// </summary>
        /// <param name="topicIdentifier">The topic identifier to specialize the fixed message with.</param>
        /// <returns>A formatted message fro the specified <paramref name="topicIdentifier"/>.</returns>
        public string GetMessage(string topicIdentifier)
        {
            try 
            {
                // {0} in the raw message is replaced with the topic. A message with any other
                // placeholder or an unbalanced brace, such as "{1}", throws FormatException and is
                // returned unformatted instead.
                return string.Format(this._rawMessage, topicIdentifier ?? string.Empty);
            }
            catch (FormatException) 
            {
                return this._rawMessage;
            }
        }

        /// <summary>
        /// Gets the unformatted message.
        /// </summary>
        /// <value>The unformatted message.</value>
        internal string UnformattedMessage
        {
            get
            {
                return this._rawMessage;
            }
        }

        /// <summary>
        /// Gets the message (if any).
        /// </summary>
        public string Message 
        {
            get
            {
                // The message is formatted on each read, using the display topic.
                return this.GetMessage(this.DisplayTopic); 
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Validation.ValidationFinding"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current <see cref="Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Validation.ValidationFinding"/>.
        /// </returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("[ValidationFinding: severity=");
            sb.Append(this.Severity);
            sb.Append(", message=");
            // The formatted message is used here, not the raw text.
            sb.Append(this.Message);
            sb.Append(']');

            return sb.ToString();
        }
    }
}
