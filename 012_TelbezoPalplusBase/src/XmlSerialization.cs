using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// XML namespaces and schemas of the Pal+ API and a cache of XmlSerializer instances. The
    /// schemas are embedded resources of this assembly.
    /// </summary>
    public static class XmlSerialization
    {
        public const string PalPlusApiNamespace = "http://telbezo.ch/pal3/api/v1/";
        public const string PalPlusApiXmlNamespace = PalPlusApiNamespace;
        public const string PalPlusApiBaseNamespace = "http://telbezo.ch/pal3/base/v1/";
        public const string PalPlusApiBaseXmlNamespace = PalPlusApiBaseNamespace;

        /// <summary>
        /// The namespaces under shorter names.
        /// </summary>
        public static class Namespaces
        {
            public const string PalPlusApi = PalPlusApiNamespace;
            public const string PalPlusBase = PalPlusApiBaseNamespace;
        }

        private const string ResourcePrefix = "Telbezo.Palplus.Base.XmlSerialization.";

        private static readonly Lazy<XmlSchema> apiSchema = new Lazy<XmlSchema>(() => LoadSchema("PalPlusApi.xsd"));
        private static readonly Lazy<XmlSchema> apiBaseSchema = new Lazy<XmlSchema>(() => LoadSchema("PalPlusApiBase.xsd"));
        private static readonly Dictionary<Type, XmlSerializer> serializers = new Dictionary<Type, XmlSerializer>();

        /// <summary>The schema of the API namespace.</summary>
        public static XmlSchema PalPlusApiSchema
        {
            get { return apiSchema.Value; }
        }

        /// <summary>The schema of the API base namespace.</summary>
        public static XmlSchema PalPlusApiBaseSchema
        {
            get { return apiBaseSchema.Value; }
        }

        /// <summary>
        /// Adds the API schema to the set, and the base schema when the set has none of its
        /// namespace yet.
        /// </summary>
        public static void ApplyXmlSchemaSet(XmlSchemaSet schemaSet)
        {
            if (schemaSet == null)
            {
                throw new ArgumentNullException("schemaSet");
            }
            schemaSet.Add(PalPlusApiSchema);
            if (schemaSet.Schemas(PalPlusApiBaseNamespace).Count == 0)
            {
                schemaSet.Add(PalPlusApiBaseSchema);
            }
        }

        /// <summary>
        /// Returns the one XmlSerializer kept for the type, creating it on first use.
        /// </summary>
        public static XmlSerializer GetXmlSerializer(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            lock (serializers)
            {
                XmlSerializer serializer;
                if (!serializers.TryGetValue(type, out serializer))
                {
                    serializer = new XmlSerializer(type);
                    serializers.Add(type, serializer);
                }
                return serializer;
            }
        }

        public static XmlSerializer GetXmlSerializer<T>()
        {
            return GetXmlSerializer(typeof(T));
        }

        private static XmlSchema LoadSchema(string name)
        {
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(ResourcePrefix + name))
            {
                if (stream == null)
                {
                    throw new InvalidOperationException("Missing schema resource " + ResourcePrefix + name);
                }
                using (var reader = XmlReader.Create(stream))
                {
                    return XmlSchema.Read(reader, null);
                }
            }
        }
    }
}
