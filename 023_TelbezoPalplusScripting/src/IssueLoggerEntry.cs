/*
 * Holds one error or warning from script processing, together with the client, sample, method and
 * cycle it belongs to, a selection range in the script and the message text. The selection start
 * line acts as a switch. Setting it to UndefinedScriptLine zeros the other three coordinates, and
 * while it stays undefined their setters reject any non-zero value, so the start line must be
 * assigned before the others. ToString renders the entry for logs. The IXmlSerializable members
 * map every field to an attribute and the text to element content, and GenerateSchema supplies the
 * schema type name through the class attribute.
 */
using System;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;

namespace Telbezo.Palplus.Scripting
{
    /// <summary>
    /// Implementation of log entries
    /// </summary>
    [XmlSchemaProvider("GenerateSchema")]
    public class IssueLoggerEntry : IIssueLoggerEntry, IXmlSerializable
    {
        public const string  InvalidReasonKeyword    = "INVALIDREASON: ";
        /// <summary>
        /// Sentinel start line meaning the entry has no script position; the constructor uses it as
        /// the default.
        /// </summary>
        public const int     UndefinedScriptLine     = -1;

        private int _selectionStartScriptLine;
        private int _selectionStartScriptColumn;
        private int _selectionEndScriptLine;
        private int _selectionEndScriptColumn;

        public string ClientId { get; set; }

        public string SampleId { get; set; }

        public string MethodName { get; set; }

        public string CycleName { get; set; }

        public IssueType EntryType { get; set; }

        /// <summary>
        /// Assigning UndefinedScriptLine also resets the end line, end column and start column to
        /// 0, which keeps the other setters' rule (no non-zero value while undefined) satisfied.
        /// Assigning a defined line leaves the other coordinates as they are.
        /// </summary>
        public int SelectionStartScriptLine 
        {
            get { return _selectionStartScriptLine; }
            set 
            {  
                _selectionStartScriptLine = value;

                if(SelectionStartScriptLine == UndefinedScriptLine)
                {
                    _selectionEndScriptLine   = 0;
                    _selectionEndScriptColumn = 0;
                    _selectionStartScriptColumn = 0;
                }
            }
        }

        public int SelectionStartScriptColumn
        {
            get { return _selectionStartScriptColumn; }
            set 
            {
                // Throws only when the start line is undefined and a non-zero column is given;
                // zero is always accepted.
                if (SelectionStartScriptLine == UndefinedScriptLine && value != 0)
                    throw new ArgumentException("Start script line is set to undefined. Do not define other selections with value != 0", "value");

                _selectionStartScriptColumn = value; 
            }
        }
        public int SelectionEndScriptLine 
        {
            get { return _selectionEndScriptLine; }
            set 
            {
                if (SelectionStartScriptLine == UndefinedScriptLine && value != 0)
                    throw new ArgumentException("Start script line is set to undefined. Do not define other selections with value != 0", "value");

                _selectionEndScriptLine = value; 
            }
        }
        public int SelectionEndScriptColumn 
        {
            get { return _selectionEndScriptColumn; }
            set 
            { 
                if (SelectionStartScriptLine == UndefinedScriptLine && value != 0)
                    throw new ArgumentException("Start script line is set to undefined. Do not define other selections with value != 0", "value");

                _selectionEndScriptColumn = value; 
            }
        }

        public string ErrorText
        {
            get; set; 
        }

        /// <summary>
        /// Checks the selection invariants. With an undefined start line all other coordinates must
        /// be 0. Otherwise, once all four coordinates are non-zero, the start must not lie after
        /// the end. Example: start 4(10) with end 4(2) throws, because the lines match and 10 &gt;
        /// 2. Calls to this method are compiled only when the symbol "Debug" is defined.
        /// </summary>
        [System.Diagnostics.Conditional("Debug")]
        private void ValidateScriptSelection()
        {
            if (SelectionStartScriptLine == UndefinedScriptLine)
            {
                if (SelectionEndScriptLine != 0)
                    throw new ArgumentException("Selection end line is not rooted when selection is invalid");
                if (SelectionStartScriptColumn != 0)
                    throw new ArgumentException("Selection start column is not rooted when selection is invalid");
                if (SelectionEndScriptColumn != 0)
                    throw new ArgumentException("Selection end column is not rooted when selection is invalid");
            }
            else
            {
                // A zero coordinate means the selection is only partly set, so the ordering checks
                // are skipped.
                if (SelectionStartScriptLine == 0)
                    return;
                if (SelectionEndScriptLine == 0)
                    return;
                if (SelectionStartScriptColumn == 0)
                    return;
                if (SelectionEndScriptColumn == 0)
                    return;

                if (SelectionStartScriptLine > SelectionEndScriptLine)
                    throw new ArgumentException("Selection start script line > end line");
                if (SelectionStartScriptLine == SelectionEndScriptLine && SelectionStartScriptColumn > SelectionEndScriptColumn)
                    throw new ArgumentException("Selection start script column > end column, despite start and end line are equal");
            }
        }

        public IssueLoggerEntry()
        {
            ClientId = string.Empty;
            SampleId = string.Empty;
            MethodName = string.Empty;
            CycleName  = string.Empty;

            // The start line is set first so that its setter zeros the other coordinates. The two
            // following assignments of 0 then pass the undefined-line check.
            SelectionStartScriptLine   = UndefinedScriptLine;     // invalid line
            SelectionStartScriptColumn = 0;
            SelectionEndScriptLine     = 0;

            ErrorText = null;

            EntryType = IssueType.Error;
        }

