using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Globalization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.SchedulerInterface.Sample;
using NLog;

namespace Telbezo.Palplus.Scripting.Script
{
    /// <summary>
    /// Contains extension methods for computing hash values of scripts and their parameter lists.
    /// </summary>
    public static class HashValueCalculation
    {
        #region Fields

        private static readonly Logger Logger = LogManager.GetLogger(typeof(HashValueCalculation).FullName);

        #endregion

        #region Properties

        /// <summary>
        /// Computed once at type load; a static hash of no parameters and no script data, usable
        /// for comparison.
        /// </summary>
        private static String _emptyParamListHash = ComputeHash(new Dictionary<String, Object>());

        /// <summary>
        /// Returns the hash value for an empty parameter list.
        /// </summary>
        public static String EmptyParamListHash
        {
            get { return _emptyParamListHash; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Computes and returns the hash value of the given parameter list.
        /// </summary>
        /// <param name="parameters">Sample parameter list for which to compute the hash value.</param>
        public static String ComputeHash(this IEnumerable<IScriptParameter> parameters)
        {
            var paramDictionary = new Dictionary<String, Object>();
            foreach (var param in parameters)
            {
                // Add throws ArgumentException on a duplicate parameter name.
                paramDictionary.Add(param.Name, param.Value);
            }

            return ComputeHash(paramDictionary);
        }

        /// <summary>
        /// Computes and returns the hash value of the given source code.
        /// </summary>
        /// <param name="scriptData">Source code for which to compute the hash value.</param>
        public static String ComputeHash(this byte[] scriptData)
        {
            // Hashes the script bytes with no parameter bytes before them.
            return ComputeHash(new Dictionary<String, Object>(), scriptData);
        }

        /// <summary>
        /// Computes and returns the hash value of the given source code and parameter list.
        /// </summary>
        /// <param name="parameters">Parameter list for which to compute the hash value.</param>
        /// <param name="scriptData">Source code for which to compute the hash value.</param>
        public static String ComputeHash(IEnumerable<IScriptParameter> parameters, byte[] scriptData)
        {
            var paramDictionary = new Dictionary<String, Object>();
            foreach (var param in parameters)
            {
                paramDictionary.Add(param.Name, param.Value);
            }

            return ComputeHash(paramDictionary, scriptData);
        }

        /// <summary>
        /// Computes and returns the hash value of the given source code and parameter dictionary.
        /// </summary>
        /// <param name="parameters">Parameter list for which to compute the hash value.</param>
        /// <param name="scriptData">Source code for which to compute the hash value.</param>
        public static String ComputeHash(IEnumerable<KeyValuePair<String, Object>> parameters, byte[] scriptData)
        {
            var md5 = ComputeParamsHash(parameters);
            // Parameter bytes are hashed first and script bytes last, so swapping the order
            // changes the hash.
            md5.TransformFinalBlock(scriptData, 0, scriptData.Length);
            // MD5 gives 16 bytes, which Base64 turns into a 24-character string.
            return Convert.ToBase64String(md5.Hash);
        }

        /// <summary>
        /// Computes and returns the hash value of the given parameter dictionary.
        /// </summary>
        /// <param name="parameters">Parameter list for which to compute the hash value.</param>
        public static String ComputeHash(IEnumerable<KeyValuePair<String, Object>> parameters)
        {
            var md5 = ComputeParamsHash(parameters);
            md5.TransformFinalBlock(new Byte[0], 0, 0);
            return Convert.ToBase64String(md5.Hash);
        }

        /// <summary>
        /// Computes and returns the hash value of the given parameter dictionary.
        /// </summary>
        /// <param name="parameters">Parameter list for which to compute the hash value.</param>
        private static HashAlgorithm ComputeParamsHash(IEnumerable<KeyValuePair<String, Object>> parameters)
        {
            // Entries are hashed in enumeration order, so the same parameters in a different order
            // give a different hash.
            HashAlgorithm md5 = new MD5CryptoServiceProvider();
            foreach (var param in parameters)
            {
                // Add key name as byte array
                var keyBytes = Encoding.UTF8.GetBytes(param.Key);
                // Key and value bytes follow each other with no separator, so "ab"+"c" and
                // "a"+"bc" feed the same bytes.
                md5.TransformBlock(keyBytes, 0, keyBytes.Length, keyBytes, 0);

                // Add value as byte array
                var type = param.Value != null ? param.Value.GetType() : null;
                byte[] paramBytes = null;
                if (type == null)
                {
                    // Null is hashed as two zero bytes, which is the same as an empty string would
                    // give only if strings were not UTF-8; a string "\0\0" gives the same bytes.
                    paramBytes = new Byte[2];
                }
                else if (type == typeof(Boolean))
                {
                    paramBytes = BitConverter.GetBytes((Boolean)param.Value);
                }
                else if (type == typeof(Int32))
                {
                    // Int32, Single and Double are all widened to double, so 1 (int) and 1.0
                    // (double) hash the same.
                    paramBytes = BitConverter.GetBytes(Convert.ToDouble(param.Value));
                }
                else if (type == typeof(Single))
                {
                    paramBytes = BitConverter.GetBytes(Convert.ToDouble(param.Value));
                }
                else if (type == typeof(Double))
                {
                    paramBytes = BitConverter.GetBytes(Convert.ToDouble(param.Value));
                }
                else if (type == typeof(String))
                {
                    paramBytes = Encoding.UTF8.GetBytes((String)param.Value);
                }
                else if (type == typeof(MachineObjectPath))
                {
                    paramBytes = Encoding.UTF8.GetBytes(((MachineObjectPath)param.Value).ToEscapedString() ?? "None");
                }
                else if (type == typeof(MachineObjectReference))
                {
                    var value = (MachineObjectReference)param.Value;
                    paramBytes = Encoding.UTF8.GetBytes(value.DescriptionName + "|" + value.ObjectName + "|" + value.ObjectId);
                }
                else if (type == typeof(Base.Units.Quantity))
                {
                    var value = (Base.Units.Quantity)param.Value;
                    var unitBytes = Encoding.UTF8.GetBytes(value.Unit.SIUnitSymbol);
                    var quantityInSI = value.ValueSI;
                    // Hashing the SI value with the SI unit symbol makes equal amounts in
                    // different units, e.g. 1000 mL and 1 L, hash the same.
                    var quantityInSIBytes = BitConverter.GetBytes(quantityInSI);

                    paramBytes = unitBytes.Concat(quantityInSIBytes).ToArray();
                }
                else
                {
                    // Unsupported types are logged and skipped, so their key still enters the hash
                    // but their value does not, and changing such a value leaves the hash
                    // unchanged.
                    Logger.Info(CultureInfo.InvariantCulture, "Creation of hash-code from type '{0}' is not yet supported!", type.Name);
                    continue;
                }

                md5.TransformBlock(paramBytes, 0, paramBytes.Length, paramBytes, 0);
            }

            return md5;
        }

        #endregion
    }
}
