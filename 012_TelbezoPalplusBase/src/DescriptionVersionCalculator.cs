using System;
using System.Collections.Generic;
using System.Text;
using Telbezo.Palplus.Base.Cryptography;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.Base
{
	/// <summary>
	/// Class in charge of doing versions increment/decrement based on the properties present in the IParameterDescription
	/// </summary>
	public class DescriptionVersionCalculator
	{
		#region static fields
		private static readonly CRC32 Crc = new CRC32();
		#endregion
		#region fields
		private uint versionMajor;
		private uint versionMinor;
		private uint versionBuild;
		private uint versionRevision;
		#endregion

		/// <summary>
		/// Only the revision is seeded. The other parts keep their current values, so call Clear
		/// first for a full reset.
		/// </summary>
		public void Init(int initRevision)
		{
			versionRevision = (uint)initRevision;
		}

		#region public methods
		/// <summary>
		/// Resets all versions to 0
		/// </summary>
		public void Clear()
		{
			versionMajor = 0;
			versionMinor = 0;
			versionBuild = 0;
			versionRevision = 0;
		}

		/// <summary>
		/// Decreases the data cersion using the description and property getter properties.
		/// </summary>
		/// <param name="name">Project/Component name</param>
		/// <param name="version">Version</param>
		/// <param name="descriptions">Collection of descriptions</param>
		public void DecreaseDataVersion(string name, Version version, IEnumerable<IParameterDescription> descriptions)
		{
			UpdateDataVersionInternal(name, version, descriptions, false);
		}

		/// <summary>
		/// Increases the data cersion using the description and property getter properties.
		/// </summary>
		/// <param name="name">Project/Component name</param>
		/// <param name="version">Version</param>
		/// <param name="descriptions">Collection of descriptions</param>
		public void IncreaseDataVersion(string name, Version version, IEnumerable<IParameterDescription> descriptions)
		{
			UpdateDataVersionInternal(name, version, descriptions, true);
		}

		/// <summary>
		/// Updates the Version using the fixed version number + properties.
		/// </summary>
		/// <param name="name">Project/Component name</param>
		/// <param name="version">Version</param>
		/// <param name="descriptions">Collection of descriptions</param>
		/// <param name="increase">Indicates if is an increase operation.</param>
		private void UpdateDataVersionInternal(string name, Version version, IEnumerable<IParameterDescription> descriptions, bool increase)
		{
			if(increase)
			{
				#region Increase version
				if (version.Major > 0)
				{
					versionMajor += (uint)version.Major;
				}
				if (version.Minor > 0)
				{
					versionMinor += (uint)version.Minor;
				}
				if (version.Build > 0)
				{
					versionBuild += (uint)version.Build;
				}
				if (version.Revision > 0)
				{
					versionBuild += (uint)(version.Revision * 1000);
				}
				#endregion
			}
			else
			{
				#region Remove version
				// This must mirror the increase step exactly for the two to cancel. Subtracting
				// more than was added wraps the uint around.
				if (version.Major > 0)
				{
					versionMajor -= (uint)version.Major;
				}
				if (version.Minor > 0)
				{
					versionMinor -= (uint)version.Minor;
				}
				if (version.Build > 0)
				{
					versionBuild -= (uint)version.Build;
				}
				if (version.Revision > 0)
				{
					versionBuild -= (uint)(version.Revision * 1000);
				}
				#endregion
			}

			var sb = new StringBuilder();
			sb.Append(name);

			foreach (IParameterDescription description in descriptions)
			{
				sb.Append(description.Name);
				// The same descriptions in the same order must be given to both increase and
				// decrease. Order changes the CRC.
				sb.Append((int)description.Visibility);
				sb.Append(description.Unit);
			}

			byte[] toConvert = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
			uint crc = Crc.ComputeChecksum(toConvert, 0, toConvert.Length);
			// XOR is its own inverse, so applying the same name and descriptions twice removes
			// their effect. That holds for both increase and decrease.
			versionRevision ^= crc;
		}
        #endregion
		#region properties
		private int ToInt(uint integer)
		{
			// The uint is cast to int, so values above int.MaxValue wrap to negative and Abs turns
			// them positive. For int.MinValue, Abs throws OverflowException.
			return Math.Abs((int)integer);
		}

		/// <summary>
		/// Gets the current Data Version.
		/// </summary>
		public Version DataVersion
		{
			get
			{
				// Version's constructor throws ArgumentOutOfRangeException for negative parts;
				// ToInt keeps every part at zero or above except in the overflow case.
				return new Version(ToInt(versionMajor), ToInt(versionMinor), ToInt(versionBuild), ToInt(versionRevision));
			}
		}
		#endregion
	}
}