        /// <summary>
        /// return a string of all properties and their values, formatted in a human readable manner
        /// </summary>
        public override string ToString()
        {
            // The builder starts with the entry type, so every property appended afterwards is
            // preceded by ", ". Empty or null values are left out by AppendProperty.
            var builder = new StringBuilder();

            builder.Append(EntryType.ToString());
            builder.Append(": ");
            
            AppendProperty(builder, "ClientId", ClientId);
            AppendProperty(builder, "SampleId", SampleId);
            AppendProperty(builder, "MethodName", MethodName);
            AppendProperty(builder, "CycleName", CycleName);

            if (SelectionStartScriptColumn != 0)
            {
                AppendProperty(builder,
                    "Line(Column)",
                    SelectionStartScriptLine + "(" + SelectionStartScriptColumn + ")");
            }
            else
            {
                AppendProperty(builder, "ScriptLine", SelectionStartScriptLine.ToString());
            }

            AppendProperty(builder, "Text", ErrorText);

            return builder.ToString();
        }

        /// <summary>
        /// Appends "name: value" only for non-empty values, separated from any earlier content by
        /// ", ".
        /// </summary>
        private static void AppendProperty(StringBuilder builder, string propertyName, string propertyValue)
        {
            if (!string.IsNullOrEmpty(propertyValue))
            {
                if (builder.Length != 0)
                    builder.Append(", ");

                builder.Append(propertyName);
                builder.Append(": ");
                builder.Append(propertyValue);
            }
        }

        // IXmlSerializable interface support
        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            // The whole API schema is added to the set and the name of its ErrorEntryType type is
            // returned, so serializers take the type description from that schema.
            schemaSet.Add(XmlSerialization.PalPlusApiSchema);

            return new XmlQualifiedName("ErrorEntryType", "http://vendor.example/pal3/api/v1/");
        }

        public XmlSchema GetSchema()
        {
            // Returns null because the schema comes from GenerateSchema, which is named in the
            // XmlSchemaProvider attribute.
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Every attribute is required, and each missing one throws XmlException. The entry
            // type must match the exact name of IssueType.Error or IssueType.Warning; any other
            // text, including different casing, throws.
            if (!reader.MoveToAttribute("entryType"))
                throw new XmlException("missing entryType attribute");
            var entryType = reader.ReadContentAsString();
            if (entryType == IssueType.Error.ToString())
            {
                EntryType = IssueType.Error;
            }
            else if (entryType == IssueType.Warning.ToString())
            {
                EntryType = IssueType.Warning;
            }
            else
            {
                throw new XmlException(String.Format(CultureInfo.InvariantCulture, "unknown IssueType {0}", entryType));
            }

            if (!reader.MoveToAttribute("clientId"))
                throw new XmlException("missing clientId attribute");
            ClientId = reader.ReadContentAsString();
            if (!reader.MoveToAttribute("sampleId"))
                throw new XmlException("missing sampleId attribute");
            SampleId = reader.ReadContentAsString();

            if (!reader.MoveToAttribute("methodName"))
                throw new XmlException("missing methodName attribute");
            MethodName = reader.ReadContentAsString();
            if (!reader.MoveToAttribute("cycleName"))
                throw new XmlException("missing cycleName attribute");
            CycleName = reader.ReadContentAsString();

            // The start line is read first because its value decides whether the other three
            // setters accept non-zero values. Input with an undefined start line and a non-zero
            // column or end throws ArgumentException.
            SelectionStartScriptLine   = ReadIntAttribute(reader, "startScriptLine");
            SelectionStartScriptColumn = ReadIntAttribute(reader, "startScriptColumn");
            SelectionEndScriptLine     = ReadIntAttribute(reader, "endScriptLine");
            SelectionEndScriptColumn   = ReadIntAttribute(reader, "endScriptColumn");

            // Moves from the last attribute back to the element, then reads its text content as
            // the message. An empty message throws XmlException.
            reader.MoveToContent();
            ErrorText = reader.ReadElementContentAsString();
            if (string.IsNullOrEmpty(ErrorText))
                throw new XmlException("errorText is null or empty");
        }
        public void WriteXml(XmlWriter writer)
        {
            // Writes the same attribute names that ReadXml expects, followed by ErrorText as
            // element content.
            writer.WriteAttributeString("entryType", EntryType.ToString());
            writer.WriteAttributeString("clientId", ClientId);
            writer.WriteAttributeString("sampleId", SampleId);
            writer.WriteAttributeString("methodName", MethodName);
            writer.WriteAttributeString("cycleName", CycleName);

            writer.WriteAttributeString("startScriptLine",   SelectionStartScriptLine.ToString());
            writer.WriteAttributeString("startScriptColumn", SelectionStartScriptColumn.ToString());
            writer.WriteAttributeString("endScriptLine",     SelectionEndScriptLine.ToString());
            writer.WriteAttributeString("endScriptColumn",   SelectionEndScriptColumn.ToString());

            writer.WriteValue(ErrorText);
        }

        /// <summary>
        /// Reads a required integer attribute using the invariant culture. A missing attribute
        /// throws XmlException. Text such as "abc" raises PalOperationFailedException for a format
        /// error, and "99999999999" raises it for overflow.
        /// </summary>
        private static int ReadIntAttribute(XmlReader reader, string attributeName)
        {
            if (!reader.MoveToAttribute(attributeName))
                throw new XmlException(string.Format(CultureInfo.InvariantCulture, "missing {0} attribute", attributeName));

            try
            {
                return int.Parse(reader.ReadContentAsString(), CultureInfo.InvariantCulture);
            }   
            catch (FormatException)
            {
                throw new PalOperationFailedException(string.Format(CultureInfo.InvariantCulture, "'{0}' contains not a number", attributeName));
            } 
            catch (OverflowException)
            {
                throw new PalOperationFailedException(string.Format(CultureInfo.InvariantCulture, "Value of '{0}' is too large", attributeName));
            }
        }
    }
}
