using System;
using System.Reflection;

namespace Telbezo.Palplus.Base
{
	/// <summary>
	/// Points at a resource of an object; a null assembly means the resource is not embedded.
	/// </summary>
	public class ResourceReference
	{
		public ResourceReference(Guid objectId, Assembly assembly, string resourceKey)
		{
			Assembly = assembly;
			ObjectId = objectId;
			ResourceKey = resourceKey;
		}

		public Guid ObjectId { get; private set; }

		/// <summary>
		/// The only test for an embedded resource is whether an assembly was given.
		/// </summary>
		public bool IsEmbeddedResource()
		{
			return Assembly != null;
		}

		/// <summary>
		/// This key does not contain the culture. Only the base name must suffice to retrieve the resource.
		/// </summary>
		public string ResourceKey { get; private set; }

		/// <summary>
		/// This assembly must contain the following resources:
		///   - "Strings-de-CH.resources"
		///   - "Strings-fr-CH.resources"
		///   - "Strings-en-US.resources"
		///   
		/// These resources must contain the following keys: 
		///	  - "ApplicationName"
		///   
		/// It is currently not possible to use an embedded resource which is no assembly resource. If one want to use a
		/// non-assembly resource, the resources defined by this assembly should be loaded into the UI application
		/// </summary>
		public Assembly Assembly { get; private set; }
	}
}
