using System;
using System.ServiceModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using static Telbezo.Palplus.Base.XmlSerialization;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// Basic container to represent a PalPlusApi-Event.
    /// </summary>
    /// <remarks>
    /// We need it as parameter of methods that can be called repeatedly because of their open nature
    /// (see PalPlusApi.BeginGetNextEvent(EventMessage message)).
    /// </remarks>
    [XmlSchemaProvider("GenerateSchema"), XmlRoot("EventMessage", Namespace = Namespaces.PalPlusApi)]
    public abstract class EventMessage : IXmlSerializable
    {
        /// <summary>
        /// Set once by the protected constructor. It stays null when the parameterless
        /// serialization constructor is used, and then MessageType is null as well.
        /// </summary>
        private readonly string type;

        /// <summary>
        /// Parameterless constructor only for serialization, DO NOT USE!
        /// </summary>
        internal EventMessage()
        {
            // Only for serialization
        }

        /// <summary>
        /// Message constructor.
        /// </summary>
        /// <param name="type">Message to be raised.</param>
        protected EventMessage(string type)
        {
            this.type = type;
        }
        
        /// <summary>
        /// Id of the Event message being transported.
        /// </summary>
        public long Id { get; internal set; }

        /// <summary>
        /// Name of the Event message being transported.
        /// </summary>
        public string MessageType
        {
            get
            {
                return type;
            }
        }
        
        /// <summary>
        /// Creates the schema for the "EventMessageType" schema element.
        /// An external schema declaration is used because there are multiple
        /// EventMessages, which would result in multiple schema elements
        /// with name "EventMessage."
        /// </summary>
        /// <param name="schemaSet">Set of schemas to be contributed to.</param>
        /// <returns>The fully qualified name referring to "EventMessageType" schema element.</returns>
        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            // The API schema is always added. The base schema is added only when no schema in its
            // namespace is registered yet, so calling this for several EventMessage types does not
            // register the base namespace twice.
            schemaSet.Add(XmlSerialization.PalPlusApiSchema);
            if (schemaSet.Schemas(Namespaces.PalPlusBase).Count == 0)
            {
                schemaSet.Add(XmlSerialization.PalPlusApiBaseSchema);
            }
            // Every EventMessage subtype points to this one shared type name. Because of that, the
            // separate subtypes do not produce conflicting "EventMessage" schema elements.
            return new XmlQualifiedName("EventMessageType", Namespaces.PalPlusApi);
        }

        /// <summary>
        /// Overrride this to add the event specific part.
        /// </summary>
        /// <param name="writer">Writer that was prepared by serializer.</param>
        public abstract void WriteXml(XmlWriter writer);

        /// <summary>
        /// Deserialization is not implemented.
        /// </summary>
        /// <param name="reader"></param>
        public abstract void ReadXml(XmlReader reader);

        /// <summary>
        /// Implementation of the WCF IXmlSerializable interface.
        /// The schema is provided by <see cref="GenerateSchema"/>.
        /// </summary>
        /// <returns></returns>
        public XmlSchema GetSchema()
        {
            // Returns null because the schema comes from GenerateSchema through XmlSchemaProvider,
            // not from this method.
            return null;
        }
    }
    
    /// <summary>
    /// Generic container to transport EventArgs that have a corresponding EventMessage.
    /// </summary>
    [XmlRoot("EventMessage", Namespace = Namespaces.PalPlusApi)]
    public class EventMessage<TEventArgs> : EventMessage where TEventArgs : EventArgs
    {
        /// <summary>
        /// Delegate for the writing of the detail element.
        /// </summary>
        /// <remarks>
        /// This enables us to pass an event type specific method for serialization of its detail element
        /// to the EventMessage container.
        /// </remarks>
        /// <param name="writer"></param>
        /// <param name="args"></param>
        public delegate void EventDetailWriteDelegate(XmlWriter writer, TEventArgs args);

        /// <summary>
        /// Stays null with the one-argument and parameterless constructors. In that case WriteXml
        /// writes no Detail element.
        /// </summary>
        private readonly EventDetailWriteDelegate writeDetailDelegate;

        private readonly TEventArgs args;

        /// <summary>
        /// Does not work, but is required for serialization.
        /// </summary>
        public EventMessage()
        {
        }

        /// <summary>
        /// Use this to serialize a standard EventArgs (e.g. EnumChangedEventArgs&lt;Usage&gt;).
        /// </summary>
        /// <param name="type"></param>
        public EventMessage(string type)
            : base(type)
        {
        }

        /// <summary>
        /// Use this to serialize a non-standard event arg.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="writeDetailDelegate"></param>
        /// <param name="args"></param>
        public EventMessage(string type, EventDetailWriteDelegate writeDetailDelegate, TEventArgs args)
            : base(type)
        {
            this.writeDetailDelegate = writeDetailDelegate;
            this.args = args;
        }

        /// <summary>
        /// Writes the event's id and type and the detail after using its write method.
        /// </summary>
        /// <param name="writer">Writer that was prepared by serializer.</param>
        public override void WriteXml(XmlWriter writer)
        {
            // The id and type attributes are written before any child element. XmlWriter does not
            // accept attributes once element content has started, so this order has to stay.
            writer.WriteStartAttribute("id");
            writer.WriteValue(Id);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("type");
            writer.WriteValue(MessageType);
            writer.WriteEndAttribute();
            // A Detail element is written only when a writer delegate was given. The args are
            // passed as they are, so a null args value reaches the delegate unchanged.
            if (writeDetailDelegate != null)
            {
                writer.WriteStartElement("Detail", Namespaces.PalPlusApi);
                writeDetailDelegate(writer, args);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// We don't need to deserialize event messages serverside.
        /// </summary>
        /// <param name="reader"></param>
        public override void ReadXml(XmlReader reader)
        {
            // Deserializing always fails. Any code path that tries to read an EventMessage back
            // from XML gets this exception.
            throw new NotSupportedException("Reading of EventMessages not supported.");
        }
    }
}
