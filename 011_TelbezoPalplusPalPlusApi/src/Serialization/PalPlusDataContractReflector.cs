/*
 * Reads and writes an object's properties through their DataMember attributes, keyed by the
 * attribute's Name or, when that is empty, by the property name. The reading side scans the
 * properties again on each call, and its contract variant first requires DataContractAttribute on
 * the type, inherited ones included. The writing side caches one name-to-property map per type in
 * a static dictionary that all threads share under a lock. Values travel as name/object pairs, so
 * a dictionary read from one object can be fed back to SetDataMemberValues for another object of
 * the same type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Telbezo.Palplus.PalPlusApi.Serialization
{
	internal class PalPlusDataContractReflector
	{
		internal class ReflectorPropertys
		{
			internal Dictionary<string, PropertyInfo> Properties { get; set; }
		}

		/// <summary>
		/// Non-public instance properties are included, so private DataMember properties are read
		/// and written too.
		/// </summary>
		private const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.SetProperty;
		/// <summary>
		/// Per-type property map used by SetDataMemberValues; access is guarded by locking on the map.
		/// </summary>
		private static readonly Dictionary<Type, ReflectorPropertys> infos = new Dictionary<Type, ReflectorPropertys>();

		/// <summary>
		/// A null argument throws; a type without DataContractAttribute returns false and leaves
		/// the dictionary null.
		/// </summary>
		internal static bool TryGetDataMemberValuesForContract(object dataContractObject, out Dictionary<string, object> dataMemberDicrionary)
		{
			if (dataContractObject == null)
			{
				throw new ArgumentNullException("dataContractObject");
			}

			dataMemberDicrionary = null;
			if (dataContractObject.GetType().IsDefined(typeof(DataContractAttribute), true))
			{
				dataMemberDicrionary = GetDataMemberValues(dataContractObject);
				return true;
			}

			return false;
		}

		internal static Dictionary<string, object> GetDataMemberValuesForContract(object dataContractObject)
		{
			if (dataContractObject == null)
			{
				throw new ArgumentNullException("dataContractObject");
			}

			Dictionary<string, object> dataMemberValues = null;
			// The bool result is ignored, so a non-contract object yields null rather than an
			// empty dictionary.
			TryGetDataMemberValuesForContract(dataContractObject, out dataMemberValues);

			return dataMemberValues;
		}

		/// <summary>
		/// There is no contract or null check here, and properties without DataMember are skipped;
		/// if two properties resolve to the same name, the later one in reflection order overwrites
		/// the earlier.
		/// </summary>
		internal static Dictionary<string, object> GetDataMemberValues(object configuration)
		{
			var parameters = new Dictionary<string, object>();
			foreach (var property in configuration.GetType().GetProperties(flags))
			{
				var parameterKey = GetPropertyName(property);
				if (parameterKey != null)
				{
					parameters[parameterKey] = property.GetValue(configuration, null);
				}
			}

			return parameters;
		}

		private static string GetPropertyName(PropertyInfo propertyInfo)
		{
			var attribute = (DataMemberAttribute)propertyInfo.GetCustomAttributes(typeof(DataMemberAttribute), true).FirstOrDefault();
			if (attribute == null)
			{
				return null;
			}

			var name = attribute.Name;
			if (string.IsNullOrEmpty(name))
			{
				name = propertyInfo.Name;
			}

			return name;
		}

		internal static void SetDataMemberValues(IEnumerable<KeyValuePair<string, object>> parameters, object configuration)
		{
			ReflectorPropertys reflectorPropertys;

			// The lookup and the build share one lock, so two threads never insert the same type
			// at once; the lock is released before any values are set.
			lock (infos)
			{
				if (!infos.TryGetValue(configuration.GetType(), out reflectorPropertys))
				{
					reflectorPropertys = new ReflectorPropertys();
					// ToDictionary throws ArgumentException if two properties resolve to the same
					// member name, so such a type cannot be filled through this method.
					reflectorPropertys.Properties = configuration.GetType().GetProperties(flags).Where(p => GetPropertyName(p) != null).ToDictionary(p => GetPropertyName(p), p => p);
					infos[configuration.GetType()] = reflectorPropertys;
				}
			}

			var properties = reflectorPropertys.Properties;
			foreach (var parameter in parameters)
			{
				PropertyInfo propertyInfo;
				// Keys are matched case-sensitively, and keys with no matching property are
				// ignored without error.
				if (properties.TryGetValue(parameter.Key, out propertyInfo))
				{
					if (GetPropertyName(propertyInfo) != null)
					{
						// The value is assigned as given, without conversion, so a value of the
						// wrong type makes SetValue throw.
						propertyInfo.SetValue(configuration, parameter.Value, null);
					}
				}
			}
		}
	}
}
