/*
 * Converts API objects into the request types of the web service proxy. Plain fields are copied
 * over, and identifiers are formatted as hyphenated GUID text. Objects that serialize themselves
 * are wrapped by WriteXml into an XmlElement in the API namespace, which fills the Data field of
 * the proxy type. Most methods return null for null input; CreateSystemSettings throws instead.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using Vector = Telbezo.Palplus.Base.Mathematics.Vector;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// Creates the data types of the web service from the API data objects.
    /// </summary>
    internal static class XmlObjectFactory
    {
        private const string ApiNamespace = "http://telbezo.ch/pal3/api/v1/";

        /// <summary>
        /// Returns null for null.
        /// </summary>
        public static ReferenceType CreateMachineObjectReference(MachineObjectReference reference)
        {
            if (reference == null)
            {
                return null;
            }
            // The object ID is sent only for a unique reference; otherwise only the description,
            // object and capability names identify the object.
            return new ReferenceType
            {
                descriptionName = reference.DescriptionName,
                name = reference.ObjectName,
                objectId = reference.IsUniqueReference ? reference.ObjectId.ToString("D") : null,
                capabilityName = reference.CapabilityName
            };
        }

        public static PalPlusWebservice.Vector CreateVector(Vector vector)
        {
            // Each component is converted from SI into the vector's own unit. The unit field is
            // never null: it is empty when the vector has no unit or its unit has no symbol.
            return new PalPlusWebservice.Vector
            {
                x = vector.Unit.ConvertFromSI(vector.X),
                y = vector.Unit.ConvertFromSI(vector.Y),
                z = vector.Unit.ConvertFromSI(vector.Z),
                unit = vector.Unit == null ? string.Empty : vector.Unit.UnitSymbol ?? string.Empty
            };
        }

        /// <summary>
        /// Writes an API object into an element of the given name, for the data types that carry
        /// the XML of the API.
        /// </summary>
        internal static XmlElement WriteXml(string elementName, IXmlSerializable value)
        {
            var document = new XmlDocument();
            var builder = new StringBuilder();
            // The writer is disposed before the builder is read, which flushes it; reading the
            // builder earlier could give incomplete text.
            using (var writer = XmlWriter.Create(builder, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement(elementName, ApiNamespace);
                // The value writes only its content; the enclosing element, with the given name
                // and the API namespace, is written around it here.
                value.WriteXml(writer);
                writer.WriteEndElement();
            }
            // Parsing the text into a document is what yields an XmlElement for the proxy type;
            // the declaration is left out so that the text holds the element alone.
            document.LoadXml(builder.ToString());
            return document.DocumentElement;
        }

        public static MachineObjectType CreateMachineObject(IMachineObjectData machineObject)
        {
            if (machineObject == null)
            {
                return null;
            }
            // The object's own XML goes into Data, while its names and ID are also set as separate
            // fields of the proxy type.
            return new MachineObjectType
            {
                descriptionName = machineObject.DescriptionName,
                name = machineObject.Name,
                objectId = machineObject.ObjectId.ToString("D"),
                Data = WriteXml("MachineObject", machineObject)
            };
        }

        public static ActivityType CreateActivity(IActivityData activity)
        {
            if (activity == null)
            {
                return null;
            }
            // The cast throws InvalidCastException for activity data that does not implement
            // IXmlSerializable.
            return new ActivityType
            {
                activityName = activity.ActivityName,
                Data = WriteXml("Activity", (IXmlSerializable)activity)
            };
        }

        public static StatusMessageType CreateStatusMessage(StatusMessage statusMessage)
        {
            // An empty context GUID is sent as null rather than as text. Arguments are turned into
            // text with the invariant culture, so a double 2.5 becomes "2.5" whatever the current
            // culture is.
            return new StatusMessageType
            {
                context = statusMessage.Context == Guid.Empty ? null : statusMessage.Context.ToString("D"),
                key = statusMessage.LocalizationKey,
                message = statusMessage.Message,
                displaydurationms = statusMessage.DisplayDurationMs,
                Items = statusMessage.Arguments.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture)).ToArray()
            };
        }

        public static SystemSettingsType CreateSystemSettings(SystemSettings settings)
        {
            if (settings == null)
            {
                throw new ArgumentNullException("settings");
            }
            // Every address is sent as its ToString text. All of Network is read, so it and each
            // address in it must be non-null.
            return new SystemSettingsType
            {
                ipAddress = settings.Network.IPAddress.ToString(),
                subnetMask = settings.Network.SubnetMask.ToString(),
                defaultGateway = settings.Network.DefaultGateway.ToString(),
                useDhcp = settings.Network.UseDHCP,
                macAddress = settings.Network.MacAddress,
                nameServer1 = settings.Network.NameServer1.ToString(),
                nameServer2 = settings.Network.NameServer2.ToString(),
                useDynamicNameservers = settings.Network.UseDynamicNameservers,
                deviceName = settings.DeviceName,
                timeZone = settings.TimeZone,
                autoDst = settings.AutoDst,
                culture = settings.Culture,
                uiCulture = settings.UICulture
            };
        }
    }
}
