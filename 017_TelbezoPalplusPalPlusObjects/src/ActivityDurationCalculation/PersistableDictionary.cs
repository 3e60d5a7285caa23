using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace Telbezo.Palplus.PalPlusObjects.ActivityDurationCalculation {
	/// <summary>
	/// Equip any dictionary with serialization and deserialization capabilities.
	/// </summary>
	/// <typeparam name="TKey">The type of the dictionary keys.</typeparam>
	/// <typeparam name="TValue">The type of the dictionary values.</typeparam>
	public class PersistableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable {
		/// <summary>
		/// This method is reserved and should not be used. When implementing the 
		/// <see cref="IXmlSerializable" /> interface, you should return a schema that describes the XML 
		/// representation of the object that is produced by the <see cref="IXmlSerializable.WriteXml"/> method and consumed
		/// by the <see cref="IXmlSerializable.ReadXml"/> method.
		/// </summary>
		/// <returns>This method returns null.</returns>
		public XmlSchema GetSchema() {
			// No schema; the layout is fixed by ReadXml and WriteXml.
			return null;
		}

		/// <summary>
		/// Reads the contents of a dictionary from a XML file.
		/// </summary>
		/// <param name="reader">The XmlReader stream from which the object is deserialized.</param>
		/// <exception cref="XmlException"><see cref="items"/> cannot be found.</exception>
		public void ReadXml(XmlReader reader) {
			// Expects the reader to be on the start of the items element; anything else throws
			// before the dictionary is changed.
			if(!reader.IsStartElement("items")) {
				throw new XmlException("Element 'items' is missing.");
			}

			// An empty self-closing items element is not handled here, since the loop expects item
			// children.
			reader.ReadStartElement("items"); // move to the next element
			var keySerialiser = new XmlSerializer(typeof(TKey));
			var valueSerialiser = new XmlSerializer(typeof(TValue));

			// Loops until the closing items tag; each value and item element's end is read
			// explicitly.
			while(reader.NodeType != XmlNodeType.EndElement) {
				reader.ReadStartElement("item");

				reader.ReadStartElement("key");
				var key = (TKey)keySerialiser.Deserialize(reader);
				reader.ReadEndElement();

				reader.ReadStartElement("value");
				var value = (TValue)valueSerialiser.Deserialize(reader);
				// Add throws on a duplicate key, leaving earlier entries already in the
				// dictionary.
				Add(key, value);

				// Closes value and item, then moves to the next item or the closing items tag.
				reader.ReadEndElement();
				reader.ReadEndElement();
				reader.MoveToContent();
			}

			reader.ReadEndElement(); // closing items tag
		}

		/// <summary>
		/// Writes the contents of a dictionary to a XML file.
		/// </summary>
		/// <param name="writer">The XmlWriter stream to which the object is serialized.</param>
		public void WriteXml(XmlWriter writer) {
			// Layout: items, then per entry item with key and value children, each holding the
			// serialized object; ReadXml depends on this order.
			writer.WriteStartElement("items");
			var keySerialiser = new XmlSerializer(typeof(TKey));
			var valueSerialiser = new XmlSerializer(typeof(TValue));

			foreach (var key in Keys) {
				writer.WriteStartElement("item");

				writer.WriteStartElement("key");
				keySerialiser.Serialize(writer, key);
				writer.WriteEndElement();

				writer.WriteStartElement("value");

				var element = this[key];
				valueSerialiser.Serialize(writer, element);
				writer.WriteEndElement();

				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}
	}
}
