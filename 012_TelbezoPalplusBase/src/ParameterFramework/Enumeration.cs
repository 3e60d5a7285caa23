#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

#endregion

namespace Telbezo.Palplus.Base.ParameterFramework
{
    /// <summary>
    /// A strongly typed enumeration type that is bound to a predefined set of values
    /// called enumeration values.
    /// </summary>
    /// <typeparam name="T">The enumeration value type.</typeparam>
    public class Enumeration<T> : IEnumeration
        where T : IEquatable<T>, IComparable<T>
    {
        /// <summary>
        /// The two lists are parallel: the value at index i is named by the option name at index i.
        /// Every mutation must change both together.
        /// </summary>
        private readonly List<T> enumValues;
        private readonly List<string> enumOptionNames;

        public Enumeration()
            : this(new T[0], new string[0])
        {
        }

        public Enumeration(IEnumerable<T> values, IEnumerable<string> enumOptionNames)
        {
            if (values == null) throw new ArgumentNullException("values");
            if (enumOptionNames == null) throw new ArgumentNullException("enumOptionNames");

            enumValues = new List<T>(values);
            this.enumOptionNames = new List<string>(enumOptionNames);
        }

        /// <summary>
        /// Only FromEnumType uses this constructor. IsFlag can be set here and nowhere else.
        /// </summary>
        private Enumeration(IEnumerable<T> values, IEnumerable<string> enumOptionNames, bool isFlag)
        {
            if (values == null) throw new ArgumentNullException("values");
            if (enumOptionNames == null) throw new ArgumentNullException("enumOptionNames");

            enumValues = new List<T>(values);
            this.enumOptionNames = new List<string>(enumOptionNames);

            IsFlag = isFlag;
        }


        public static Enumeration<int> FromEnumType(Type enumType)
        {
            if (enumType == null) throw new ArgumentNullException("enumType");
            if (!enumType.IsEnum) throw new ArgumentException("The specified type needs to be an Enum type.");
            if (Enum.GetUnderlyingType(enumType) != typeof (int))
                throw new ArgumentException("Underlying type needs to be Int32.");

            // Only the public static fields are the enum members. A Title attribute supplies the
            // display name, otherwise the field name is used.
            FieldInfo[] fields = enumType.GetFields(BindingFlags.Static | BindingFlags.Public);
            var values = new int[fields.Length];
            var names = new string[fields.Length];

            for (int i = 0; i < fields.Length; i++)
            {
                var title = fields[i].GetCustomAttributes(typeof (Title), false).FirstOrDefault() as Title;
                names[i] = title != null ? title.Text : fields[i].Name;
                values[i] = Convert.ToInt32(fields[i].GetValue(null));
            }

            var isFlag = enumType.GetCustomAttributes(typeof (FlagsAttribute), false).Any();
            return new Enumeration<int>(values, names, isFlag);
        }


        /// <summary>
        /// Merge the new enum type value into this enum value. 
        /// This method could create a new enum value with the older and the new value.
        /// </summary>
        /// <param name="value">new enum value to merge</param>
        public Enumeration<T> MergeEnumType(Enumeration<T> value)
        {
            // Returns a new enumeration with this instance's options first and the other's after.
            // Neither source changes, duplicates are kept, and IsFlag is not carried over.
            var names = new string[value.EnumNames.Count() + enumOptionNames.Count];
            var values = new T[value.EnumValues.Count() + enumValues.Count];

            int nameIndex = 0;
            int valueIndex = 0;
            foreach (string optionName in enumOptionNames)
            {
                names[nameIndex] = optionName;
                nameIndex++;
            }

            foreach (T optionValue in enumValues)
            {
                values[valueIndex] = optionValue;
                valueIndex++;
            }

            foreach (string name in value.EnumNames)
            {
                names[nameIndex] = name;
                nameIndex++;
            }

            foreach (T val in value.EnumValues)
            {
                values[valueIndex] = val;
                valueIndex++;
            }

            return new Enumeration<T>(values, names);
        }


        /// <summary>
        /// Creates an enumeration type from the specified collection of key/value pairs.
        /// </summary>
        /// <param name="pairs">The key/value pairs collection.</param>
        /// <returns>The corresponding enumeration object.</returns>
        public static Enumeration<T> FromPairs(IEnumerable<KeyValuePair<T, string>> pairs)
        {
            if (pairs == null) throw new ArgumentNullException("pairs");

            // Pairs are added in enumeration order. Keys that repeat are not merged.
            var result = new Enumeration<T>();
            foreach (var pair in pairs)
                result.AddOption(pair.Key, pair.Value);

            return result;
        }

        /// <summary>
        /// Adds an additional option to this enumeration.
        /// </summary>
        public void AddOption(T value, string enumOptionName)
        {
            enumValues.Add(value);
            enumOptionNames.Add(enumOptionName);
        }

        /// <summary>
        /// Gets an enumerable collection of all valid enum values in this enum.
        /// </summary>
        public IEnumerable<T> EnumValues { get { return enumValues; } }

        /// <summary>
        /// Gets a value indicating whether the enum flags can be combined.
        /// </summary>
        public bool IsFlag { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the default value (the none option)
        /// is allowed as a value of the enum.
        /// </summary>
        public bool IsNoneAllowed
        {
            // "None" means the type default, for example 0 for int. Turning it on adds it at the
            // end under the name "none"; turning it off removes the first match from both lists.
            get { return enumValues.Any(value => object.Equals(value, default(T))); }
            set
            {
                if (value != this.IsNoneAllowed)
                {
                    if (value)
                    {
                        enumValues.Add(default(T));
                        enumOptionNames.Add("none");
                    }
                    else
                    {
                        int noneIndex = this.IndexOf(default(T));
                        enumValues.RemoveAt(noneIndex);
                        enumOptionNames.RemoveAt(noneIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the value of the enum option having the specified index.
        /// </summary>
        /// <param name="index">The enum option's index.</param>
        /// <returns>The value at the specified index.</returns>
        public T GetEnumValue(int index)
        {
            if (index < 0 || index >= enumValues.Count) throw new ArgumentOutOfRangeException("index");
            return enumValues[index];
        }

        /// <summary>
        /// Gets the option name for the enum option having the specified index.
        /// </summary>
        /// <param name="index">The enum option index.</param>
        /// <returns>The enum option name at that index.</returns>
        public string GetEnumOptionName(int index)
        {
            if (index < 0 || index >= enumOptionNames.Count) throw new ArgumentOutOfRangeException("index");
            return enumOptionNames[index];
        }

        /// <summary>
        /// Gets the value (as System.Object) of the enum option having the specified option name.
        /// </summary>
        /// <param name="enumOptionName">The option name.</param>
        /// <returns>The corresponding enum value.</returns>
        object IEnumeration.GetValueByOptionName(string enumOptionName)
        {
            return GetValueByOptionName(enumOptionName);
        }

        /// <summary>
        /// Gets the value of the enum option having the specified option name, where
        /// option name matching is case-sensitive.
        /// </summary>
        /// <param name="enumOptionName">The option name.</param>
        /// <returns>The corresponding enum value.</returns>
        public T GetValueByOptionName(string enumOptionName)
        {
            // The match is ordinal and case-sensitive. With duplicate names the first one wins.
            int index = enumOptionNames.IndexOf(enumOptionName);
            if (index < 0 || index >= enumValues.Count)
                throw new ArgumentException("The requested enum option value does not exist.");
            return enumValues[index];
        }

        /// <summary>
        /// Gets the option name corresponding to the specified enum value, if such an enum value
        /// is defined for this type.
        /// </summary>
        /// <param name="value">An enum value of this enumeration.</param>
        /// <returns>Returns the user-friendly name for the specified value.</returns>
        /// <remarks>
        /// Use this method to obtain the already localized name.
        /// </remarks>
        public string GetEnumOptionName(T value)
        {
            int index = enumValues.IndexOf(value);
            // This uses > rather than >=, so a value index equal to the name count would not be
            // caught here. The list indexer would throw ArgumentOutOfRangeException instead.
            if (index < 0 || index > enumOptionNames.Count)
                throw new ArgumentException("There is no localized description for the specified value");
            return enumOptionNames[index];
        }

        /// <summary>
        /// Gets the count of enum options.
        /// </summary>
        public int Count { get { return enumValues.Count; } }

        /// <summary>
        /// Returns the index of the specified value.
        /// </summary>
        /// <param name="value">An enum option value as System.Object.</param>
        /// <returns>The zero-based index of the value, or -1 if it was not found.</returns>
        public int IndexOf(object value)
        {
            // Null is let through and cast to T. For a value type T that cast throws
            // NullReferenceException, not ArgumentException.
            if (value != null && !(value is T))
                throw new ArgumentException("Object is not of the underlying enum type.");

            return enumValues.IndexOf((T) value);
        }

        /// <summary>
        /// Gets an enumerable collection of all valid enum values in this enum.
        /// </summary>
        IEnumerable<object> IEnumeration.EnumValues
        {
            get
            {
                foreach (T value in enumValues)
                    yield return value;
            }
        }

        /// <summary>
        /// Gets an enumerable collection of all strings in the enum.
        /// </summary>
        public IEnumerable<string> EnumNames { get { return enumOptionNames; } }

        /// <summary>
        /// Gets the value of the enum option having the specified index.
        /// </summary>
        /// <param name="index">The index of the enum option.</param>
        /// <returns>The corresponding enum value.</returns>
        object IEnumeration.GetEnumValue(int index)
        {
            if (index < 0 || index >= enumValues.Count) throw new ArgumentOutOfRangeException("index");
            return enumValues[index];
        }

        /// <summary>
        /// Determines whether the enumeration contains the specified value.
        /// </summary>
        /// <param name="value">The value to search.</param>
        /// <returns>True if the enumeration contains the specified value, false otherwise.</returns>
        public bool Contains(T value)
        {
            return enumValues.Contains(value);
        }

        /// <summary>
        /// Gets the index of the specified value.
        /// </summary>
        /// <param name="value">The value that is searched for.</param>
        /// <returns>The zero-based index of the value if it was found. If the value was not
        /// found, -1 is returned.</returns>
        public int IndexOf(T value)
        {
            return enumValues.IndexOf(value);
        }
    }
}
