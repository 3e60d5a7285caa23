/*
 * Reads a method-definition XML text into a sample description builder and a string table chosen
 * by the UI culture, and returns both with the parsed XDocument in a ScriptDefinitionImportResult.
 * Load wraps the text in a reader and converts XML, format and I/O errors into
 * InvalidOperationException. Read finds the single Cycle element and checks its version and name,
 * then fills the builder's method, right-hand method, sample and script definitions from its
 * attributes and child elements. ToParameterDescription turns each parameter element into a typed
 * description through a ScriptParameterFactory, and LoadResources copies the Text entries of one
 * ResourceSet into the dictionary. The builder and the dictionary are created anew in each Load
 * call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.SchedulerInterface.Sample;
using Telbezo.Palplus.SchedulerInterface.Script;

using NLog;


namespace Telbezo.Palplus.Scripting.ScriptDefinition
{
    /// <summary>
    /// This class provides methods to load a Sample Description with ScriptDefinitions.
    /// Usage:
    ///     - Use Load to load a Sample Description
    /// </summary>
    /// <example>
    /// Example for Load the Sample Description:
    /// <code>
    /// const bool includesResources = true
    /// ScriptDefinitionImportResult sampleDefinition = ScriptDefinitionImporter.Load(sampleDefinitionDocument, includesResources);
    /// </code>
    /// </example>
    class ScriptDefinitionImporter
    {
        /// <summary>
        /// The namespace of the Sample Description.
        /// </summary>
        private const string Namespace = "http://telbezo.ch/pal3/integration/v1/";

        /// <summary>
        /// The logger instance that shall be used for this class.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetLogger("Telbezo.Palplus.SampleLibrary.Implementation.ScriptDefinitionImporter");

        /// <summary>
        /// The schema version that is understood by this app.
        /// </summary>
        private static readonly Version SchemaVersion = new Version(1, 0, 0);

        /// <summary>
        /// Loads the specified sample definition document.
        /// </summary>
        /// <param name="definitionDocument">The sample definition document.</param>
        /// <param name="includeResources">if set to <c>true</c> [include resources].</param>
        /// <exception cref="System.InvalidOperationException"></exception>
        [Obsolete("Attribute 'includeResources' was never used")]
        public static ScriptDefinitionImportResult Load(string definitionDocument, bool includeResources)
        {
            // The flag is ignored, so resources are read whenever the document has a Resources
            // element, the same as in the one-argument overload.
            return Load(definitionDocument);
        }

        /// <summary>
        /// Loads the specified sample definition document.
        /// </summary>
        /// <param name="definitionDocument">The sample description document.</param>
        /// <exception cref="System.InvalidOperationException"></exception>
        public static ScriptDefinitionImportResult Load(string definitionDocument)
        {
            // Only XmlException, FormatException and IOException are rewrapped; any other
            // exception from Read passes through as thrown, such as an InvalidOperationException
            // from SingleOrDefault or an exception from a cast on a missing attribute.
            try
            {
                using (TextReader textReader = new StringReader(definitionDocument))
                {
                    // Read fills this builder and the dictionary in place; both are new for every
                    // call, so results of separate loads never mix.
                    var builder = new SampleDescriptionBuilder();
                    Dictionary<string, string> resources = new Dictionary<string, string>();
                    // Read returns the whole parsed tree. It is also attached to the concrete
                    // ScriptDefinition, so the builder's script definition carries the source XML
                    // it came from.
                    XDocument document = Read(builder, resources, textReader);
                    ((ScriptDefinition)builder.ScriptDefinition).Document = document;
                    // The result holds the same builder, dictionary and document instances that
                    // Read worked on, not copies.
                    return new ScriptDefinitionImportResult { JobBuilder = builder, Resources = resources, Document = document };
                }
            }
            catch (XmlException exception)
            {
                // Malformed XML from XDocument.Load and every validation failure that Read or
                // ToParameterDescription throws as XmlException end up here, with the message kept
                // and the original exception as inner exception.
                throw new InvalidOperationException(exception.Message, exception);
            }
            catch (FormatException exception)
            {
                // FormatException comes, for example, from an attribute cast such as (bool) on
                // "yes" or (int) on "1.5", or from Convert.FromBase64String on text that is not
                // valid Base64.
                throw new InvalidOperationException(exception.Message, exception);
            }
            catch (IOException exception)
            {
                // Reading from a StringReader is converted the same way should it raise an I/O
                // error.
                throw new InvalidOperationException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Validates the Cycle element and copies its header attributes, return value, parameters,
        /// metadata flags, description, script source and resources into the builder, in that
        /// order, then returns the parsed document.
        /// </summary>
        private static XDocument Read(ISampleDescriptionBuilder builder, IDictionary<string, string> resources, TextReader textReader)
        {
            XDocument document = XDocument.Load(textReader);

            // Descendants searches the whole tree, so Cycle need not be the document root.
            // SingleOrDefault returns null when there is none and throws InvalidOperationException
            // when there are two or more.
            XElement sampleRoot = document.Descendants(XName.Get("Cycle", Namespace)).Select(cycle => cycle).SingleOrDefault();

            if (sampleRoot == null)
            {
                throw new XmlException("Invalid method definition.");
            }

            // Only versions older than SchemaVersion are rejected; newer ones pass. Version treats
            // unset components as -1, so "1.0" (build -1) compares below 1.0.0 and is rejected,
            // while "1.0.0" and "2.1" are accepted.
            if (new Version((string)sampleRoot.Attribute("version")) < SchemaVersion)
            {
                throw new XmlException("Unsupported method definition.");
            }

            if (sampleRoot.Attribute("name") != null)
            {
                // The name is mandatory and is written to both method definitions and to the
                // script's display name, so all three always agree after a load.
                builder.MethodDefinition.MethodName = (string)sampleRoot.Attribute("name");
                builder.MethodDefinitionRight.MethodName = (string)sampleRoot.Attribute("name");
                builder.ScriptDefinition.DisplayName = (string)sampleRoot.Attribute("name");
            }
            else
            {
                throw new XmlException("Attribute 'name' is missing");
            }

            // scriptVersion and PlainTextHash are optional; when they are absent the builder keeps
            // whatever values it already had.
            if (sampleRoot.Attribute("scriptVersion") != null)
            {
                builder.ScriptDefinition.ScriptVersion = (string)sampleRoot.Attribute("scriptVersion");
            }

            if (sampleRoot.Attribute("PlainTextHash") != null)
            {
                builder.ScriptDefinition.PlainTextHash = (string)sampleRoot.Attribute("PlainTextHash");
            }

            // Only the first child element inside ReturnValue is used. It goes through the same
            // conversion as parameters, so an unknown element name there also fails the load.
            XElement returnValue = sampleRoot.Elements(XName.Get("ReturnValue", Namespace)).Elements().FirstOrDefault();
            if (returnValue != null)
            {
                builder.ScriptDefinition.ReturnValue = ToParameterDescription(returnValue);
            }

            // Descendants finds SampleParameters elements at any depth, and every child element of
            // each match is converted. An element type that ToParameterDescription does not know
            // aborts the whole load.
            IScriptParameterDescription[] sampleParameterDescription = 
                    sampleRoot.Descendants(XName.Get("SampleParameters", Namespace)).Elements().Select(
                        parameterElement => ToParameterDescription(parameterElement)).ToArray();

            IScriptParameterDescription[] methodParameterDescription =
                    sampleRoot.Descendants(XName.Get("MethodParameters", Namespace)).Elements().Select(
                        parameterElement => ToParameterDescription(parameterElement)).ToArray();

            // Union yields method parameters first, then sample parameters, and drops any that the
            // default equality comparer finds equal. It is evaluated lazily, over the arrays that
            // are already built.
            builder.ScriptDefinition.ParameterDescriptions = methodParameterDescription.Union(sampleParameterDescription);

            // Method parameters go to both MethodDefinition and MethodDefinitionRight, so the two
            // carry identical parameter sets. Sample parameters go only to SampleDefinition.
            foreach (var parameter in methodParameterDescription)
            {
                builder.MethodDefinition.PropagateParameterDefinition(parameter);
                builder.MethodDefinitionRight.PropagateParameterDefinition(parameter);
            }

            foreach (var parameter in sampleParameterDescription)
            {
                builder.SampleDefinition.PropagateParameterDefinition(parameter);
            }

            // Load meta data.
            foreach (XElement metaData in sampleRoot.Descendants(XName.Get("Metadata", Namespace)).Elements())
            {
                // Each Metadata child is matched by its name attribute, and unknown names are
                // skipped. Flags are only ever OR-ed in, so a value of false leaves a flag as it
                // was, and a repeated entry has no further effect.
                switch ((string)metaData.Attribute(XName.Get("name")))
                {
                    case "WaitForChromatographBeforeStart":
                        // The value attribute is parsed as an XML boolean: "true" or "1" sets the
                        // flag, "false" or "0" does nothing, and text such as "yes" throws
                        // FormatException.
                        if ((bool)metaData.Attribute(XName.Get("value")))
                        {
                            builder.ScriptDefinition.ProcessingInstruction |= JobProcessingInstruction.HasToWaitForChromatographBeforeStart;
                        }
                        break;
                    case "WaitForCdsBeforeStart":
                        if ((bool)metaData.Attribute(XName.Get("value")))
                        {
                            builder.ScriptDefinition.ProcessingInstruction |= JobProcessingInstruction.HasToWaitForCdsBeforeStart;
                        }
                        break;
                    case "Overlappable":
                        if ((bool)metaData.Attribute(XName.Get("value")))
                        {
                            builder.ScriptDefinition.ProcessingInstruction |= JobProcessingInstruction.Overlappable;
                        }
                        break;
                    case "UsingBothHeads":
                        if ((bool)metaData.Attribute(XName.Get("value")))
                        {
                            builder.ScriptDefinition.ProcessingInstruction |= JobProcessingInstruction.UsingBothHeads;
                        }
                        break;
                }
            }

            // Builds the description of the method.
            builder.ScriptDefinition.Description = (string)sampleRoot.Elements(XName.Get("Description", Namespace)).SingleOrDefault();

            // Build the plain text script in case a plain text editor is used.
            XElement plainScript = sampleRoot.Elements(XName.Get("Script", Namespace)).SingleOrDefault();
            // If both Script and EncryptedScript are present, the encrypted source assigned below
            // replaces this one because it is set later. entryPoint is read from the Cycle
            // element, not from Script, and is null when absent.
            if (plainScript != null)
            {
                builder.ScriptDefinition.ScriptSource = new PlainTextScriptSource((string)plainScript, (string)sampleRoot.Attribute("entryPoint"));
            }

            // Build the encrypted script, digital signature and its metadata in case a script  editor is used.
            XElement encryptedScript = sampleRoot.Elements(XName.Get("EncryptedScript", Namespace)).SingleOrDefault();
            if (encryptedScript != null)
            {
                // The element text is the Base64 ciphertext, and the signatures, hash and session
                // key come from Base64 attributes. The key identifiers are parsed as unsigned and
                // signed integers. Invalid Base64 raises FormatException, which Load rewraps.
                builder.ScriptDefinition.ScriptSource = new EncryptedScriptSource(
                    (uint)encryptedScript.Attribute("keyId"),
                    (int)encryptedScript.Attribute("encryptionKeyType"),
                    (uint)encryptedScript.Attribute("encryptionKeyVersion"),
                    (uint)encryptedScript.Attribute("signatureKeyVersion"),
                    Convert.FromBase64String((string)encryptedScript),
                    Convert.FromBase64String((string)encryptedScript.Attribute("dataSignature")),
                    Convert.FromBase64String((string)encryptedScript.Attribute("encryptedHash")),
                    Convert.FromBase64String((string)encryptedScript.Attribute("encryptedHashSignature")),
                    Convert.FromBase64String((string)encryptedScript.Attribute("encryptedSessionKey")),
                    Convert.FromBase64String((string)encryptedScript.Attribute("sessionKeySignature")),
                    (string)sampleRoot.Attribute("entryPoint"));
            }

            // Load resources.
            XElement resourcesRootNode = sampleRoot.Element(XName.Get("Resources", Namespace));
            // Only the first Resources element is read. Without one the dictionary stays empty.
            if (resources != null && resourcesRootNode != null)
            {
                LoadResources(resources, resourcesRootNode);
            }

            // The returned value is the whole document, not only the Cycle element.
            return document;
        }

        /// <summary>
        /// Loads the resources.
        /// </summary>
        /// <param name="resources">The resources.</param>
        /// <param name="resourcesRoot">The resources root.</param>
        private static void LoadResources(IDictionary<string, string> resources, XElement resourcesRoot)
        {
            // selects 'ResourceSet' xml element with the given culture name or returns null if none found
            Func<string, XElement> resourceSetSelector = name =>
                resourcesRoot.Elements(XName.Get("ResourceSet", Namespace))
                             .FirstOrDefault(element => (string)element.Attribute("culture") == name);

            // first try the current culture
            // otherwise try the parent culture name
            // otherwise try the invariant culture
            var currentCulture = CultureInfo.CurrentUICulture;

            // Fallback example: with UI culture de-CH the lookup tries "de-CH", then "de", then
            // the invariant culture. For a neutral culture such as "de", the parent is already
            // invariant, so the last two lookups are the same. Only one ResourceSet is used, and
            // keys missing from it are not filled in from the fallback sets.
            XElement resourceSet = resourceSetSelector(CultureInfo.CurrentUICulture.Name)
                                   ?? resourceSetSelector(currentCulture.Parent.Name)
                                   ?? resourceSetSelector(CultureInfo.InvariantCulture.Name);
            // With no matching set the dictionary stays empty and no error is raised.
            if (resourceSet != null)
            {
                // Only Text children of the chosen set are read. Entries without a key attribute
                // are skipped.
                foreach (XElement element in resourceSet.Elements(XName.Get("Text", Namespace)))
                {
                    string key = (string)element.Attribute("key");
                    string value = (string)element;
                    {
                        if (key != null && value != null)
                        {
                            // Add throws ArgumentException if a key repeats within the set, and
                            // Load does not convert that exception.
                            resources.Add(key, value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one typed parameter description. The element's local name selects the value type;
        /// the element's own namespace is not checked. The type-specific initializer reads the
        /// default and the bounds, setCommonLogic then applies the shared attributes, and optional
        /// Enumeration options are set before Create is called.
        /// </summary>
        private static IScriptParameterDescription ToParameterDescription(XElement element)
        {
            // Common attributes for all ScriptParameterDefinition, process them first
            Action<IScriptParameterFactory> setCommonLogic = parameterFactory =>
                {
                    // Name is set unconditionally, so a missing name attribute leaves it null.
                    parameterFactory.Name = (string)element.Attribute("name");
                    // HasBoundaries ...
                    XAttribute hasBoundaries = element.Attribute("hasBounds");
                    // hasBounds, hasDefault, unitFamily and typeName are assigned only when their
                    // attribute exists; otherwise the factory keeps its own initial values.
                    if (hasBoundaries != null)
                    {
                        parameterFactory.HasBounds = (bool)hasBoundaries;
                    }
                    // HasDefault ...
                    XAttribute hasDefaultValue = element.Attribute("hasDefault");
                    if (hasDefaultValue != null)
                    {
                        parameterFactory.HasDefault = (bool)hasDefaultValue;
                    }
                    // ... UnitFamily ...
                    XAttribute unitFamily = element.Attribute("unitFamily");
                    if (unitFamily != null)
                    {
                        parameterFactory.UnitFamily = (string)unitFamily;
                    }
                    // ... UnitType ...
                    XAttribute unitType = element.Attribute("typeName");
                    if (unitType != null)
                    {
                        parameterFactory.BaseType = (string)unitType;
                    }
                    // ... ParameterFramework.ParameterAttributes ...
                    XAttribute mandatory = element.Attribute("mandatory");
                    // Mandatory is only ever added, never removed: mandatory="false" or a missing
                    // attribute leaves Attributes unchanged.
                    if (mandatory != null && (bool)mandatory)
                    {
                        parameterFactory.Attributes |= ParameterAttributes.Mandatory;
                    }
                    // ... and DisplayUnit
                    string displayUnit = (string)element.Attribute("displayUnit");
                    // A missing or empty displayUnit gives a null unit. Any other text is resolved
                    // through UnitPool.GetUnit.
                    parameterFactory.Unit = string.IsNullOrEmpty(displayUnit) ? null : UnitPool.GetUnit(displayUnit);
                };

            // Each case fills a ScriptParameterFactory of the matching value type. Enumeration
            // option values are read from a child element named after that type, and their labels
            // from the Option's name attribute.
            switch (element.Name.LocalName)
            {
                case "IntParameterDescription":
                    {
                        // For int, float, double and bool, the defaultValue, minValue and maxValue
                        // attributes are cast directly, so each must be present and parseable. For
                        // example, defaultValue="5" minValue="0" maxValue="10" gives a default of
                        // 5 with bounds 0 and 10.
                        var factory = new Visitors.ScriptParameterFactory<int>
                        {
                            // read default, half-open Bounds
                            DefaultValue = (int)element.Attribute("defaultValue"),
                            MinValue = (int)element.Attribute("minValue"),
                            MaxValue = (int)element.Attribute("maxValue"),
                        };
                        // treat common stuff first
                        setCommonLogic(factory);

                        // treat specific values that may be available
                        if (element.Element(XName.Get("Enumeration", Namespace)) != null)
                        {
                            // read enumeration
                            factory.Enumeration = Enumeration<int>.FromPairs(
                                    element.Elements(XName.Get("Enumeration", Namespace)).Elements(XName.Get("Option", Namespace)).Select(option => new KeyValuePair<int, string>(
                                            (int)option.Element(XName.Get("Int", Namespace)),
                                            (string)option.Attribute("name"))));
                        }

                        // Create runs only after the common attributes and the enumeration are
                        // set, so it sees the complete configuration.
                        return factory.Create();
                    }
                // Float values are parsed with XML number rules, so the decimal separator is a dot
                // whatever the current culture. Option values come from Float children.
                case "FloatParameterDescription":
                    {
                        var factory = new Visitors.ScriptParameterFactory<float>
                        {
                            // read default, half-open Bounds
                            DefaultValue = (float)element.Attribute("defaultValue"),
                            MinValue = (float)element.Attribute("minValue"),
                            MaxValue = (float)element.Attribute("maxValue"),
                        };

                        // treat common stuff first
                        setCommonLogic(factory);


                        // treat specific values that may be available
                        if (element.Element(XName.Get("Enumeration", Namespace)) != null)
                        {
                            // read enumeration
                            factory.Enumeration = Enumeration<float>.FromPairs(
                                    element.Elements(XName.Get("Enumeration", Namespace)).Elements(XName.Get("Option", Namespace)).Select(option => new KeyValuePair<float, string>(
                                            (float)option.Element(XName.Get("Float", Namespace)),
                                            (string)option.Attribute("name"))));
                        }

                        return factory.Create();
                    }
                // The same pattern as float, at double precision, with option values read from
                // Double children.
                case "DoubleParameterDescription":
                    {
                        var factory = new Visitors.ScriptParameterFactory<double>
                        {
                            // read default, half-open Bounds
                            DefaultValue = (double)element.Attribute("defaultValue"),
                            MinValue = (double)element.Attribute("minValue"),
                            MaxValue = (double)element.Attribute("maxValue"),
                        };

                        // treat common stuff first
                        setCommonLogic(factory);

                        // treat specific values that may be available
                        if (element.Element(XName.Get("Enumeration", Namespace)) != null)
                        {
                            // read enumeration
                            factory.Enumeration = Enumeration<double>.FromPairs(
                                    element.Elements(XName.Get("Enumeration", Namespace)).Elements(XName.Get("Option", Namespace)).Select(option => new KeyValuePair<double, string>(
                                            (double)option.Element(XName.Get("Double", Namespace)),
                                            (string)option.Attribute("name"))));
                        }

                        return factory.Create();
                    }
                // For booleans the bounds are read as booleans too, so minValue and maxValue must
                // still be given as true/false or 1/0.
                case "BooleanParameterDescription":
                    {
                        var factory = new Visitors.ScriptParameterFactory<bool>
                        {
                            // read default, half-open Bounds
                            DefaultValue = (bool)element.Attribute("defaultValue"),
                            MinValue = (bool)element.Attribute("minValue"),
                            MaxValue = (bool)element.Attribute("maxValue"),
                        };

                        // treat common stuff first
                        setCommonLogic(factory);

                        // treat specific values that may be available
                        if (element.Element(XName.Get("Enumeration", Namespace)) != null)
                        {
                            // read enumeration
                            factory.Enumeration = Enumeration<bool>.FromPairs(
                                    element.Elements(XName.Get("Enumeration", Namespace)).Elements(XName.Get("Option", Namespace)).Select(option => new KeyValuePair<bool, string>(
                                            (bool)option.Element(XName.Get("Boolean", Namespace)),
                                            (string)option.Attribute("name"))));
                        }

                        return factory.Create();
                    }
                // String casts yield null for missing attributes instead of throwing, so the
                // default and the bounds are optional here. An Option without a String child gets
                // a null value.
                case "StringParameterDescription":
                    {
                        var factory = new Visitors.ScriptParameterFactory<string>
                        {
                            // read default, half-open Bounds
                            DefaultValue = (string)element.Attribute("defaultValue"),
                            MinValue = (string)element.Attribute("minValue"),
                            MaxValue = (string)element.Attribute("maxValue"),
                        };

                        // treat common stuff first
                        setCommonLogic(factory);

                        // treat specific values that may be available
                        if (element.Element(XName.Get("Enumeration", Namespace)) != null)
                        {
                            // read enumeration
                            factory.Enumeration = Enumeration<string>.FromPairs(
                                    element.Elements(XName.Get("Enumeration", Namespace)).Elements(XName.Get("Option", Namespace)).Select(option => new KeyValuePair<string, string>(
                                            (string)option.Element(XName.Get("String", Namespace)),
                                            (string)option.Attribute("name"))));
                        }

                        return factory.Create();
                    }

                // References have no default or bounds. Each Option's Reference text is resolved
                // through ToUri, and MachineObjectReference.FromAddress builds the value from the
                // resulting address.
                case "ReferenceParameterDescription":
                {
                        var factory = new Visitors.ScriptParameterFactory<MachineObjectReference>();

                        // treat common stuff first
                        setCommonLogic(factory);

                        // treat specific values that may be available
                        if (element.Element(XName.Get("Enumeration", Namespace)) != null)
                        {
                            // read enumeration
                            factory.Enumeration = Enumeration<MachineObjectReference>.FromPairs(
                                    element.Elements(XName.Get("Enumeration", Namespace)).Elements(XName.Get("Option", Namespace)).Select(option => new KeyValuePair<MachineObjectReference, string>(
                                            MachineObjectReference.FromAddress(ToUri((string)option.Element(XName.Get("Reference", Namespace)))),
                                            (string)option.Attribute("name"))));
                        }

                        return factory.Create();
                } 
                // Any other element name throws XmlException, which Load turns into
                // InvalidOperationException, so one unsupported parameter fails the whole import.
                default:
                    // Error...
                    throw new System.Xml.XmlException("Unsupported parameter type: " + element.Name.LocalName);
            }

        }

        /// <summary>
        /// Converts a local uri string into an absolute one.
        /// </summary>
        private static Uri ToUri(string uriString)
        {
            if (string.IsNullOrEmpty(uriString))
            {
                return null;
            }

            // Enumeration uris must be local by definition!
            return new Uri(new Uri("pal://localhost"), uriString);
        }
    }

    /// <summary>
    /// Holds the outputs of one Load call: the filled builder, the resource strings chosen for the
    /// UI culture and the parsed document. The setters are internal, so only code in this assembly
    /// fills it.
    /// </summary>
    public class ScriptDefinitionImportResult
    {
        /// <summary>
        /// The builder's ScriptDefinition has its Document set to the same instance as Document
        /// below.
        /// </summary>
        public ISampleDescriptionBuilder JobBuilder { get; internal set; }

        /// <summary>
        /// Keys and texts of the chosen ResourceSet; the dictionary is empty when the document has
        /// no matching resources.
        /// </summary>
        public IDictionary<string, string> Resources { get; internal set; }

        public XDocument Document { get; internal set; }
    }
}
