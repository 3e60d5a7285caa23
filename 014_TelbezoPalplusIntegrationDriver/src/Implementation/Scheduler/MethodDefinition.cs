/*
 * Builds the scheduler's view of one method script from an ISampleDescriptionBuilder. Script
 * metadata is copied, the job processing instruction flags become four boolean Metadata entries,
 * and each sample and method parameter description becomes a ParameterDefinition. When an XML
 * definition document is supplied, its MethodParameterGroups element is deserialized into method
 * groups. Both From factories go through CreateDefinitionInternal, which also sets
 * UsesSampleTarget. The instance is the translation context of its own parameters, so their texts
 * resolve through ResolveText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations;
using Telbezo.Palplus.PalPlusApi.Serialization;
using Telbezo.Palplus.SchedulerInterface.Sample;

using IMethodDefinition = Telbezo.Palplus.Integration.Driver.Scheduled.IMethodDefinition;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
	internal class MethodDefinition : IMethodDefinition, ITranslationContext
	{
		/// <summary>
		/// CreateDefinitionInternal sets UsesSampleTarget only when the sample definition has both
		/// the tray parameter and the index parameter named here.
		/// </summary>
		public const string SampleParameterSampleIndex = "sampleIndex";
		public const string SampleParameterSampleTray = "sampleRack";
		public const string MethodParameterGasChromatograph = "gasChromatograph";
		/// <summary>
		/// CreateBuilder hands this out unchanged, so every caller gets this same builder instance.
		/// </summary>
		private readonly ISampleDescriptionBuilder builderPrototype;
		/// <summary>
		/// Never null after construction, because a null argument is replaced by an empty
		/// dictionary.
		/// </summary>
		private readonly IDictionary<string, string> resources;
		private const string DataContractNamespace = @"http://telbezo.ch/pal3/datacontract/v1/";
		private const string CycleNamespace = @"http://telbezo.ch/pal3/integration/v1/";

		internal XDocument Document { get; private set; }
		/// <summary>
		/// Filled once in the constructor with the four processing-instruction flags and returned
		/// as the same instance by Metadata.
		/// </summary>
		private readonly ParameterCollection metadata = new ParameterCollection();

		private readonly List<IParameterDefinition> methodParameters = new List<IParameterDefinition>();
		private readonly List<IParameterDefinition> sampleParameters = new List<IParameterDefinition>();
		/// <summary>
		/// Filled only from the definition document, and stays empty when there is no document or
		/// no groups element.
		/// </summary>
		private readonly List<MethodGroup> methodGroups = new List<MethodGroup>();

		private MethodDefinition(ISampleDescriptionBuilder builder, IDictionary<string, string> resources, XDocument document)
		{
			this.resources = resources ?? new Dictionary<string, string>();
			builderPrototype = builder;
			Description = builder.ScriptDefinition.Description;
			ScriptVersion = builder.ScriptDefinition.ScriptVersion;
			PlainTextHash = builder.ScriptDefinition.PlainTextHash;
			EntryPoint = builder.ScriptDefinition.ScriptSource.EntryPoint;
			// Stays null when the script has no return value, which makes HasReturnValue false.
			ReturnType = builder.ScriptDefinition.ReturnValue != null ? builder.ScriptDefinition.ReturnValue.BaseType : null;
			Document = document;
			// CycleScript is set only for plain-text script sources and stays null for any other
			// source type.
			PlainTextScriptSource source = builder.ScriptDefinition.ScriptSource as PlainTextScriptSource;
			if (source != null)
			{
				CycleScript = source.Data;
			}
			CycleName = builder.MethodDefinition.MethodName;
			JobProcessingInstruction instruction = builder.ScriptDefinition.ProcessingInstruction;
			// Each flag is tested by masking and comparing with the flag itself. For example, an
			// instruction holding only Overlappable and UsingBothHeads stores true for those two
			// keys and false for both wait keys.
			metadata.SetValue("WaitForCdsBeforeStart", (instruction & JobProcessingInstruction.HasToWaitForCdsBeforeStart) == JobProcessingInstruction.HasToWaitForCdsBeforeStart);
			metadata.SetValue("WaitForChromatographBeforeStart", (instruction & JobProcessingInstruction.HasToWaitForChromatographBeforeStart) == JobProcessingInstruction.HasToWaitForChromatographBeforeStart);
			metadata.SetValue("Overlappable", (instruction & JobProcessingInstruction.Overlappable) == JobProcessingInstruction.Overlappable);
			metadata.SetValue("UsingBothHeads", (instruction & JobProcessingInstruction.UsingBothHeads) == JobProcessingInstruction.UsingBothHeads);
			// Parameters are converted before the document checks, so a definition without a
			// document still has its full parameter lists.
			foreach (IScriptParameterDescription sampleDescription in builder.SampleDefinition.ParameterDescriptions)
			{
				sampleParameters.Add(ToParameterDefinition(sampleDescription));
			}
			foreach (IScriptParameterDescription scriptDescription in builder.MethodDefinition.ParameterDescriptions)
			{
				methodParameters.Add(ToParameterDefinition(scriptDescription));
			}
			if (document == null || document.Root == null)
			{
				return;
			}
			XElement groups = document.Root.Descendants(XName.Get("MethodParameterGroups", DataContractNamespace)).FirstOrDefault();
			if (groups == null)
			{
				return;
			}
			// MoveToContent places the reader on the groups element and Read steps past its start
			// tag, so the serializer begins at the element's content rather than at the wrapper.
			XmlReader reader = groups.CreateReader();
			reader.MoveToContent();
			reader.Read();
			PalPlusDataContractSerializer serializer = new PalPlusDataContractSerializer();
			// Anything other than a sequence of MethodGroup gives null here, and then no groups
			// are added.
			var result = serializer.ReadXmlObject(reader) as IEnumerable<MethodGroup>;
			if (result != null)
			{
				methodGroups.AddRange(result);
			}
		}

		/// <summary>
		/// Copies the description's fields and chooses one conversion, applied alike to the
		/// default, maximum, minimum and every enumeration value. Machine object references become
		/// their Address, with IModule as the value type. Doubles with a unit become a Quantity in
		/// that unit: an SI value of 0.002 with a unit whose ConvertFromSI multiplies by 1000 gives
		/// Quantity(2, unit). All other values pass through unchanged.
		/// </summary>
		private ParameterDefinition ToParameterDefinition(IScriptParameterDescription description)
		{
			ParameterDefinition definition = new ParameterDefinition(this)
			{
				ParameterDescription = description,
				Name = description.Name,
				HasBounds = description.HasBounds,
				HasDefault = description.HasDefault,
				UnitFamily = description.UnitFamily,
				IsMandatory = description.IsMandatory,
				TypeName = description.BaseType,
				Unit = description.Unit
			};
			Func<object, object> conversionFunction = internalObject => internalObject;
			if (description.ValueType == typeof(MachineObjectReference))
			{
				// A null reference stays null, so a missing default or bound converts without
				// error.
				conversionFunction = reference => reference == null ? null : ((MachineObjectReference)reference).Address;
				definition.ValueType = typeof(IModule);
			}
			else if (description.ValueType == typeof(double))
			{
				conversionFunction = doubleValue => description.HasUnit ? new Quantity(description.Unit.ConvertFromSI((double)doubleValue), description.Unit) : doubleValue;
				definition.ValueType = typeof(double);
			}
			else
			{
				definition.ValueType = description.ValueType;
			}
			definition.DefaultValue = conversionFunction(description.DefaultValue);
			definition.MaxValue = conversionFunction(description.MaxValue);
			definition.MinValue = conversionFunction(description.MinValue);
			// An empty list leaves IsOptionsEnumeration false for parameters without enumeration
			// values.
			List<IParameterOption> parameterOptions = new List<IParameterOption>();
			if (description.EnumValues != null)
			{
				for (int i = 0; i < description.EnumValues.Count; i++)
				{
					parameterOptions.Add(new ParameterOption(description.EnumValues.GetEnumOptionName(i), conversionFunction(description.EnumValues.GetEnumValue(i))));
				}
			}
			definition.ParameterOptions = parameterOptions;
			return definition;
		}

		/// <summary>
		/// Uses an empty resource table and no document, so the definition has no method groups.
		/// </summary>
		internal static MethodDefinition From(ISampleDescriptionBuilder builder, bool builtIn)
		{
			return CreateDefinitionInternal(builder, builtIn, new Dictionary<string, string>(), null);
		}

		/// <summary>
		/// The definition of a method given as its script definition document (cycle source), with
		/// the document's text resources.
		/// </summary>
		internal static MethodDefinition From(string cycleDefinitionSource, bool builtIn)
		{
			var import = Telbezo.Palplus.Scripting.ScriptDefinition.SampleDescriptionBuilder.From(cycleDefinitionSource, true);
			// A null resource table from the import is replaced by an empty one, so ResolveText
			// always has a dictionary to search.
			return CreateDefinitionInternal(import.JobBuilder, builtIn, import.Resources ?? new Dictionary<string, string>(), import.Document);
		}
		private static MethodDefinition CreateDefinitionInternal(ISampleDescriptionBuilder builder, bool builtIn, IDictionary<string, string> resources, XDocument document)
		{
			bool usesInputTarget = builder.SampleDefinition.HasParameter(SampleParameterSampleTray) && builder.SampleDefinition.HasParameter(SampleParameterSampleIndex);
			return new MethodDefinition(builder, resources, document)
			{
				BuiltIn = builtIn,
				UsesSampleTarget = usesInputTarget
			};
		}
		public ISampleDescriptionBuilder CreateBuilder()
		{
			return builderPrototype;
		}

		public bool UsesSampleTarget { get; private set; }

		public bool BuiltIn { get; set; }

		public string Description { get; private set; }

		public string ScriptVersion { get; private set; }

		public string PlainTextHash { get; private set; }


		public ParameterCollection Metadata
		{
			get { return metadata; }
		}

		public string EntryPoint { get; private set; }

		public string ReturnType { get; private set; }

		public bool HasReturnValue
		{
			get { return !string.IsNullOrEmpty(ReturnType); }
		}

		public IParameterDefinition GetSampleParameter(string name)
		{
			if (name == null)
				throw new ArgumentNullException("name");
			// Matches names exactly and returns the first match or null. The Add methods append
			// without checking names, so an earlier entry shadows any later duplicate.
			return sampleParameters.FirstOrDefault(candidate => candidate.Name == name);
		}

		public IParameterDefinition GetMethodParameter(string name)
		{
			if (name == null)
				throw new ArgumentNullException("name");
			return methodParameters.FirstOrDefault(candidate => candidate.Name == name);
		}

		public IMethodCategoryGroup GetMethodGroup(string name)
		{
			if (name == null)
				throw new ArgumentNullException("name");
			return methodGroups.FirstOrDefault(candidate => candidate.GroupName == name);
		}

		/// <summary>
		/// Every entry in methodParameters is a ParameterDefinition, since only
		/// ToParameterDefinition and AddMethodParameter add to it, so the typed foreach cannot fail
		/// on a cast. Each default comes from DefaultValueObject, not from the symbol-converted
		/// DefaultValue.
		/// </summary>
		public ParameterCollection GetDefaultConfiguration()
		{
			ParameterCollection collection = new ParameterCollection();
			foreach (ParameterDefinition definition in methodParameters)
			{
				collection.SetPalPlusValueObjectInternal(definition.Name, definition.ValueType == typeof(MachineObjectReference) ? null : definition.DefaultValueObject);
			}
			return collection;
		}

		public void AddMethodParameter(ParameterDefinition parameterDefinition)
		{
			if (parameterDefinition == null)
				throw new ArgumentNullException("parameterDefinition");
			methodParameters.Add(parameterDefinition);
		}

		public void AddSampleParameter(ParameterDefinition parameterDefinition)
		{
			if (parameterDefinition == null)
				throw new ArgumentNullException("parameterDefinition");
			sampleParameters.Add(parameterDefinition);
		}
		public string CycleScript { get; private set; }

		public string CycleName { get; private set; }

		public IEnumerable<IParameterDefinition> MethodParameters
		{
			get
			{
				return methodParameters;
			}
		}

		public IEnumerable<IParameterDefinition> SampleParameters
		{
			get
			{
				return sampleParameters;
			}
		}
		/// <summary>
		/// Gives internal callers the live list, so changes made through it show up in
		/// MethodParameterCategoryGroups.
		/// </summary>
		internal IList<MethodGroup> MethodGroups
		{
			get { return methodGroups; }
		}

		public IEnumerable<IMethodCategoryGroup> MethodParameterCategoryGroups
		{
			get { return methodGroups.Cast<IMethodCategoryGroup>(); }
		}

		/// <summary>
		/// First searches this method's resources using the cycle name with its spaces removed,
		/// then falls back to the lookup by the full name. For a cycle named "Liquid Injection" the
		/// two keys are "LiquidInjection" and "Liquid Injection".
		/// </summary>
		public string ResolveText(string element, string attribute)
		{
			return TextResources.ResolveText(resources, CycleName.Replace(" ", ""), element, attribute) ?? TextResources.ResolveText(CycleName, element, attribute);
		}
	}
}
