/*
 * Reflection helpers. DescribeObject renders an object graph as a one-line string of public
 * readable properties, recursing into nested objects and collections and cutting cycles with a
 * per-thread stack. NewInstance uses parameterless constructors of any visibility. GetType
 * resolves a name by trying Type.GetType, then the last matching assembly, then every loaded
 * assembly after ensuring PalPlusDriverObjects is loaded, and caches each result by name, null
 * included.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using NLog;

namespace Telbezo.Palplus.PalPlusApi.Serialization
{
    public static class TypeHelper
    {
        /// <summary>
        /// NewInstance passes these flags, so a private parameterless constructor is accepted too.
        /// </summary>
        internal const BindingFlags BINDINGS = BindingFlags.Instance | BindingFlags.Public
                                               | BindingFlags.NonPublic;

        private static readonly Logger logger = LogManager.GetLogger(typeof (TypeHelper).FullName);
        /// <summary>
        /// Assembly where the last scan found a type; it is tried first next time and cleared on a
        /// miss, and is only used inside GetTypeInternal, which GetType calls under the _types
        /// lock.
        /// </summary>
        private static Assembly _lastAssemblyUsed = null;

        /// <summary>
        /// Objects currently being described on this thread, used to stop at back references.
        /// </summary>
        [ThreadStatic]
        private static List<object> _describing;

        public static string DescribeObject(object obj)
        {
            if (obj == null)
            {
                return "null";
            }

            // A thread-static field starts as null on each thread, so the list is created lazily.
            if (_describing == null)
            {
                _describing = new List<object>();
            }
            // An object already on this thread's stack is a back reference: for an A whose Child
            // returns the same A, the result is "<A Child='<A ... >' >". Matching is by reference,
            // so equal but distinct objects are still described in full.
            if (_describing.Any(d => ReferenceEquals(d, obj)))
            {
                return "<" + obj.GetType().Name + " ... >";
            }
            _describing.Add(obj);

            StringBuilder retVal = new StringBuilder();

            try
            {
                Type objType = obj.GetType();
                retVal.AppendFormat("<{0}", objType.Name);

                bool propertyWritten = false;
                foreach (PropertyInfo info in objType.GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    object propertyValue = null;

                    // If a getter or the formatting throws, that property is still written, using
                    // whatever propertyValue held at that point, or "null".
                    try
                    {
                        // Write-only properties and those with a non-public getter are skipped and
                        // never written.
                        if (info.GetGetMethod() == null)
                        {
                            continue;
                        }

                        if (!info.GetGetMethod().IsPublic)
                        {
                            continue;
                        }

                        propertyValue = info.GetValue(obj, null);

                        // Strings are IEnumerable but are written as plain values. Other
                        // collections become a bracketed list of quoted elements: a list of 1 and
                        // 2 yields "['1','2']".
                        if (propertyValue is IEnumerable && !(propertyValue is String))
                        {
                            StringBuilder arrayVal = new StringBuilder();
                            arrayVal.Append("[");
                            foreach (object element in (propertyValue as IEnumerable))
                            {
                                arrayVal.Append("'");
                                if (element == null)
                                {
                                    arrayVal.Append("null");
                                }
                                else if (Type.GetTypeCode(element.GetType()) == TypeCode.Object)
                                {
                                    // Elements with TypeCode.Object are described recursively;
                                    // primitives, strings and the like are appended through
                                    // ToString.
                                    arrayVal.Append(DescribeObject(element));
                                }
                                else
                                {
                                    arrayVal.Append(element);
                                }
                                arrayVal.Append("'");
                                arrayVal.Append(",");
                            }
                            // Drops the trailing comma; the length check keeps the bracket of an
                            // empty collection, giving "[]".
                            if (arrayVal.Length > 1)
                            {
                                arrayVal.Remove(arrayVal.Length - 1, 1);
                            }
                            arrayVal.Append("]");

                            propertyValue = arrayVal.ToString();
                        }
                        else if(propertyValue != null && Type.GetTypeCode(propertyValue.GetType()) == TypeCode.Object)
                        {
                            propertyValue = DescribeObject(propertyValue);
                        }
                    } 
                    catch (Exception)
                    {
                    }
                    
                    if (propertyWritten)
                    {
                        retVal.Append(",");
                    } 
                    else
                    {
                        propertyWritten = true;
                    }

                    retVal.AppendFormat(" {0}='{1}'", info.Name, propertyValue ?? "null");
                }

                retVal.Append(" >");
            }
            catch (Exception)
            {
                // On a failure outside a property, the object's ToString is appended after
                // whatever was already written.
                retVal.Append(obj);

            }
            finally
            {
                // Pops this call's entry; nested calls have already popped theirs, so the list
                // acts as a stack and is empty after the outermost call.
                _describing.RemoveAt(_describing.Count - 1);
            }

            return retVal.ToString();
        }

        public static T NewInstance<T>(Type type)
        {
            return (T) NewInstance(type);
        }

        /// <summary>
        /// Provide new instance of specified class using either a default public 
        /// constructor, or a default private constructor in case the class only
        /// provides constructors with parameters.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static object NewInstance(Type type)
        {
            return Activator.CreateInstance(type, BINDINGS, null, null, CultureInfo.InvariantCulture);
        }

        private static IEnumerable<Assembly> ProvideDomainAssemblies()
        {
            //try load Palplus Assembly explicitly
            if(!(AppDomain.CurrentDomain.GetAssemblies().Any(a=> a.GetName().Name.Equals("PalPlusDriverObjects", StringComparison.InvariantCultureIgnoreCase))))
            {
                try
                {
                    // Loading this assembly makes its types visible to the scan below; if loading
                    // fails, only already loaded assemblies are searched.
                    Assembly.Load("PalPlusDriverObjects");
                    logger.Debug("Loaded {0} Assembly", "PalPlusDriverObjects");
                }
                catch (Exception)
                {
                    logger.Error("Cannot find {0} Assembly!", "PalPlusDriverObjects");
                }
            }

            return AppDomain.CurrentDomain.GetAssemblies();
        }

        private static readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();
        public static Type GetType(string typeName)
        {
            Type retVal = null;
            // One lock guards the cache and the lookup, so a name is resolved once. Misses are
            // cached as null, so a name that failed stays unresolved even if a matching assembly
            // loads later.
            lock (_types)
            {
                if (!_types.TryGetValue(typeName, out retVal))
                {
                    retVal = GetTypeInternal(typeName);
                    _types[typeName] = retVal;
                }
            }

            return retVal;
        }

        private static Type GetTypeInternal(string typeName)
        {
            if (String.IsNullOrEmpty(typeName))
            {
                throw new ArgumentNullException("typeName");
            }

            // Case-sensitive and non-throwing; covers assembly-qualified names and types in the
            // core library or calling assembly.
            Type result = Type.GetType(typeName, false, false);

            if (result != null)
            {
                return result;
            }


            try
            {
                // Trying the last matching assembly first avoids a full scan when consecutive
                // lookups hit the same assembly.
                if (_lastAssemblyUsed != null)
                {
                    result = _lastAssemblyUsed.GetType(typeName);
                    if (result != null)
                    {
                        return result;
                    }
                    else
                    {
                        _lastAssemblyUsed = null;
                    }


                }

                // The first assembly containing the type wins and becomes _lastAssemblyUsed; if
                // none does, result stays null.
                foreach (var ass in ProvideDomainAssemblies())
                {
                    result = ass.GetType(typeName, false);
                    if (result != null)
                    {
                        _lastAssemblyUsed = ass;
                        logger.Debug("Type {0} found in Assembly {1}.", result.Name, ass.FullName);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure during the search yields null, which GetType then caches.
                logger.Trace("Type.GetType(" + typeName + ")", e);
                return null;
            }

            return result;
        }
    }
}
