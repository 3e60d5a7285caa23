using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.SchedulerInterface.Sample {

	/// <summary>
	/// This class stores the data documented in the Execution Log file
	/// </summary>
	[XmlSchemaProvider("GenerateSchema")]
	[XmlRoot("ExecutionLogType",Namespace=XmlSerialization.PalPlusApiXmlNamespace)]
	sealed public class ExecutionLogData: IExecutionLogData, IXmlSerializable {
		#region Fields
		private readonly List<ILocalizableError> _errors = new List<ILocalizableError>();
		private readonly List<string> _executionLogList = new List<string>();
		private readonly IDictionary<string, TimeSpan> _times = new Dictionary<string, TimeSpan>();
		private SampleState _finalState;
		private string _executionLog;
		private object _returnValue;
		private bool _hasErrors;
		private bool _fakeInjectionPerformed;
		private bool _sampleSkipped;
		private bool _sequenceAborted;

		/// <summary>
		/// Builds a log with no times, no errors and all three flags false, through the private
		/// constructor.
		/// </summary>
		public static ExecutionLogData CreateSimulationLog (SampleState finalstate, string executionLog,  object returnValue, bool hasError)
		{
			return new ExecutionLogData(finalstate,executionLog, returnValue, hasError);
		}
		#endregion

		#region constructor
		/// <summary>
		/// The errors and times checks test the fields, which are always initialised, so they never
		/// throw; AddRange copies the list into itself, leaving it empty.
		/// </summary>
		private ExecutionLogData(SampleState finalState, string executionLog,  object returnValue, bool hasError)
		{
			if (executionLog == null) {
				throw new ArgumentNullException("executionLog");
			}
			if (_errors == null) {
				throw new ArgumentNullException("errors");
			}
			if (_times == null) {
				throw new ArgumentNullException("times");
			}
			_finalState = finalState;
			_executionLog = executionLog;

			_hasErrors =  hasError;
			_errors.AddRange(_errors);
			_returnValue = returnValue;
		}

		/// <summary>
		/// initializes a new instance of this class
		/// </summary>
		/// <param name="finalState">the final state of the sample</param>
		/// <param name="executionLog">the execution log</param>
		/// <param name="returnValue">the return value of the sample</param>
		/// <param name="hasError">true if errors exist</param>
		/// <param name="errors">the errors of a sample</param>
		/// <param name="times">times </param>
		internal ExecutionLogData(SampleState finalState,  string executionLog, object returnValue, bool hasError, IEnumerable<ILocalizableError> errors, IDictionary<string, TimeSpan> times, bool fakeInjectionPerformed, bool sampleSkipped, bool sequenceAborted)
		{
			if (executionLog == null) {
				throw new ArgumentNullException("executionLog");
			}
			if (errors == null) {
				throw new ArgumentNullException("errors");
			}
			if (times == null) {
				throw new ArgumentNullException("times");
			}
			_finalState = finalState;
			_executionLog = executionLog;

			_hasErrors = hasError;
			_errors.AddRange(errors);
			_returnValue = returnValue;
			_times = times;
			_fakeInjectionPerformed = fakeInjectionPerformed;
			_sampleSkipped = sampleSkipped;
			_sequenceAborted = sequenceAborted;
		}

		/// <summary>
		/// initializes a new instance of this class
		/// </summary>
		/// <param name="finalState">the final state of the sample</param>
		/// <param name="logList">the execution log (complete)</param>
		/// <param name="capacityReached">true if the maximum of execution logs was deleted since the total size created for this sample execution log reached the given method capacity</param>
		/// <param name="summaryList">the execution log summary (the last parts of the execution, may only contain part of the complete log)</param>
		/// <param name="hasErrors">true if errors occurred</param>
		/// <param name="errors">the errors that occurred</param>
		/// <param name="returnValue">the return value of the sample</param>
		/// <param name="times">the times </param>
		/// <param name="fakeInjectionPerformed">true if fake injection has been performed</param>
		/// <param name="sampleSkipped">true if sample is skipped</param>
		/// <param name="sequenceAborted">true if method has been aborted</param>
		public ExecutionLogData(SampleState finalState, IEnumerable<string> logList, bool capacityReached, IEnumerable<string> summaryList, bool hasErrors, IEnumerable<ILocalizableError> errors, object returnValue, IDictionary<string, TimeSpan> times, bool fakeInjectionPerformed, bool sampleSkipped, bool sequenceAborted)
			: this(finalState, string.Empty, returnValue, hasErrors, errors, times, fakeInjectionPerformed, sampleSkipped, sequenceAborted)
		{
			_executionLogList.AddRange(summaryList);
			if (summaryList.Any()) {
				_executionLogList.Add(string.Empty);
			}

			if (capacityReached) {
				_executionLogList.Add("... (deleted previous lines)");
			}

			_executionLogList.AddRange(logList);
		}

		/// <summary>
		/// Used only by ReadFromXmlDocument; fields stay at defaults until ReadXml fills them.
		/// </summary>
		internal ExecutionLogData() { }
#endregion

	#region Properties
		/// <summary>
		/// the final state of the sample
		/// </summary>
		public SampleState FinalState {get {return _finalState;}}

		/// <summary>
		/// the execution log
		/// </summary>
		public string ExecutionLog { get {return  _executionLog;} }

		public bool HasReturnValue { get { return _returnValue != null;} }

		public object ReturnValue { get { return _returnValue; } }

		/// <summary>
		/// true if errors exist
		/// </summary>
		public bool HasErrors {
			get {
				// Aborted, Refused and Error states count as having errors even when the error
				// list is empty and the flag is false.
				if (_finalState == SampleState.Aborted || _finalState == SampleState.Refused || _finalState == SampleState.Error) {
					return true;
				}
				return  (_errors.Count > 0 || _hasErrors);
			}
		}

		/// <summary>
		/// the errors of a sample
		/// </summary>
		public IEnumerable<ILocalizableError> Errors { get { return  _errors;} }
	#endregion
		/// <summary>
		/// get all time names
		/// </summary>
		/// <returns>a list of time names</returns>
		public IEnumerable<string> GetTimeNames()
		{
			return _times.Keys;
		}

		/// <summary>
		/// get the times for a provided time name
		/// </summary>
		/// <param name="name">the time name</param>
		/// <returns>the time</returns>
		public TimeSpan GetTime(string name)
		{
			// An unknown name gives TimeSpan.Zero rather than throwing, so a missing time and a
			// zero time look the same.
			if (_times.ContainsKey(name)) {
				return _times[name];
			}
			return new TimeSpan();
		}

		public bool FakeInjectionPerformed {
			get  { return _fakeInjectionPerformed; }
		}

		/// <summary>
		/// Incubation temperature is never recorded here; all four members return fixed values.
		/// </summary>
		public bool HasIncubationTemperature { get { return false; }}

		public int IncubationTemperatureMinimum	{ get { return 0; } }

		public int IncubationTemperatureMaximum { get { return 0; } }

		public int IncubationTemperatureAverage { get { return 0; } }

		public bool SkippedSample {
			get { return _sampleSkipped; }
		}

		public bool SequenceAborted {
			get { return _sequenceAborted; }
		}

		#region XML Serialization
		public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
		{
			schemaSet.Add(XmlSerialization.PalPlusApiSchema);
			return new XmlQualifiedName("ExecutionLogType", XmlSerialization.PalPlusApiXmlNamespace);
		}

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			if (reader == null) {
				throw new ArgumentNullException("reader");
			}

			// read attribute "finalstate"
			if (!reader.MoveToAttribute("finalstate")) {
				throw new XmlException("missing finalState attribute");
			}
			// parse and set finalState field
			string value = reader.ReadContentAsString();
			try {
				// Parsing is case-sensitive, so "aborted" is rejected where "Aborted" is accepted.
				_finalState = (SampleState)Enum.Parse(typeof(SampleState), value, false);
			} catch (ArgumentException ex) {
				throw new XmlException(string.Format(
					CultureInfo.InvariantCulture,
					"Cannot convert '{0}' to enum SampleState", value), ex);
			}
			
			// attribute "returnValue" is optional
			if (reader.MoveToAttribute("returnValue")) {
				string rawReturnValue = reader.ReadContentAsString();
				if (!reader.MoveToAttribute("returnValueType")) {
					throw new XmlException("missing returnValueType attribute");
				}
				string rawReturnValueType = reader.ReadContentAsString();
				try {
					_returnValue = XmlConversionHelper.ConvertToObject(rawReturnValue, rawReturnValueType);
				} catch (InvalidOperationException ex) {
					throw new XmlException(string.Format(
						CultureInfo.InvariantCulture,
						"Unknown returnValueType '{0}'", rawReturnValueType), ex);
				} catch (FormatException ex) {
					throw new XmlException(string.Format(
						CultureInfo.InvariantCulture,
						"Cannot convert number '{0}' to given type '{1}'", rawReturnValue, rawReturnValueType), ex);
				}
			} else {
				_returnValue = null;
			}

			// read attribute "fakeInjectionPerformed"
			if (!reader.MoveToAttribute("fakeInjectionPerformed")) {
				throw new XmlException("missing fakeInjectionPerformed attribute");
			}
			// parse and set fakeInjectionPerformed field
			string fakeInjection = reader.ReadContentAsString();
			try {
				_fakeInjectionPerformed = bool.Parse(fakeInjection);
			} catch (FormatException ex) {
				throw new XmlException(string.Format(
					CultureInfo.InvariantCulture,
					"Cannot convert '{0}' to Boolean", fakeInjection), ex);
			}
			
			// read attribute "skippedSample"
			if (reader.MoveToAttribute("skippedSample")) {
				try {
					_sampleSkipped = reader.ReadContentAsBoolean();
				} catch (FormatException) {
					throw new XmlException("Cannot convert 'skippedSample' attribute value to Boolean.");
				}
			}

			// read attribute "sequenceAborted"
			if (reader.MoveToAttribute("sequenceAborted")) {
				try {
					_sequenceAborted = reader.ReadContentAsBoolean();
				} catch (FormatException) {
					throw new XmlException("Cannot convert 'sequenceAborted' attribute value to Boolean.");
				}
			}
			
			// is there an error?
			if (!reader.MoveToAttribute("hasErrors")) {
				throw new XmlException("missing hasErrors attribute");
			}
			_hasErrors = reader.ReadContentAsBoolean();

			// read Times child element
			reader.MoveToElement();
			if (reader.ReadToDescendant("Times") && !reader.IsEmptyElement) {
				// and child Time elements
				if (reader.ReadToDescendant("Time")) {
					// Each pass consumes one Time; when ReadToNextSibling finds no more, the
					// reader is left on the Times end tag, which ends the loop.
					while (reader.NodeType != XmlNodeType.EndElement) {
						// read "name" attribute
						if (!reader.MoveToAttribute("name")) {
							throw new XmlException("missing name attribute");
						}
						string timeName = reader.ReadContentAsString();
						// read "value" attribute
						if (!reader.MoveToAttribute("value")) {
							throw new XmlException("missing value attribute");
						}
						// Uses TimeSpan.Parse without a culture, matching the TimeSpan.ToString
						// written by WriteXml, for example "00:01:30".
						TimeSpan timeSpan = TimeSpan.Parse(reader.ReadContentAsString());
						// add time to list
						_times.Add(new KeyValuePair<string, TimeSpan>(timeName, timeSpan));
						// move to next "Time" sibling element - if available
						reader.ReadToNextSibling("Time");
					}
				}
			}

			// read Errors child element
			if (reader.ReadToNextSibling("Errors") && !reader.IsEmptyElement) {
				reader.ReadToDescendant("Error");
				do {
					reader.MoveToRequiredAttribute("code");
					int code = reader.ReadContentAsInt();
					reader.MoveToRequiredAttribute("key");
					string localizationKey = reader.ReadContentAsString();
					reader.MoveToRequiredAttribute("message");
					string message = reader.ReadContentAsString();
					reader.MoveToElement();
					IList<object> localizationArguments = new List<object>();
					if (reader.ReadToDescendant("Arguments") && !reader.IsEmptyElement) {
						// The subtree reader keeps argument parsing from moving past this Error;
						// Skip afterwards moves the main reader past the whole Error.
						XmlReader subReader = reader.ReadSubtree();
						subReader.ReadToDescendant("Arguments");
						subReader.Read();
						while (subReader.NodeType != XmlNodeType.EndElement) {
							object argument = ParameterValueXmlSerializer.ReadXml(subReader);
							localizationArguments.Add(argument);
						}
					}
					reader.Skip();
					_errors.Add(new Error(code, localizationKey, localizationArguments, message));
				} while (reader.ReadToNextSibling("Error"));

			}
			// let the reader read into next element
			reader.Read();
			// read ExecutionLog
			reader.MoveToContent();
			_executionLog = reader.ReadContentAsString();
			// Trimmed because WriteXml puts a line break before the text and after every list
			// line.
			_executionLog = _executionLog.Trim();
			// move past the end tag of the wrapper element
			reader.ReadEndElement();
		}

		public void WriteXml(XmlWriter writer)
		{
			if (writer == null) {
				throw new ArgumentNullException("writer");
			}

			// write attribute "finalstate"
			writer.WriteAttributeString("finalstate", FinalState.ToString());

			if (_returnValue != null) {
				// write attribute "returnValue"
				writer.WriteAttributeString("returnValue", XmlConversionHelper.ConvertToScriptText(_returnValue));
				writer.WriteAttributeString("returnValueType", _returnValue.GetType().ToString());
			}

			// write attribute "fakeInjectionPerformed"
			writer.WriteStartAttribute("fakeInjectionPerformed");
			writer.WriteValue(_fakeInjectionPerformed);
			writer.WriteEndAttribute();
				
			// write attribute "hasErrors"
			writer.WriteStartAttribute("hasErrors");
			writer.WriteValue(_hasErrors);
			writer.WriteEndAttribute();

			// write attribute "skippedSample"
			writer.WriteStartAttribute("skippedSample");
			writer.WriteValue(_sampleSkipped);
			writer.WriteEndAttribute();
			// write attribute "sequenceAborted"
			writer.WriteStartAttribute("sequenceAborted");
			writer.WriteValue(_sequenceAborted);
			writer.WriteEndAttribute();
				
			// write "Times" child element
			writer.WriteStartElement("Times");
			foreach (var time in _times) {
				writer.WriteStartElement("Time");
				writer.WriteAttributeString("name",time.Key);
				writer.WriteAttributeString("value",time.Value.ToString());
				writer.WriteEndElement();
			}
			writer.WriteEndElement();

			// write "Errors" child element
			writer.WriteStartElement("Errors");
			foreach (ILocalizableError error in _errors) {
				writer.WriteStartElement("Error");
				writer.WriteStartAttribute("code");
				writer.WriteValue(error.Code);
				writer.WriteEndAttribute();
				writer.WriteStartAttribute("key");
				writer.WriteValue(error.LocalizationKey);
				writer.WriteEndAttribute();
				writer.WriteStartAttribute("message");
				writer.WriteValue(error.Message);
				writer.WriteEndAttribute();

				writer.WriteStartElement("Arguments");
				foreach (var argument in error.LocalizationArguments) {
					var value = argument ?? string.Empty;
					ParameterValueXmlSerializer.WriteXml(writer, value.GetType(), value);
				}
				writer.WriteEndElement(); // Arguments
				writer.WriteEndElement(); // Error
			}
			writer.WriteEndElement();

			// writing new element
			if (_executionLogList.Count > 0 && _executionLog.Length > 0) {
				throw new InvalidOperationException("executionLogList and executionLog are both not empty");
			}
			// A leading line break is always written, so the log starts on its own line; ReadXml
			// trims it off.
			writer.WriteValue("\r\n");
			foreach (string line in _executionLogList) {
				writer.WriteValue(line);
				writer.WriteValue("\r\n");
			}
			//write  old Execution Log for Backward compatibility
			writer.WriteValue(_executionLog);
		}

		public void WriteAsXmlDocument(XmlTextWriter writer)
		{
			writer.WriteStartDocument();
			// write serialized object
			writer.WriteStartElement("ExecutionLogData");
			this.WriteXml(writer);
			writer.WriteEndElement();
			writer.WriteEndDocument();
		}

		public static IExecutionLogData ReadFromXmlDocument(XmlReader reader)
		{
			if (reader == null) {
				throw new ArgumentNullException("reader");
			}

			var instance = new ExecutionLogData();
			// read deserialized object
			reader.Read(); // XmlDeclaration
			// Assumes the document starts with an XML declaration followed by the root element, as
			// WriteAsXmlDocument writes it.
			reader.Read(); // ExecutionLogData
			instance.ReadXml(reader);
			return instance;
		}
		#endregion

		public string ToExecutionLogString()
		{
			// The list form only is used when ExecutionLog is empty; the text is trimmed, so the
			// trailing line break is dropped.
			if (string.IsNullOrEmpty(this.ExecutionLog)) {
				var sb = new StringBuilder();
				foreach (string line in _executionLogList) {
					sb.AppendLine(line);
				}
				return sb.ToString().Trim();
			} else {
				return this.ExecutionLog;
			}
		}

		private class Error : ILocalizableError
		{
			public Error(int code, string localizationKey, IEnumerable<object> localizationArguments, string message)
			{
				Code = code;
				LocalizationKey = localizationKey;
				// Copies the arguments so later changes to the source sequence do not show here.
				LocalizationArguments = localizationArguments.ToList();
				Message = message;
			}

			public int Code {
				get;
				private set;
			}

			public string LocalizationKey {
				get;
				private set;
			}

			public IEnumerable<object> LocalizationArguments {
				get;
				private set;
			}

			public string Message {
				get;
				private set;
			}
		}
	}
}
