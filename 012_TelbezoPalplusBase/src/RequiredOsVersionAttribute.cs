/*
 * Attribute holding a minimum and a maximum OS version as strings, checked at construction by
 * parsing each into a Version.
 */
using System;

namespace Telbezo.Palplus.Base
{
	public sealed class RequiredOsVersionAttribute : Attribute
	{
		private readonly string minVersion;
		private readonly string maxVersion;

		public RequiredOsVersionAttribute(string minVersion, string maxVersion)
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
				// Each read parses the string into a new Version.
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
