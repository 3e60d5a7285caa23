using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Text;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.SchedulerInterface.Interface.DtoImplementation
{
    /// <summary>
    /// Represents all settable scheduler parameter.
    /// </summary>
    [XmlSchemaProvider("GenerateSchema")]
    [XmlRoot("SchedulerSettingsType", Namespace = "http://schemas.example/pal3/api/v1/")]
    public sealed class SchedulerSettingsData: ISchedulerSettings, ISchedulerTestingParameters, IXmlSerializable
    {
        /// <summary>
        /// Amount of time which the scheduler tries to allow between the actions of two consecutively
        /// executed samples
        /// </summary>
        public int BufferTime
        {
            get; set;
        }

        /// <summary>
        /// Determines with access mode will be used for all locking CDSs
        /// </summary>
        public SchedulerAccessMode AccessMode
        {
            get;
            set;
        }

        /// <summary>
        /// Setting for resetting all resources when idle
        /// </summary>
        public bool ResetRobotWhenGoingIdle
        {
            get; set;
        }

        /// <summary>
        /// If this is true the scheduler will automatically reset itself when the sequence is aborted
        /// </summary>
        public bool AutomaticResetOnAbort
        {
            get; set;
        }

        /// <summary>
        /// See <see cref="ISchedulerSettings"/>
        /// </summary>
        public TimeSpan FittingResolution
        {
            get; set;
        }

        /// <summary>
        /// If this is true the scheduler will automatically reset an a scheduler internal error
        /// </summary>
        public bool AutomaticResetOnError
        {
            get; set;
        }

        /// <summary>
        /// Specifies whether an error will cause the entire sequence to abort or if just the execution of
        /// the erroneous sample will be stopped
        /// </summary>
        public ErrorReaction ErrorReactionMode
        {
            get; set;
        }

        /// <summary>
        /// Specifies which script syntax versions will be handled by the scheduler
        /// </summary>
        public string ScriptSyntaxVersion
        {
            get;
            private set;
        }

        /// <summary>
        /// Specifies the maximum script file size that is allowed by the scheduler
        /// </summary>
        public long MaximumScriptSize
        {
            get;
            private set;
        }

        /// <summary>
        /// See <see cref="ISchedulerSettings"/>
        /// </summary>
        public bool EnableDebugInExecutionLog
        {
            get;
            set;
        }

        /// <summary>
        /// See <see cref="ISchedulerSettings"/>
        /// </summary>
        public bool DisableTerminalStopDuringRun
        {
            get;
            set;
        }

        /// <summary>
        /// See <see cref="ISchedulerSettings"/>
        /// </summary>
        public int MaximalSubBatchSize
        {
            get;
            set;
        } = -1;

        /// <summary>
        /// See <see cref="ISchedulerSettings"/>
        /// </summary>
        public int FurtherSamplesDependencyFactor
        {
            get;
            set;
        } = -1;

        /// <summary>
        /// See <see cref="ISchedulerSettings"/>
        /// </summary>
        public int MaxHoldTimeWhenAddingFurtherSamplesUntilBatchActuallyRunning
        {
            get;
            set;
        } = 60;

        /// <summary>
        /// Initializes a new instance of the <see cref="SchedulerSettingsData"/> class.
        /// </summary>
        /// <param name="bufferTime">see <see cref="ISchedulerSettings" /></param>
        public SchedulerSettingsData(int bufferTime,
                                     bool resetRobotWhenGoingIdle,
                                     bool automaticResetOnAbort,
                                     bool automaticResetOnError,
                                     ErrorReaction errorReactionMode,
                                     string scriptSyntaxVersion,
                                     long maximumScriptSize,
                                     bool enableDebugInExecutionLog,
                                     bool disableTerminalStopDuringRun,
                                     int maximalSubBatchSize,
                                     TimeSpan fittingResolution,
                                     int furtherSamplesDependencyFactor,
                                     SchedulerAccessMode accessMode)
        {
            // Values are stored as given; no range check is made here, so -1 for
            // MaximalSubBatchSize or FurtherSamplesDependencyFactor passes through unchanged.
            BufferTime = bufferTime;
            ResetRobotWhenGoingIdle = resetRobotWhenGoingIdle;
            AutomaticResetOnAbort = automaticResetOnAbort;
            AutomaticResetOnError = automaticResetOnError;
            ErrorReactionMode = errorReactionMode;
            ScriptSyntaxVersion = scriptSyntaxVersion;
            MaximumScriptSize = maximumScriptSize;
            EnableDebugInExecutionLog = enableDebugInExecutionLog;
            DisableTerminalStopDuringRun = disableTerminalStopDuringRun;
            AccessMode = accessMode;

            MaximalSubBatchSize = maximalSubBatchSize;
            FittingResolution = fittingResolution;
            FurtherSamplesDependencyFactor = furtherSamplesDependencyFactor;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SchedulerSettingsData"/> class.
        /// </summary>
        /// <param name="settings">the <see cref="SchedulerSettingsData"/> which shall be copied.</param>
        public SchedulerSettingsData(ISchedulerSettings settings)
        {

            // The interface is dereferenced directly, so a null argument throws
            // NullReferenceException rather than ArgumentNullException.
            BufferTime = settings.BufferTime;
            AccessMode = settings.AccessMode;
            ResetRobotWhenGoingIdle = settings.ResetRobotWhenGoingIdle;
            AutomaticResetOnAbort = settings.AutomaticResetOnAbort;
            AutomaticResetOnError = settings.AutomaticResetOnError;
            ErrorReactionMode = settings.ErrorReactionMode;
            ScriptSyntaxVersion = settings.ScriptSyntaxVersion;
            MaximumScriptSize = settings.MaximumScriptSize;
            EnableDebugInExecutionLog = settings.EnableDebugInExecutionLog;
            DisableTerminalStopDuringRun = settings.DisableTerminalStopDuringRun;
            MaximalSubBatchSize = settings.MaximalSubBatchSize;
            FittingResolution = settings.FittingResolution;
            FurtherSamplesDependencyFactor = settings.FurtherSamplesDependencyFactor;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SchedulerSettingsData"/> class.
        /// Internal constructor to be used by serialization
        /// </summary>
        internal SchedulerSettingsData()
        {
        }

        /// <summary>
        /// See <see cref="IPalPlusApi"/>.
        /// </summary>
        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            //  register Pal Plus Api-Schema to schema-set
            schemaSet.Add(XmlSerialization.PalPlusApiSchema);

            // make sure PalPlus API Base is always resolvable
            if (schemaSet.Schemas("http://schemas.example/pal3/base/v1/").Count == 0)
            {
                // The base namespace is added only when absent, so a schema set that already holds
                // it does not receive a second copy.
                schemaSet.Add(XmlSerialization.PalPlusApiBaseSchema);
            }

            // qualified name of this type that is defined within Pal Plus Api-schema
            return new XmlQualifiedName("SchedulerSettingsType", "http://schemas.example/pal3/api/v1/");
        }

        /// <summary>
        /// Gets the schema.
        /// </summary>
        /// <returns></returns>
        public XmlSchema GetSchema()
        {
            // Returning null here is the usual pattern when XmlSchemaProviderAttribute names
            // GenerateSchema as the schema source.
            return null;
        }

        /// <summary>
        /// Generates a <see cref="SchedulerSettingsData"/> instance from its XML representation.
        /// </summary>
        /// <param name="reader">The XML reader</param>
        public void ReadXml(XmlReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // The first eight attributes are mandatory; a missing one throws XmlException and
            // leaves the properties read so far already overwritten.
            if (!reader.MoveToAttribute("bufferTime"))
            {
                throw new XmlException("missing attribute 'bufferTime'");
            }
            BufferTime = reader.ReadContentAsInt();

            if (!reader.MoveToAttribute("accessMode"))
            {
                throw new XmlException("missing attribute 'accessMode'");
            }
            // Parsing is case-sensitive and matches the names written by AccessMode.ToString(); an
            // unknown name throws ArgumentException, not XmlException.
            AccessMode = (SchedulerAccessMode)Enum.Parse(typeof(SchedulerAccessMode), reader.ReadContentAsString(), false);

            if (!reader.MoveToAttribute("resetRobotWhenGoingIdle"))
            {
                throw new XmlException("missing attribute 'resetRobotWhenGoingIdle'");
            }
            ResetRobotWhenGoingIdle = reader.ReadContentAsBoolean();

            if (!reader.MoveToAttribute("automaticResetOnAbort"))
            {
                throw new XmlException("missing attribute 'automaticResetOnAbort'");
            }
            AutomaticResetOnAbort = reader.ReadContentAsBoolean();

            if (!reader.MoveToAttribute("automaticResetOnError"))
            {
                throw new XmlException("missing attribute 'automaticResetOnError'");
            }
            AutomaticResetOnError = reader.ReadContentAsBoolean();

            if (!reader.MoveToAttribute("errorReactionMode"))
            {
                throw new XmlException("missing attribute 'errorReactionMode'");
            }
            ErrorReactionMode = (ErrorReaction)Enum.Parse(typeof(ErrorReaction), reader.ReadContentAsString(), false);

            if (!reader.MoveToAttribute("scriptSyntaxVersion"))
            {
                throw new XmlException("missing attribute 'scriptSyntaxVersion'");
            }
            ScriptSyntaxVersion = reader.ReadContentAsString();

            if (!reader.MoveToAttribute("maximumScriptSize"))
            {
                throw new XmlException("missing attribute 'maximumScriptSize'");
            }
            MaximumScriptSize = reader.ReadContentAsLong();

            // The remaining attributes are optional; when one is absent the property keeps its
            // prior value, which for the serialization constructor is the initializer (-1 for the
            // batch settings) or the type default.
            if (reader.MoveToAttribute("enableDebugInExecutionLog"))
            {
                EnableDebugInExecutionLog = reader.ReadContentAsBoolean();
            }
            if (reader.MoveToAttribute("disableTerminalStopDuringRun"))
            {
                DisableTerminalStopDuringRun = reader.ReadContentAsBoolean();
            }
            if (reader.MoveToAttribute("maximalSubBatchSize"))
            {
                MaximalSubBatchSize = reader.ReadContentAsInt();
            }

            if (reader.MoveToAttribute("fittingResolutionInTicks"))
            {
                // Stored as raw ticks, 100 ns each, so a resolution of 1 second round-trips as
                // 10000000.
                FittingResolution = TimeSpan.FromTicks(reader.ReadContentAsLong());
            }

            if (reader.MoveToAttribute("furtherSamplesDependencyFactor"))
            {
                FurtherSamplesDependencyFactor = reader.ReadContentAsInt();
            }

            // Moves past the element, because the reader is left on an attribute after
            // MoveToAttribute and all content is carried in attributes.
            reader.Read();
        }

        /// <summary>
        /// Generates the XML representation from this <see cref="SchedulerSettingsData"/> instance
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        public void WriteXml(XmlWriter writer)
        {
            // Every attribute is always written, including the optional ones, so a written
            // document always satisfies ReadXml's mandatory checks.
            writer.WriteStartAttribute("bufferTime");
            writer.WriteValue(BufferTime);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("accessMode");
            // Enums are written by name, which ReadXml parses back with exact case; renaming an
            // enum member breaks reading of existing data.
            writer.WriteValue(AccessMode.ToString());
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("resetRobotWhenGoingIdle");
            writer.WriteValue(ResetRobotWhenGoingIdle);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("automaticResetOnAbort");
            writer.WriteValue(AutomaticResetOnAbort);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("automaticResetOnError");
            writer.WriteValue(AutomaticResetOnError);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("errorReactionMode");
            writer.WriteValue(ErrorReactionMode.ToString());
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("scriptSyntaxVersion");
            writer.WriteValue(ScriptSyntaxVersion);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("maximumScriptSize");
            writer.WriteValue(MaximumScriptSize);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("enableDebugInExecutionLog");
            writer.WriteValue(EnableDebugInExecutionLog);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("disableTerminalStopDuringRun");
            writer.WriteValue(DisableTerminalStopDuringRun);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("maximalSubBatchSize");
            writer.WriteValue(MaximalSubBatchSize);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("fittingResolutionInTicks");
            // Written in ticks under the attribute name ReadXml expects,
            // "fittingResolutionInTicks".
            writer.WriteValue(FittingResolution.Ticks);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("furtherSamplesDependencyFactor");
            writer.WriteValue(FurtherSamplesDependencyFactor);
            writer.WriteEndAttribute();
        }

        /// <summary>
        /// Returns a <see cref="String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // AccessMode is left out of this text, so two instances with equal output may still
            // differ in access mode.
            var result = new StringBuilder();
            result.AppendLine(string.Format("{0}: {1}", "BufferTime", BufferTime));
            result.AppendLine(string.Format("{0}: {1}", "ResetRobotWhenGoingIdle", ResetRobotWhenGoingIdle));
            result.AppendLine(string.Format("{0}: {1}", "AutomaticResetOnAbort", AutomaticResetOnAbort));
            result.AppendLine(string.Format("{0}: {1}", "MaximalSubBatchSize", MaximalSubBatchSize));            
            result.AppendLine(string.Format("{0}: {1}", "FittingResolution", FittingResolution));
            result.AppendLine(string.Format("{0}: {1}", "FurtherSamplesDependencyFactor", FurtherSamplesDependencyFactor));
            result.AppendLine(string.Format("{0}: {1}", "AutomaticResetOnError", AutomaticResetOnError));
            result.AppendLine(string.Format("{0}: {1}", "ErrorReactionMode", ErrorReactionMode));
            result.AppendLine(string.Format("{0}: {1}", "ScriptSyntaxVersion", ScriptSyntaxVersion));
            result.AppendLine(string.Format("{0}: {1}", "MaximumScriptSize", MaximumScriptSize));          
            result.AppendLine(string.Format("{0}: {1}", "EnableDebugInExecutionLog", EnableDebugInExecutionLog));
            result.AppendLine(string.Format("{0}: {1}", "DisableTerminalStopDuringRun", DisableTerminalStopDuringRun));

            return result.ToString();
        }
    }
}
