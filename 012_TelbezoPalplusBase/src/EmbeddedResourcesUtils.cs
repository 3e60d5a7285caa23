using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace Telbezo.Palplus.Base
{
	/// <summary>
	/// Provides tools to get embedded resources
	/// </summary>
	internal static class EmbeddedResourcesUtils
	{
		/// <summary>
		/// Returns a sequence of xml documents based in a list of location's file name
		/// </summary>
		/// <param name="resourceReferences">Resource List</param>
		/// <returns>
		/// A sequence of xml documents based in a list of location's file name
		/// </returns>
		public static IEnumerable<XDocument> GetDocumentsFromEmbeddedResources(IEnumerable<ResourceReference> resourceReferences)
		{
			foreach (ResourceReference resourceReference in resourceReferences)
			{
				// A missing resource key gives a null stream and is skipped silently. The using
				// statement accepts null.
				using (Stream stream = resourceReference.Assembly.GetManifestResourceStream(resourceReference.ResourceKey))
				{
					if (stream == null)
					{
						continue;
					}

					using (XmlReader xmlReader = XmlReader.Create(stream, new XmlReaderSettings()))
					{
						// The document is loaded fully before the reader and stream are disposed,
						// so the caller's copy stays usable. The loading is deferred until the
						// sequence is enumerated.
						XDocument doc = XDocument.Load(xmlReader);
						yield return doc;
					}
				}
			}
		}
	}
}
