/*
 * Holds the script metadata that an importer fills in and exposes it as a script description.
 * Parameter descriptions are not stored here but read through the builder given to the
 * constructor. Method parameter groups are parsed on each read from the XML document the importer
 * stored, by walking data contract elements. Reading groups before the Document is set yields an
 * empty sequence.
 */
namespace Telbezo.Palplus.Scripting.ScriptDefinition
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Linq;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.SchedulerInterface;
    using Telbezo.Palplus.SchedulerInterface.Interface;
    using Telbezo.Palplus.SchedulerInterface.Sample;

    internal class ScriptDefinition : DefinitionBase, IScriptDefinition, IParameterDescriptionContainer, IScriptDescription
    {
        internal ScriptDefinition(ISampleDescriptionBuilder builder)
            : base(builder)
        {

        }

        public string DisplayName
        {
            get;
            set;
        }

        /// <inheritdoc />
        public string Description
        {
            get;
            set;
        }

        /// <inheritdoc />
        public string ScriptVersion
        {
            get;
            set;
        }

        /// <inheritdoc />
        public string PlainTextHash
        {
            get;
            set;
        }

        /// <inheritdoc />
        public IScriptSource ScriptSource
        {
            get;
            set;
        }

        /// <inheritdoc />
        public IScriptParameterDescription ReturnValue
        {
            get;
            set;
        }

        /// <inheritdoc />
        public JobProcessingInstruction ProcessingInstruction
        {
            get;
            set;
        }

        /// <summary>
        /// The base class is given the display name as the definition name.
        /// </summary>
        protected override string DefinitionName
        {
            get { return this.DisplayName; }
        }

        /// <summary>
        /// The definition document the script was imported from (set by the importer).
        /// </summary>
        public XDocument Document
        {
            get;
            internal set;
        }

        /// <summary>
        /// The script is known under the name of its cycle.
        /// </summary>
        public string Name
        {
            get { return this.DisplayName; }
        }

        public IEnumerable<IParameterDescription> SampleParameterDescriptions
        {
            // Sample parameter descriptions come live from the builder's SampleDefinition, so
            // later changes to that definition show up here.
            get { return this.Builder.SampleDefinition.ParameterDescriptions.Cast<IParameterDescription>(); }
        }

        public IEnumerable<IParameterDescription> MethodParameterDescriptions
        {
            // Only the builder's MethodDefinition is read; parameters held in
            // MethodDefinitionRight are not listed by this property.
            get { return this.Builder.MethodDefinition.ParameterDescriptions.Cast<IParameterDescription>(); }
        }

        public IParameterDescription ReturnValueParameterDescriptions
        {
            get { return this.ReturnValue; }
        }

        public bool Overlappable
        {
            // True only when the Overlappable bit is set, regardless of which other flags
            // ProcessingInstruction carries.
            get { return (this.ProcessingInstruction & JobProcessingInstruction.Overlappable) == JobProcessingInstruction.Overlappable; }
        }

        /// <summary>
        /// The script text; null for an encrypted script.
        /// </summary>
        public string Script
        {
            get
            {
                // Only a PlainTextScriptSource exposes its text; any other source type, or a null
                // ScriptSource, gives null.
                var source = this.ScriptSource as PlainTextScriptSource;
                return source != null ? source.Data : null;
            }
        }

        public IScriptSource GetScriptSource()
        {
            return this.ScriptSource;
        }

        /// <summary>
        /// The parameter groups of the document's MethodParameterGroups element, as the data contract
        /// serializer writes them: a Contract per group with the members GroupName, Index and the list
        /// GroupItems of Contracts with the members PropertyName and PropertyIndex.
        /// </summary>
        public IEnumerable<MethodParameterCategoryGroup> MethodCategoryGroups
        {
            get
            {
                // With no document or no root there are no groups; otherwise the first
                // MethodParameterGroups element at any depth is used, matched by local name so any
                // XML namespace is ignored.
                XElement groups = this.Document == null || this.Document.Root == null
                    ? null
                    : this.Document.Root.Descendants().FirstOrDefault(element => element.Name.LocalName == "MethodParameterGroups");
                if (groups == null)
                {
                    return Enumerable.Empty<MethodParameterCategoryGroup>();
                }

                // Groups and their items are matched at any depth with Descendants; PropertyName
                // is passed as both of the first two item arguments, and ToList makes the result a
                // fixed list rather than a lazy query.
                return groups.Descendants().Where(element => IsContract(element, "MethodGroup")).Select(group => new MethodParameterCategoryGroup(
                    (string)Member(group, "GroupName"),
                    MemberAsInt(group, "Index"),
                    group.Descendants().Where(element => IsContract(element, "MethodGroupItem")).Select(item => new MethodParameterCategoryGroupItem(
                        (string)Member(item, "PropertyName"),
                        (string)Member(item, "PropertyName"),
                        MemberAsInt(item, "PropertyIndex"))))).ToList();
            }
        }

        private static bool IsContract(XElement element, string typeName)
        {
            // The Type attribute is compared by its last dot-separated segment, so
            // "A.B.MethodGroup" matches "MethodGroup"; an element without a Type attribute never
            // matches.
            var type = (string)element.Attribute("Type");
            return element.Name.LocalName == "Contract" && type != null && type.Split('.').Last() == typeName;
        }

        private static XElement Member(XElement contract, string memberName)
        {
            // Only direct children are searched; the first whose Member attribute equals the name
            // wins, and null is returned when none does.
            return contract.Elements().FirstOrDefault(element => (string)element.Attribute("Member") == memberName);
        }

        private static int MemberAsInt(XElement contract, string memberName)
        {
            var member = Member(contract, memberName);
            // A missing member gives 0; a present one must hold an invariant-culture integer such
            // as "3", or int.Parse throws.
            return member == null ? 0 : int.Parse(member.Value, CultureInfo.InvariantCulture);
        }
    }
}
