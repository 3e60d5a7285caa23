using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Telbezo.Palplus.Base.Exceptions;

namespace Telbezo.Palplus.Base
{
	/// <summary>
	/// Provides simple methods to facilitate the access of Enums
	/// </summary>
	public class EnumHelper
	{
		/// <summary>
		/// Returns a list containing the values in T
		/// </summary>
		/// <typeparam name="T">Enum Type</typeparam>
		/// <returns>IEnumerable with the enum values</returns>
		public static IEnumerable<T> GetEnumValues<T>()
		{
			if (!typeof(T).IsEnum)
			{
				throw new ArgumentException(typeof(T).Name + " is not an Enum");
			}

			T tType = default(T);
			// Distinct removes repeated values from aliased members, so the result can be shorter
			// than the member list.
			return (from enumValue in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static)
				   select (T)enumValue.GetValue(tType)).Distinct();
		}

		/// <summary>
		/// Returns a list containing the values in type
		/// </summary>
		/// <param name="type">Enum type</param>
		/// <returns>IEnumerable with the enum values</returns>
		public static IEnumerable<object> GetEnumValues(Type type)
		{
			if (!type.IsEnum)
			{
				throw new ArgumentException(type.Name + " is not an Enum");
			}
			// Static fields ignore the instance argument, so null works here.
			Type tType = null;
			return (from enumValue in type.GetFields(BindingFlags.Public | BindingFlags.Static)
				   select enumValue.GetValue(tType)).Distinct();
		}

		/// <summary>
		/// Returns a list containing the names of T
		/// </summary>
		/// <typeparam name="T">Enum Type</typeparam>
		/// <returns>IEnumerable with the enum names</returns>
		public static IEnumerable<string> GetEnumNames<T>()
		{
			if (typeof(T).IsEnum == false)
			{
				throw new ArgumentException(typeof(T).Name + " is not an Enum");
			}

			// Names are already unique, so Distinct does not change the result here.
			return (from enumValue in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static)
				   select enumValue.Name).Distinct();
		}

		/// <summary>
		/// Returns a list containing the names of T
		/// </summary>
		/// <param name="type">Enum type</param>
		/// <returns>IEnumerable with the enum names</returns>
		public static IEnumerable<string> GetEnumNames(Type type)
		{
			if (type.IsEnum == false)
			{
				throw new ArgumentException(type.Name + " is not an Enum");
			}

			return (from enumValue in type.GetFields(BindingFlags.Public | BindingFlags.Static)
				   select enumValue.Name).Distinct();
		}

		/// <summary>
		/// Converts a string into an enum member
		/// </summary>
		/// <typeparam name="T">Enum Type</typeparam>
		/// <param name="value">Enum member to lookup</param>
		/// <returns>An enum member</returns>
		/// <exception cref="PalInvalidResourceException">
		/// Thrown when T is an invalid type or when the value is invalid or when the enum is not
		/// defined
		/// </exception>
		public static T StringToEnum<T>(string value)
		{
			try
			{
				// Parsing ignores case and also accepts numeric strings. A number not defined in
				// the enum parses fine, so it is rejected below.
				T parsed = (T)Enum.Parse(typeof(T), value, true);
				if (Enum.IsDefined(typeof(T), parsed) == false)
				{
					throw new PalInvalidResourceException(string.Format("{0} is not a valid value for {1}", value, typeof(T).Name));
				}
				return parsed;
			}
			catch (ArgumentException ex)
			{
				throw new PalInvalidResourceException(string.Format("{0} is not a valid value for {1}", value, typeof(T).Name), ex);
			}
		}
	}
}
