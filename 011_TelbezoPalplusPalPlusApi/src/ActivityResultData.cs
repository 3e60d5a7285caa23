using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Exceptions;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// Data structure returned by an methode activity.
    /// </summary>
    [XmlRoot("ActivityResult", Namespace = XmlSerialization.PalPlusApiNamespace)]
    [XmlSchemaProvider("GenerateSchema")]
    public class ActivityResultData : IActivityResultData, IParameterContainer, IXmlSerializable, IPartialSerialized
    {
        /// <summary>
        /// Null only on an instance built by the default constructor for XML reading;
        /// CompleteDeserialization sets it once, and ActivityName, ToString of the description and
        /// the parameter accessors need it set.
        /// </summary>
        private IActivityDescriptionData activityDescriptionData;
        private readonly Dictionary<string, IParameter> parameters = new Dictionary<string, IParameter>();
        private PalActivityRuntimeError runtimeError;
        /// <summary>
        /// Holds the activityName attribute read by ReadXml; ActivityName still reads from the
        /// description, so this value is not used for the name.
        /// </summary>
        private string deserializedName;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ActivityResultData()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityResultData"/> class.
        /// </summary>
        /// <param name="activityDescription">The activity description data.</param>
        /// <param name="runtimeError">The runtime error.</param>
        public ActivityResultData(IActivityDescriptionData activityDescription, PalActivityRuntimeError runtimeError)
            : this(activityDescription, runtimeError, null)
        {
            // Repeats the check of the chained constructor, which has already run and assigned the
            // same fields; removing these lines changes nothing.
            if (activityDescription == null)
                throw new ArgumentNullException("activityDescription");

            this.activityDescriptionData = activityDescription;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityResultData"/> class.
        /// </summary>
        /// <param name="activityDescription">The activity description data.</param>
        /// <param name="runtimeError">The runtime error.</param>
        /// <param name="parameters">The parameters.</param>
        public ActivityResultData(IActivityDescriptionData activityDescription, PalActivityRuntimeError runtimeError, IEnumerable<IParameter> parameters)
        {
            // Checked first because SetValue below passes the description to
            // ParameterContainerUtility, which resolves each parameter against it.
            if (activityDescription == null)
                throw new ArgumentNullException("activityDescription");

            this.activityDescriptionData = activityDescription;
            this.runtimeError = runtimeError;

            // Add the specified parameters
            if (parameters != null)
            {
                // Each parameter goes through SetValue by name and value, so the container builds
                // its own entry rather than keeping the caller's IParameter instance.
                foreach (IParameter parameter in parameters)
                {
                    this.SetValue(parameter.Name, parameter.Value);
                }
            }
        }

        #region IParameterContainer Members

        /// <summary>
        /// Explicit implementation so the container name seen through IParameterContainer is the
        /// activity name.
        /// </summary>
        string IParameterContainer.Name
        {
            get { return ActivityName; }
        }

        /// <summary>
        /// Gets the name of the activity.
        /// </summary>
        /// <value>The name of the activity.</value>
        public string ActivityName
        {
            get { return this.ActivityDescription.ActivityName; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has failed.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has failed; otherwise, <c>false</c>.
        /// </value>
        public bool HasFailed { get { return (this.runtimeError != null); } }

        /// <summary>
        /// Gets or sets the runtime error.
        /// </summary>
        /// <value>The runtime error.</value>
        public PalActivityRuntimeError RuntimeError
        {
            get { return this.runtimeError; }
            // The error is write-once: a result that already failed keeps its first error, and
            // setting null on a successful result is allowed and changes nothing.
            set 
            {
                // Throws even when the new value equals the current one.
                if (this.runtimeError != null)
                    throw new InvalidOperationException("Cannot override the runtime error of an Activity result.");

                this.runtimeError = value; 
            }
        }

        /// <summary>
        /// Gets the activity description.
        /// </summary>
        /// <value>The activity description.</value>
        public IActivityDescriptionData ActivityDescription
        {
            get { return this.activityDescriptionData; }
        }

        /// <summary>
        /// Gets the object that conatains the parameter descriptions, for example the task or activity description
        /// </summary>
        public IParameterDescriptionContainer DescriptionContainer
        {
            get { return this.activityDescriptionData; }
        }

        /// <summary>
        /// Gets the collection of parameters specified by this parameter container
        /// </summary>
        /// <value>The parameters.</value>
        public IEnumerable<IParameter> Parameters
        {
            get { return this.parameters.Values; }
        }

        /// <summary>
        /// Gets the parameter with the specified name. If the parameter is not found an exception is thrown.
        /// </summary>
        /// <param name="parameterName">Name of the parameter according to the xml description.</param>
        /// <returns>The Parameter</returns>
        public IParameter GetParameter(string parameterName)
        {
            return GetParameter(parameterName, true);
        }

        /// <summary>
        /// Gets the parameter with the specified name.
        /// </summary>
        /// <param name="parameterName">Name of the parameter according to xml description.</param>
        /// <param name="throwExceptionWhenNotFound">true to throw exception when not found.</param>
        /// <returns>The parameter to return. If not found it throws an exception when throwExceptionWhenNotFound is true. Otherwise it returns null.</returns>
        public IParameter GetParameter(string parameterName, bool throwExceptionWhenNotFound)
        {
            if(String.IsNullOrEmpty(parameterName))
                throw new ArgumentException("Invalid parameter name specified.");

            IParameter parameter;
            // TryGetValue leaves parameter null on a miss, and the null check below relies on
            // that.
            this.parameters.TryGetValue(parameterName, out parameter);

            // With throwExceptionWhenNotFound false, a missing name returns null instead of
            // throwing.
            if (throwExceptionWhenNotFound && parameter == null)
            {
                throw new PalInvalidResourceException(
                    String.Format("The specified parameter name '{0}' does not exist: ", parameterName));
            }

            return parameter;
        }

        /// <summary>
        /// Sets the parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        void IParameterContainer.SetParameter(IParameter parameter)
        {
            // Updating an existing entry keeps the stored instance and copies only the value, so
            // references held elsewhere see the change.
            if (parameter == null)
                throw new ArgumentNullException("parameter");

            IParameter currentParameter;
            this.parameters.TryGetValue(parameter.Name, out currentParameter);

            if (currentParameter != null)
            {
                // Parameter exists: Update value
                currentParameter.Value = parameter.Value;
            }
            else
            {
                // Parameter does not exist: Add parameter
                this.parameters.Put(parameter.Name, parameter);
            }
        }

        #endregion IParameterContainer Members

        /// <summary>
        /// Gets the specified parameter.
        /// </summary>
        /// <remarks>
        /// If the specified <paramref name="parameterName"/> does not exist or is not of the requested type an exception is thrown.
        /// </remarks>
        public Parameter<T> GetParameter<T>(string parameterName)
            where T : IComparable<T>, IEquatable<T>
        {
            if (String.IsNullOrEmpty(parameterName))
                throw new ArgumentException("Invalid parameter name specified.");

            IParameter paramter;
            this.parameters.TryGetValue(parameterName, out paramter);
            if (paramter == null)
            {
                throw new PalInvalidResourceException(
                    String.Format("The specified parameter name '{0}' does not exist: ", parameterName));
            }

            // A parameter stored with a different generic argument fails this cast and is reported
            // as a type mismatch, not as missing.
            var typedParameter = paramter as Parameter<T>;
            if (typedParameter == null)
            {
                throw new PalInvalidResourceException(
                    String.Format("The specified parameter '{0}' is not of the requested type.", parameterName));
            }

            return typedParameter;
        }

        /// <summary>
        /// Gets the value of the specified parameter.
        /// </summary>
        /// <param name="parameterName">The name of the parameter to receive. It must exist and must be of the specified type.</param>
        /// <param name="value">The value of the parameter on success or the ParameterValue field in case the parameter is not defined.</param>
        public bool TryGetValue<T>(string parameterName, out T value)
            where T : IComparable<T>, IEquatable<T>
        {
            // All value access goes through ParameterContainerUtility with the description, so the
            // description's parameter definitions govern lookups and conversions.
            return ParameterContainerUtility.TryGetValue(activityDescriptionData, parameters, parameterName, out value);
        }
        
        /// <summary>
        /// Gets the value of the specified parameter.
        /// </summary>
        /// <param name="parameterName">The name of the parameter to receive. It must exist and must be of the specified type.</param>
        public T GetValue<T>(string parameterName)
            where T : IComparable<T>, IEquatable<T>
        {
            return ParameterContainerUtility.GetValue<T>(activityDescriptionData, parameters, parameterName);
        }

        /// <summary>
        /// Gets the value of the specified parameter.
        /// </summary>
        /// <param name="parameterName">The name of the parameter to receive. It must exist.</param>
        public object GetValue(string parameterName)
        {
            return ParameterContainerUtility.GetValue(activityDescriptionData, parameters, parameterName);
        }

        public bool TryGetValue(string parameterName, out object value)
        {
            return ParameterContainerUtility.TryGetValue(activityDescriptionData, parameters, parameterName, out value);
        }

        /// <summary>
        /// Gets the quantity of the specified parameter, which must be defined as unit.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <returns>the Quantity value (value plus valid unit) of the specified parameter.</returns>
        public Telbezo.Palplus.Base.Units.Quantity GetQuantity(string parameterName)
        {
            return ParameterContainerUtility.GetQuantity(activityDescriptionData, parameters, parameterName);
        }

        public bool TryGetQuantity(string parameterName, out Telbezo.Palplus.Base.Units.Quantity quantity)
        {
            return ParameterContainerUtility.TryGetQuantity(activityDescriptionData, parameters, parameterName, out quantity);
        }

        /// <summary>
        /// Set a new value for the provided parameter name.
        /// </summary>
        /// <remarks>
        /// The value is simply added to the existing name/value pairs if not currently existing.
        /// If the name already exists the current value is replaced by the new one.
        /// If the provided Parameter with the given name exists the value type must be equal to the existing one.
        /// Otherwise an exception is raised.
        /// </remarks>
        public void SetValue(string parameterName, object value)
        {
            // The dictionary is passed by reference and is changed in place by the utility.
            ParameterContainerUtility.SetValue( activityDescriptionData, parameters, parameterName, value);
        }

        public void SetQuantity(string parameterName, Telbezo.Palplus.Base.Units.Quantity value)
        {
            ParameterContainerUtility.SetQuantity(activityDescriptionData, parameters, parameterName, value);
        }

        public void SetValue<T>(string parameterName, T value) where T : IComparable<T>, IEquatable<T>
        {
            ParameterContainerUtility.SetValue(activityDescriptionData, parameters, parameterName, value);
        }

        /// <summary>
        /// Converts this object into its string represantation.
        /// </summary>
        public override string ToString()
        {
            // Dictionary enumeration order is not guaranteed, so the order of entries in this text
            // should not be relied on.
            StringBuilder sb = new StringBuilder();
            int index = 0;
            foreach (KeyValuePair<string, IParameter> kvp in parameters)
            {
                if (index != 0)
                {
                    sb.Append(", ");
                }
                string parameterName = kvp.Key;
                // Only the first character is lowered, for example "SampleVolume = 5" becomes
                // "sampleVolume = 5"; an empty key would throw here.
                if (char.IsUpper(parameterName[0]))
                {
                    parameterName = char.ToLower(parameterName[0]) + parameterName.Substring(1, parameterName.Length - 1);
                }
                sb.Append(parameterName);
                sb.Append(" = ");
                sb.Append(kvp.Value.Value);
                index++;
            }
            return sb.ToString();
        }


        #region IXmlSerializable Members

        /// <summary>
        /// Reads the format written by WriteXml: an activityName attribute, an optional
        /// RuntimeError with Args, then Parameters; the reader ends past the closing ActivityResult
        /// tag.
        /// </summary>
        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            if (reader == null)
                throw new ArgumentNullException("reader");

            // Read attributes
            if (!reader.MoveToAttribute("activityName"))
                throw new XmlException("missing name attribute");

            // Get attributes data
            this.deserializedName = reader.ReadContentAsString();

            // Read children elements
            if (!reader.IsEmptyElement)
            {
                // Returns from the attribute to the element node and steps onto its first child.
                reader.MoveToElement();
                reader.Read();
                // Runtime error
                if (reader.IsStartElement("RuntimeError"))
                {
                    string message = null;
                    string key = null;
                    // Used when the reason attribute is absent; an unknown reason name makes
                    // Enum.Parse throw ArgumentException.
                    PalError errorCode = PalError.DefaultActivityRuntimeFailure;
                    object[] messageArgs = null;
                    if (reader.MoveToAttribute("message"))
                        message = reader.ReadContentAsString();
                    if (reader.MoveToAttribute("key"))
                        key = reader.ReadContentAsString();
                    if (reader.MoveToAttribute("reason"))
                        errorCode = (PalError)Enum.Parse(typeof(PalError), reader.ReadContentAsString());
                    // Back to the element so IsEmptyElement applies to RuntimeError itself and not
                    // to the last attribute.
                    reader.MoveToElement();
                    // Read args
                    List<object> messageArgumentsToSerialize = new List<object>();
                    if (!reader.IsEmptyElement)
                    {
                        // WriteXml always writes Args inside RuntimeError, so a non-empty
                        // RuntimeError is expected to contain it.
                        reader.ReadToDescendant("Args");
                        if (!reader.IsEmptyElement)
                        {
                            // skip <Args> element.
                            reader.Read();

                            // read until </Args>
                            while (reader.NodeType != XmlNodeType.EndElement)
                            {
                                // Each call is expected to consume one value element and advance;
                                // the loop stops at the closing Args tag.
                                messageArgumentsToSerialize.Add(ParameterValueXmlSerializer.ReadXml(reader));
                            }
                        }
                        reader.Read(); // skip </Args>
                    }


                    reader.Read(); // skip </RuntimeError>

                    // No inner exception is restored; WriteXml folded its message into the message
                    // attribute.
                    this.runtimeError = new PalActivityRuntimeError(message, errorCode, null, key, messageArgumentsToSerialize.ToArray());
                }
                // Activity parameters
                if (reader.IsStartElement("Parameters"))
                {
                    // An empty Parameters element has no end tag, so only the single Read below is
                    // needed to step past it.
                    if (!reader.IsEmptyElement)
                    {
                        var parameterSerializer = new ParameterXmlSerializerApi();

                        // skip <Parameters> tag.
                        reader.Read();

                        // read until </Parameters>
                        while (reader.NodeType != XmlNodeType.EndElement)
                        {
                            IParameter parameter = parameterSerializer.ReadXml(reader);
                            // Add, unlike the setters, throws on a duplicate parameter name in the
                            // XML.
                            this.parameters.Add(parameter.Name, parameter);
                        }
                    }
                    reader.Read(); // skip </Parameters>
                }
            }
            reader.Read(); // skip </ActivityResult>
        }

        /// <summary>
        /// Parameters is always written, even when empty, and RuntimeError always contains Args,
        /// which matches what ReadXml expects.
        /// </summary>
        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException("writer");

            // Write attributes
            writer.WriteStartAttribute("activityName");
            writer.WriteValue(this.ActivityName);
            writer.WriteEndAttribute();

            // Write runtime error
            if (this.runtimeError != null)
            {
                writer.WriteStartElement("RuntimeError");
                writer.WriteAttributeString("reason", this.runtimeError.Reason.ToString());
                if (this.runtimeError.Message != null)
                {
                    // The inner exception message is appended with a space, so after a round trip
                    // the message holds both texts.
                    StringBuilder sb = new StringBuilder(this.runtimeError.Message);
                    if (this.runtimeError.InnerException != null)
                    {
                        sb.Append(" ");
                        sb.Append(this.runtimeError.InnerException.Message);
                    }
                    writer.WriteAttributeString("message", sb.ToString());
                }
                if (this.runtimeError.LocalizationKey != null)
                    writer.WriteAttributeString("key", this.runtimeError.LocalizationKey);
                writer.WriteStartElement("Args");
                // Every argument must be non-null because each value is written with its runtime
                // type.
                foreach(var item in this.runtimeError.LocalizationArguments)
                {
                    if (item == null)
                        throw new XmlException("The null value is not allowed as a localization argument.");
                    ParameterValueXmlSerializer.WriteXml(writer, item.GetType(), item);
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            // Write activity parameters
            writer.WriteStartElement("Parameters");
            var parameterSerializer = new ParameterXmlSerializerApi();
            foreach (IParameter parameter in this.parameters.Values)
            {
                parameterSerializer.WriteXml(writer, parameter);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Fills the XmlSchemaSet with schema info to validate against.
        /// Returns the well known type of the activity schema xml.
        /// </summary>
        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            schemaSet.Add(XmlSerialization.PalPlusApiSchema);

            // The base schema is added only once, so several serializable types can share one
            // schema set without a duplicate.
            if (schemaSet.Schemas(XmlSerialization.PalPlusApiBaseNamespace).Count == 0)
            {
                schemaSet.Add(XmlSerialization.PalPlusApiBaseSchema);
            }

            return new XmlQualifiedName("ActivityResultType", XmlSerialization.PalPlusApiNamespace);
        }

        #endregion IXmlSerializable Members

        #region IPartialSerialized Members

        /// <summary>
        /// Finishes a deserialized instance: it attaches the description and links each parameter
        /// to its description; it is allowed only while the description is still null.
        /// </summary>
        void IPartialSerialized.CompleteDeserialization(params object[] initializingObjects)
        {
            if (this.activityDescriptionData != null)
                throw new InvalidOperationException("This operation can only be called once and after deserialization.");

            if (initializingObjects == null)
                throw new ArgumentNullException("initializingObjects");

            if (initializingObjects.Length < 1)
                throw new ArgumentException("ActivityDescriptionData object not specified");

            // Only the concrete ActivityDescriptionData is accepted, not any
            // IActivityDescriptionData.
            var activityDescription = initializingObjects[0] as ActivityDescriptionData;
            if (activityDescription == null)
                throw new ArgumentException("Invalid ActivityDescriptionData object specified");

            // Assigned before the loop because the parameter descriptions are looked up through
            // this field.
            this.activityDescriptionData = activityDescription;

            // Complete the deserialization of the parameters
            foreach (IParameter parameter in this.Parameters)
            {
                // Parameters that already have a description are left as they are.
                if (parameter.ParameterDescription == null)
                {
                    IParameterDescription pd = this.activityDescriptionData.GetParameterDescription(parameter.Name);
                    if (pd == null)
                        throw new PalResourceNotAvailableException("The specified ActivityDescription does not contain a ParameterDescription for parameter: " + parameter.Name);

                    ((IPartialSerialized)parameter).CompleteDeserialization(pd);
                }
            }
        }
        #endregion

#region IXmlSerializable Members

XmlSchema IXmlSerializable.GetSchema()
{
 return null;
}

#endregion
    }
}
