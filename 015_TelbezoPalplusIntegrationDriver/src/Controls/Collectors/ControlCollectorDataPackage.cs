using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using Telbezo.Palplus.Integration.Driver.DataExchange;

namespace Telbezo.Palplus.Integration.Driver.Controls.Collectors
{
    /// <summary>
    /// Data Package to exchange collected control data.
    /// </summary>
    [DataContract]
    public class ControlCollectorDataPackage : ExchangeDataPackage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ControlCollectorDataPackage"/> class.
        /// </summary>
        public ControlCollectorDataPackage()
        {
            // This constructor leaves DataRows null. Only the internal constructor fills it.
            Type = ControlCollectorDataTypes.Undefined;
            ExchangeStateInternal = ExchangeMode.Update;
        }

        /// <summary>
        /// Gets the type of the collected data package.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        [DataMember]
        public ControlCollectorDataTypes Type { get; protected internal set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="ControlCollectorDataPackage"/> class.
        /// </summary>
        /// <param name="dataRows">The data rows.</param>
        internal ControlCollectorDataPackage(IEnumerable<ControlDataCollectorRow> dataRows)
        {
            // Copies the rows into a new list, so the source can be cleared right afterwards. This
            // constructor does not run the public one, so ExchangeStateInternal is not set here,
            // and Type is left for the caller to set.
            DataRows = dataRows.ToList();
        }

        /// <summary>
        /// Gets the data rows.
        /// </summary>
        /// <value>
        /// The data rows.
        /// </value>
        [DataMember]
        internal List<ControlDataCollectorRow> DataRows { get; set; }




        /// <summary>
        /// Create a data package from a binary representation.
        /// </summary>
        /// <param name="byteArray">The binary representation.</param>
        /// <returns></returns>
        public new static ControlCollectorDataPackage FromByteArray(byte[] byteArray)
        {
            // The cast yields null for a null result. It throws InvalidCastException when the data
            // holds a different ExchangeDataPackage type.
            return (ControlCollectorDataPackage)ExchangeDataPackage.FromByteArray(byteArray);
        }

        /// <summary>
        /// Creates a <see cref="ControlCollectorDataPackage"/> from xml contained in the given stream.
        /// </summary>
        /// <param name="aStream"></param>
        /// <returns></returns>
        public new static ControlCollectorDataPackage FromXml(Stream aStream)
        {
            // Uses the same cast rule as FromByteArray. The two FromXml overloads below follow it
            // as well.
            return (ControlCollectorDataPackage)ExchangeDataPackage.FromXml(aStream);
        }

        /// <summary>
        /// Creates a <see cref="ControlCollectorDataPackage"/> from an xml file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns></returns>
        public new static ControlCollectorDataPackage FromXml(string fileName)
        {
            return (ControlCollectorDataPackage)ExchangeDataPackage.FromXml(fileName);
        }

        /// <summary>
        /// Creates a <see cref="ControlCollectorDataPackage"/> from xml contained in the given <see cref="XmlDocument"/>.
        /// </summary>
        /// <param name="xmlDocument">The xml document.</param>
        /// <returns></returns>
        public new static ControlCollectorDataPackage FromXml(XmlDocument xmlDocument)
        {
            return (ControlCollectorDataPackage)ExchangeDataPackage.FromXml(xmlDocument);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            // Shows only the Type, not the number of rows.
            stringBuilder.AppendFormat("<ControlCollectorDataPackage {0} ", Type);
            stringBuilder.Append(">");

            return stringBuilder.ToString();
        }

    }
}
