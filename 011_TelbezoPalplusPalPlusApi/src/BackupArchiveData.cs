/*
 * Describes one backup archive: its file name, comment, creation time, backup kind and version. It
 * maps these to and from the attributes of a single XML element. The values are set once, either
 * by the full constructor or by ReadXml after the parameterless constructor, and are only read
 * through the getters after that. WriteXml writes the same five attribute names that ReadXml
 * requires, and GenerateSchema supplies the schema type that the serializer validates against.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;


namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// Describes some core backups.
    /// </summary>
    [XmlRoot(ElementName = "BackupArchive", Namespace = XmlSerialization.PalPlusApiNamespace)]
    [XmlSchemaProvider("GenerateSchema")]
    public  class BackupArchiveData : IXmlSerializable
    {
        /// <summary>
        /// The backup kinds are written and read by their names, so renaming a member changes the
        /// XML that is written and read.
        /// </summary>
        public enum BackupTypes
        {
            User,
            Installation,
            External
        }
        
        private string fileName;
        private string comment;
        private DateTime created;
        private BackupTypes backupType;
        private Version version;

        /// <summary>
        /// The XML serializer needs this constructor; it then calls ReadXml to fill the fields.
        /// </summary>
        public BackupArchiveData()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BackupArchiveData"/> class.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="backupType">Type of the backup.</param>
        /// <param name="created">The created.</param>
        /// <param name="comment">The comment.</param>
        public BackupArchiveData(string fileName, BackupTypes backupType, DateTime created, string comment, Version version)
        {
            // An empty file name is rejected like a null one, while an empty comment is accepted.
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");
            if (comment == null)
                throw new ArgumentNullException("comment");
          
            this.fileName = fileName;
            this.comment = comment;
            this.created = created;
            this.backupType = backupType;
            this.version = version;
        }

        public string FileName
        {
            get { return fileName; }
        }

        public string Comment
        {
            get { return comment; }
        }

        public DateTime Created
        {
            get { return created; }
        }

        public BackupTypes BackupType
        {
            get { return backupType; }
        }
        public Version Version
        {
            get { return version; }
        }
        #region IXmlSerializable Members

        public void ReadXml(XmlReader reader)
        {
            // Every attribute is required; format and enum parse errors are rethrown as
            // XmlException. The reader is moved past the element.
            try
            {
                // Read attributes
                if (!reader.MoveToAttribute("filename"))
                    throw new XmlException("missing filename attribute.");
                fileName = reader.ReadContentAsString();

                if (!reader.MoveToAttribute("comment"))
                    throw new XmlException("missing filename attribute.");
                comment = reader.ReadContentAsString();

                if (!reader.MoveToAttribute("created"))
                    throw new XmlException("missing filename attribute.");
                // The attribute is read in XML Schema dateTime text, the same form that
                // WriteValue(DateTime) writes.
                created = reader.ReadContentAsDateTime();

                if (!reader.MoveToAttribute("backupType"))
                    throw new XmlException("missing filename attribute.");
                // Enum.Parse matches names such as "User" case-sensitively, and unknown text
                // throws ArgumentException, which the catch below rethrows as XmlException.
                backupType = (BackupTypes)Enum.Parse(typeof(BackupTypes), reader.ReadContentAsString());

                if (!reader.MoveToAttribute("version"))
                    throw new XmlException("missing filename attribute.");
                // The text must have two to four numeric parts, such as "1.2.3"; text like "1.x"
                // throws FormatException and text like "abc" throws ArgumentException.
                version = new Version(reader.ReadContentAsString());

                // MoveToElement leaves the last attribute, and Skip then moves past the whole
                // element, children included, so the caller's reader stands on the next node.
                reader.MoveToElement();
                reader.Skip();
            }
            catch (FormatException)
            {
                throw new XmlException("invalid xml data");
            }
            catch (ArgumentException)
            {
                throw new XmlException("invalid xml data");
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            // Write attributes
            writer.WriteStartAttribute("filename");
            writer.WriteValue(fileName);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("comment");
            writer.WriteValue(comment);                                                            
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("created");
            writer.WriteValue(created);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("backupType");
            // The kind and version are written as their ToString text so that Enum.Parse and the
            // Version constructor in ReadXml can read them back.
            writer.WriteValue(backupType.ToString());
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("version");
            writer.WriteValue(version.ToString());
            writer.WriteEndAttribute();
        }

        /// <summary>
        /// Fills the XmlSchemaSet with schema info to validate against.
        /// Returns the well known type of the archive info schema xml.
        /// </summary>
        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            schemaSet.Add(XmlSerialization.PalPlusApiSchema);

            // The base schema is added only when the set has no schema for that namespace yet, so
            // several types can share one set.
            if (schemaSet.Schemas(XmlSerialization.PalPlusApiBaseNamespace).Count == 0)
            {
                schemaSet.Add(XmlSerialization.PalPlusApiBaseSchema);
            }

            return new XmlQualifiedName("BackupArchiveType", XmlSerialization.PalPlusApiNamespace);
        }

        /// <summary>
        /// The XmlSchemaProvider attribute supplies the schema, so null is returned here.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        #endregion
    }
}
