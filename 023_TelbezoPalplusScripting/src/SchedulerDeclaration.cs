/*
 * Stores a script's scheduler declarations by name and serializes each one to XML attributes.
 * SchedulerDeclarations.Create checks a name against the fixed table of
 * SupportedSchedulerDirectives and builds a SchedulerDeclaration<bool?>. Its value is either a
 * literal bool or null plus a script parameter name taken from a StorageLocationDeclaration. The
 * container's Add, AddOrUpdate, Get and TryGet all check IsDefined on one private dictionary
 * first, so names stay unique and lookups never hit a missing key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scripting
{
    /// <summary>
    /// Generic implementation of <see cref="ISchedulerDeclaration"/>.
    /// </summary>
    /// <remarks>
    /// The type argument is the value type of the scheduler declaration.
    /// The value of the declaration is stored in <see cref="Value"/>.
    /// The value can be declared as null. In this case <see cref="ParameterName"/> is required.
    /// </remarks>
    public class SchedulerDeclaration<T> : ISchedulerDeclaration
    {
        /// <summary>
        /// ParameterName is not set here. Callers that pass a null value assign it afterwards, as
        /// Create does.
        /// </summary>
        public SchedulerDeclaration(string name, T value)
        {
            Name  = name;
            Value = value;
        }

        /// <summary>
        /// The name of the declaration.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The value of the declaration.
        /// </summary>
        public T Value { get; set; }

        /// <summary>
        /// The name of a scrip parameter.
        /// </summary>
        /// May be null
        public string ParameterName { get; set; }

        /// <summary>
        /// The value type of the declaration.
        /// </summary>
        public System.Type ValueType { get { return typeof(T); } }

        /// <summary>
        /// The declared value.
        /// </summary>
        /// The value is null if and only if it is set by a parameter.
        object ISchedulerDeclaration.Value
        {
            get { return Value; }
            // Casts the boxed value back to T. Null is accepted for a nullable T such as bool?,
            // and a value of another type throws InvalidCastException.
            set { Value = (T)value; }
        }

        public XmlSchema GetSchema() { return null; }

        public void ReadXml(XmlReader reader) { }

        public void WriteXml(XmlWriter writer)
        {
            // Writes the name, then at most one of value or parameterName. A non-null value wins,
            // a null value falls back to the parameter name, and with both null only the name
            // attribute is written.
            if (writer == null) throw new ArgumentNullException("writer");

            writer.WriteStartAttribute("name");
            writer.WriteValue(this.Name);
            writer.WriteEndAttribute();

            if (this.Value != null)
            {
                writer.WriteStartAttribute("value");
                writer.WriteValue(this.Value);
                writer.WriteEndAttribute();
            }
            else if (this.ParameterName != null)
            {
                writer.WriteStartAttribute("parameterName");
                writer.WriteValue(this.ParameterName);
                writer.WriteEndAttribute();
            }
        }
    }

    /// <summary> Implementation of <see cref="ISchedulerDeclarationContainer"/>. </summary>
    public class SchedulerDeclarations : ISchedulerDeclarationContainer
    {
        public const string ConditionalWash      = "ConditionalWash";
        public const string WashIsRequired       = "WashIsRequired";
        public const string ExecuteOverlapped    = "ExecuteOverlapped";

        /// <summary>
        /// Keyed by declaration name; every value stored here was produced by Create.
        /// </summary>
        private readonly Dictionary<string, ISchedulerDeclaration> _schedulerDeclarations = new Dictionary<string, ISchedulerDeclaration>();

        /// <summary>
        /// Each access builds a new dictionary, so changes to a returned copy do not reach later
        /// calls. Defaults: ConditionalWash is false, while WashIsRequired and ExecuteOverlapped
        /// are true.
        /// </summary>
        public static IDictionary<string, ISchedulerDirective> SupportedSchedulerDirectives
        {
            get
            {
                return new Dictionary<string, ISchedulerDirective>
                {
                    { ConditionalWash,   new SchedulerDirective<bool>(ConditionalWash, false)},
                    { WashIsRequired,    new SchedulerDirective<bool>(WashIsRequired, true)},
                    { ExecuteOverlapped, new SchedulerDirective<bool>(ExecuteOverlapped, true)}
                };
            }
        }

        /// <summary>
        /// Factory for scheduler declarations.
        /// </summary>
        /// <param name="declarationName"> The name of the scheduler declaration.</param>
        /// <param name="value">
        /// The value of the scheduler declaration.
        /// If the value is of type <see cref="StorageLocationDeclaration"/> it is not specified directly,
        /// but indirectly through a script parameter. 
        /// </param>
        /// <returns>A concrete scheduler declaration.</returns>
        /// <exception cref="PalInvalidOperationException">When the declaration is not supported.</exception>
        public static ISchedulerDeclaration Create(string declarationName, object value)
        {
            // The name must be one of the three supported directives; otherwise
            // PalInvalidOperationException is thrown.
            if (!SupportedSchedulerDirectives.ContainsKey(declarationName))
                throw new PalInvalidOperationException(string.Format("Scheduler declaration '{0}' is not supported.", declarationName));

            ISchedulerDeclaration directive = null;

            // All supported directives are bool-typed, so for a supported name this branch always
            // runs and the result is non-null. A StorageLocationDeclaration makes the value come
            // from the script parameter of that name. Any other value must be a boxed bool, or the
            // cast throws, and a null value throws too.
            if (SupportedSchedulerDirectives[declarationName].ValueType == typeof(bool))
            {
                var schedulerDeclaration = value as StorageLocationDeclaration;
                if (schedulerDeclaration != null)
                    directive = new SchedulerDeclaration<bool?>(declarationName, null) { ParameterName = schedulerDeclaration.Name.String};
                else
                    directive = new SchedulerDeclaration<bool?>(declarationName, (bool) value);
            }

            return directive;
        }
        /// <summary>
        /// Adds a scheduler declaration to the container.
        /// </summary>
        /// <param name="declarationName">The name of the scheduler declaration.</param>
        /// <param name="value">The value of the scheduler declaration.</param>
        /// <exception cref="InvalidOperationException">When the declaration already exists.</exception>
        public void Add(string declarationName, object value)
        {
            // Duplicates throw. Create runs before insertion, so if Create throws the container is
            // left unchanged.
            if (IsDefined(declarationName))
                throw new InvalidOperationException(string.Format("Scheduler declaration '{0}' already exists.", declarationName));

            _schedulerDeclarations.Add(declarationName, Create(declarationName, value));
        }

        /// <summary>
        /// Handles three cases. A new name is added through Create. An existing name with a
        /// non-null value is replaced by a fresh declaration from Create. An existing name with
        /// null keeps its declaration and only clears its Value through the interface setter,
        /// leaving ParameterName untouched. A new name with a null value makes Create's bool cast
        /// throw.
        /// </summary>
        public void AddOrUpdate(string declarationName, object value)
        {
            if(!IsDefined(declarationName))
                _schedulerDeclarations.Add(declarationName, Create(declarationName, value));
            else if (value != null)
                _schedulerDeclarations[declarationName] = Create(declarationName, value);
            else
                _schedulerDeclarations[declarationName].Value = value;
        }

        /// <summary>
        /// Checks whether a scheduler declaration is defined.
        /// </summary>
        /// <param name="declarationName">The name of the scheduler declaration.</param>
        /// <returns>A value indicating whether the scheduler declaration is defined in the container.</returns>
        public bool IsDefined(string declarationName)
        {
            return _schedulerDeclarations.ContainsKey(declarationName);
        }

        /// <summary>
        /// Tries to get a scheduler declaration by name.
        /// </summary>
        /// <param name="declarationName">The name of the scheduler declaration.</param>
        /// <param name="declaration">When the method returns the requested scheduler declaration is returned in this argument.</param>
        /// <returns>A value indicating whether the scheduler declaration was found.</returns>
        public bool TryGet(string declarationName, out ISchedulerDeclaration declaration)
        {
            // The out value is null whenever false is returned.
            declaration = null;
            if (!IsDefined(declarationName))
                return false;

            declaration = _schedulerDeclarations[declarationName];
            return true;
        }

        /// <summary>
        /// Gets a specific scheduler declaration.
        /// </summary>
        /// <param name="declarationName">The name of the scheduler declaration.</param>
        /// <returns>The requested scheduler declaration.</returns>
        /// <exception cref="PalResourceNotAvailableException">If the requested scheduler declaration is not defined.</exception>
        public ISchedulerDeclaration Get(string declarationName)
        {
            if (!IsDefined(declarationName))
                throw new PalResourceNotAvailableException(string.Format("Scheduler declaration '{0}' is not defined.", declarationName));

            return _schedulerDeclarations[declarationName];
        }
        /// <summary>
        /// Gets the scheduler declarations for which the specified predicate returns true.
        /// </summary>
        public IEnumerable<ISchedulerDeclaration> Where(Func<ISchedulerDeclaration, bool> predicate)
        {
            // Returns a deferred LINQ query over the live values, so it reflects additions and
            // removals made before it is enumerated.
            return _schedulerDeclarations.Values.Where(predicate);
        }


        /// <summary>
        /// Returns an enumerator that iterates through the scheduler declarations.
        /// </summary>
        /// <returns>An enumerator that iterates through the scheduler declarations.</returns>
        public IEnumerator<ISchedulerDeclaration> GetEnumerator()
        {
            // Iterates the live dictionary values; adding entries while enumerating makes the
            // enumerator throw InvalidOperationException.
            return _schedulerDeclarations.Values.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the scheduler declarations.
        /// </summary>
        /// <returns>An enumerator that iterates through the scheduler declarations.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Clear()
        {
            // Removes every declaration, after which the same names can be added again with Add.
            _schedulerDeclarations.Clear();
        }
    }
}
