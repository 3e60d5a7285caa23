using System;

namespace Telbezo.Palplus.Base
{
	/// <summary>
	/// Version of a product/platform which is required for a plug-in/client to run
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
	public sealed class RequiredPlatformVersionAttribute : Attribute
	{
		private readonly string minVersion;
		private readonly string maxVersion;

		/// <summary>
		/// Both strings are parsed here so a malformed version fails at construction, e.g. "1.2"
		/// parses but "1" throws.
		/// </summary>
		public RequiredPlatformVersionAttribute(string minVersion, string maxVersion)
		{
			// this ensures that the version string has the right format
			new Version(minVersion);
			new Version(maxVersion);

			this.minVersion = minVersion;
			this.maxVersion = maxVersion;
		}

		public Version MaxVersion
		{
			get
			{
				// Parsed again on each read; min and max are not checked against each other.
				return new Version(maxVersion);
			}
		}

		public Version MinVersion
		{
			get
			{
				return new Version(minVersion);
			}
		}
	}
}
