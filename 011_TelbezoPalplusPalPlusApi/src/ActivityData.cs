using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// Provides information about an activity.
    /// </summary>
    [XmlRoot("Activity", Namespace = "http://telbezo.ch/pal3/api/v1/")]
    [XmlSchemaProvider("GenerateSchema")]
    public class ActivityData : IActivityData, IParameterContainer, IXmlSerializable, IPartialSerialized
    {
        #region Member variables
        private IActivityDescriptionData _activityDescriptionData = null;
        private string _deserializedName = null;
        private readonly List<IParameter> _parameters = new List<IParameter>();
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityData" /> class.
        /// </summary>
        /// <param name="activityDescriptionData">The ActivityDescription.</param>
        public ActivityData(IActivityDescriptionData activityDescriptionData)
        {
            // A null description is rejected because every lookup later dereferences it; only the
            // XML constructor may leave it null until completion.
            if (activityDescriptionData == null)
            {
                throw new ArgumentException("Invalid ActivityDescription specified.");
            }

            _activityDescriptionData = activityDescriptionData;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityData" /> class. Parameterless XmlSerialization ctor
        /// </summary>
        protected internal ActivityData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityData" /> class.
        /// </summary>
        /// <param name="other">The other instance used as a template to set up this instance.</param>
        public ActivityData(IActivityData other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            _activityDescriptionData = other.ActivityDescription;

            foreach (IParameter param in other.Parameters)
            {
                // Values are copied through SetValue, so each one is checked against the other
                // instance's description and gets a new parameter object.
                this.SetValue(param.Name, param.Value);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityData" /> class.
        /// </summary>
        /// <param name="activityDescriptionData">The ActivityDescription.</param>
        /// <param name="parameters">The parameters.</param>
        public ActivityData(IActivityDescriptionData activityDescriptionData, IEnumerable<IParameter> parameters)
        {
            if (activityDescriptionData == null)
            {
                throw new ArgumentException("Invalid ActivityDescription specified.");
            }

            _activityDescriptionData = activityDescriptionData;

            if (parameters != null)
            {
                // These parameters are stored as given, without name checks against the
                // description and without merging duplicates.
                _parameters.AddRange(parameters);
            }
        }

        string IParameterContainer.Name
        {
            get
            {
                return this.ActivityName;
            }
        }

        #region IActivityData Members

        /// <summary>
        /// Gets the name of the activity. This is just an alias for ActivityDescription.ActivityName.
        /// </summary>
        /// <value>The name of the activity.</value>
        public string ActivityName
        {
            get
            {
                // The description is null only between XML reading and CompleteDeserialization.
                if (_activityDescriptionData == null)
                {
                    return _deserializedName;
                }

                return _activityDescriptionData.ActivityName;
            }
        }

        /// <summary>
        /// Gets the activity description. The activity description object describes the names and types of the
        /// parameters the activity alows to be set.
        /// </summary>
        public IActivityDescriptionData ActivityDescription
        {
            get { return _activityDescriptionData; }
            internal set { _activityDescriptionData = value; }
        }

        /// <summary>
        /// Creates a result object for this instance.
        /// </summary>
        public IActivityResultData CreateResultObject(PalActivityRuntimeError runtimeError)
        {
            // An empty parameter list is passed as null rather than as an empty sequence.
            return new ActivityResultData(
                _activityDescriptionData,
                runtimeError,
                _parameters.Any() ? _parameters : null);
        }

        public IParameterDescriptionContainer DescriptionContainer
        {
            get { return _activityDescriptionData; }
        }
        #endregion

        #region IParameterContainer members
        /// <summary>
        /// Gets the parameters currently contained within this parameter container.
        /// </summary>
        public IEnumerable<IParameter> Parameters
        {
            get { return _parameters; }
        }

        private void CheckParameter(string parameterName)
        {
            if (String.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentException("Invalid parameter name specified.");
            }

            if (!this.ActivityDescription.HasParameter(parameterName))
            {
                throw new PalResourceNotAvailableException(parameterName);
            }
        }

        private void CheckParameter(string parameterName, Type type)
        {
            if (String.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentException("Invalid parameter name specified.");
            }

            if (!this.ActivityDescription.HasParameter(parameterName))
            {
                throw new PalResourceNotAvailableException(parameterName);
            }

            var parameterType = this.ActivityDescription.GetParameterDescription(parameterName).ValueType;

            // Quantity is accepted for any double parameter whatever its unit, because the value
            // is stored as a plain double in SI units.
            if (type == typeof(Quantity))
            {
                // Quantity parameters are stored internally as double parameters, regardless of the assigned
                // unit or dimension.
                if (parameterType != typeof(double))
                {
                    throw new PalInvalidResourceException(
                        $"Parameter {parameterName} is not of type double, but {parameterType} and therefore not compatible with Quantity");
                }
            }
            else if (parameterType != type)
            {
                throw new PalInvalidResourceException(
                    $"Parameter {parameterName} is not of the specified type {type}, but {parameterType}");
            }
        }

        /// <summary>
        /// Determines whether the specified value has been set.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <returns>
        /// 	<c>true</c> if the specified parameter name has been set; otherwise, <c>false</c>.
        /// </returns>
        /// <exception cref="PalResourceNotAvailableException">Thrown if the parameter name is unknown.</exception>
        public bool IsSet(string parameterName)
        {
            CheckParameter(parameterName);

            return _parameters.Exists(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, parameterName) == 0);
        }

        ///<summary>
        /// Gets the parameter.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <exception cref="PalResourceNotAvailableException">Thrown if the parameter name is unknown.</exception>
        public IParameter GetParameter(string parameterName)
        {
            CheckParameter(parameterName);

            return _parameters.Find(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, parameterName) == 0);
        }

        /// <summary>
        /// Gets the parameter with the specified type.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <exception cref="PalResourceNotAvailableException">Thrown if the parameter name is unknown.</exception>
        public Parameter<T> GetParameter<T>(string parameterName)
            where T : IComparable<T>, IEquatable<T>
        {
            CheckParameter(parameterName, typeof(T));

            // If a stored parameter has another generic type, the cast yields null even though the
            // name exists; a missing parameter also returns null.
            return _parameters.Find(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, parameterName) == 0) as Parameter<T>;
        }

        /// <summary>
        /// Tries the get value.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="value">The value.</param>
        /// <exception cref="PalResourceNotAvailableException">Thrown if the parameter name is unknown.</exception>
        public bool TryGetValue<T>(string parameterName, out T value)
            where T : IComparable<T>, IEquatable<T>
        {
            CheckParameter(parameterName, typeof(T));

            object storedValue;

            if (this.TryGetValueInternal(parameterName, out storedValue))
            {
                // The cast can fail if a default or stored value is not exactly of type T, even
                // after the declared type check.
                value = (T)storedValue;
                return true;
            }

            value = default(T);
            return false;
        }

        /// <summary>
        /// Gets the value of the specified parameter.
        /// If no value is explicitely set, the default value is returned.. If no default value is available
        /// an exception is thrown.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <exception cref="PalResourceNotAvailableException">Thrown if the parameter name is unknown or if the parameter
        /// has not been initialized and no default is available.</exception>
        public T GetValue<T>(string parameterName)
            where T : IComparable<T>, IEquatable<T>
        {
            CheckParameter(parameterName, typeof(T));

            object value;

            if (!TryGetValueInternal(parameterName, out value))
            {
                throw new PalResourceNotAvailableException($"The parameter {parameterName} has not been initialized and contains no default value.");
            }

            return (T)value;
        }

        /// <summary>
        /// Gets the typeless version of the specified value.
        /// If no value is explicitely set, the default value is returned.. If no default value is available
        /// an exception is thrown.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <exception cref="PalResourceNotAvailableException">Thrown if the parameter name is unknown or if the parameter
        /// has not been initialized and no default is available.</exception>
        public object GetValue(string parameterName)
        {
            CheckParameter(parameterName);

            object value;

            if (!TryGetValueInternal(parameterName, out value))
            {
                throw new PalResourceNotAvailableException($"The parameter {parameterName} has not been initialized and contains no default value.");
            }

            return value;
        }

        /// <summary>
        /// Gets the value of the specified parameter as a Quantity value.
        /// If no value is explicitely set, the default value is returned.
        /// If no default value is available
        /// an exception is thrown.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <exception cref="PalResourceNotAvailableException">Thrown if the parameter name is unknown or if the parameter
        /// has not been initialized and no default is available.
        /// </exception>
        public Quantity GetQuantity(string parameterName)
        {
            CheckParameter(parameterName, typeof(Quantity));

            object quantityValue;

            if (this.TryGetValueInternal(parameterName, out quantityValue))
            {
                // The stored value is expressed in the SI unit of the parameter.
                var valueSI = (double)quantityValue;

                // The result always carries the SI unit of the parameter's unit, never the unit
                // the value was set with, e.g. a stored 1.5 becomes 1.5 in the SI length unit.
                return new Quantity(valueSI, this.ActivityDescription.GetParameterDescription(parameterName).Unit.SIUnit);
            }

            throw new PalResourceNotAvailableException($"The parameter {parameterName} has not been initialized and contains no default value.");
        }

        /// <summary>
        /// Tries to get the value of the specified parameter as a Quantity value.
        /// If no value is explicitely set, the default value is returned.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="quantity">The quantity value.</param>
        /// <returns>True if the value has been retrieved; False otherwise (e. g. no default value was available)</returns>
        /// <exception cref="PalResourceNotAvailableException">Thrown if the parameter name is unknown.</exception>
        public bool TryGetQuantity(string parameterName, out Quantity quantity)
        {
            CheckParameter(parameterName, typeof(Quantity));

            object quantityValue;

            if (this.TryGetValueInternal(parameterName, out quantityValue))
            {
                quantity = new Quantity((double)quantityValue, this.ActivityDescription.GetParameterDescription(parameterName).Unit.SIUnit);
                return true;
            }

            // On failure the out value is Quantity.Empty, not a default-constructed value.
            quantity = Quantity.Empty;
            return false;
        }

        // Shared internal implementation of GetValue variants. Checking if parameter is defined must be done be public interface methods
        private bool TryGetValueInternal(string parameterName, out object value)
        {
            // NOTE the Quantity values are all in First SI Units - Meter, Newton, ... the name does not matter

            var parameter = _parameters.Find(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, parameterName) == 0);

            // An explicitly set parameter wins over the description default, even when its value
            // is null.
            if (parameter != null)
            {
                value = parameter.Value;
                return true;
            }

            // Callers must have run CheckParameter first, so the description is assumed to contain
            // this name.
            var paramDesc = this.ActivityDescription.GetParameterDescription(parameterName);

            if (paramDesc.HasDefault)
            {
                value = paramDesc.DefaultValue;
                return true;
            }

            // A false result means neither a set value nor a default exists; GetValue turns this
            // into an exception.
            value = null;
            return false;
        }

        /// <summary>
        /// Sets the parameter to the specified value. This method must either update the parameter with the specified
        /// name (if this parameter container contains that parameter) or create a new parameter with the specified
        /// name and ParamType.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="value">The value.</param>
        /// <exception cref="PalResourceNotAvailableException">Thrown if the parameter name is unknown.</exception>
        public void SetValue(string parameterName, object value)
        {
            CheckParameter(parameterName);

            this.SetValueInternal(parameterName, value);
        }

        /// <summary>
        /// Sets the parameter to the specified value expressed in Pal's internal SI value.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="value">The value.</param>
        /// <exception cref="PalResourceNotAvailableException">Thrown if the parameter name is unknown.</exception>
        public void SetQuantity(string parameterName, Quantity value)
        {
            this.CheckParameter(parameterName, typeof(Quantity));

            var parameter = this.ActivityDescription.GetParameterDescription(parameterName);

            // The unit check compares dimensions only; the value is then stored as ValueSI, so a
            // quantity given in millimetres is stored in the SI unit, e.g. 1500 mm becomes 1.5.
            if (!parameter.Unit.IsUnitCompatible(value.Unit))
            {
                throw new PalInvalidResourceException($"The unit [{parameter.Unit}] of parameter {parameterName} is not compatible with target Unit [{value.Unit}]");
            }

            this.SetValueInternal(parameterName, value.ValueSI);
        }

        /// <summary>
        /// Sets the parameter to the specified value.
        /// If currently no parameter with the specified name
        /// exists a new parameter is created, otherwise the value
        /// of the existing parameter is updated.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="value">The value. <c>null</c> is accepted and interpreted as unspecified.</param>
        /// <exception cref="PalResourceNotAvailableException">Thrown if the parameter name is unknown.</exception>
        public void SetValue<T>(string parameterName, T value)
            where T : IComparable<T>, IEquatable<T>
        {
            this.CheckParameter(parameterName, typeof(T));
            this.SetValueInternal(parameterName, value);
        }

        private void SetValueInternal(string parameterName, object value)
        {
            var mor = value as MachineObjectReference;
            // A reference to a description rather than to a machine object is refused before
            // anything is stored or updated.
            if (mor != null && mor.IsDescriptionReference)
            {
                throw new PalInvalidResourceException(
                    "Only MachineObjectReferences to MachineObjects can be set as a parameter value");
            }

            // Names match case-insensitively, so "Speed" and "speed" refer to the same stored
            // parameter and never produce duplicates.
            var param = _parameters.FirstOrDefault(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, parameterName) == 0);

            // Parameter value already set, update it.
            if (param != null)
            {
                // Updating keeps the existing parameter object, so references handed out earlier
                // by GetParameter see the new value.
                param.Value = value;
                return;
            }

            // Otherwise set a new parameter
            var newParam = this.ActivityDescription.GetParameterDescription(parameterName).CreateParameterFromObject(value);

            this.SetParameterInternal(newParam);
        }

        /// <summary>
        /// Sets the parameter to the specified parameter.
        /// If currently no parameter with the specified name
        /// exists a new parameter is created, otherwise the value
        /// of the existing parameter is updated.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <exception cref="PalResourceNotAvailableException">Thrown if the parameter name is unknown.</exception>
        void IParameterContainer.SetParameter(IParameter parameter)
        {
            this.SetParameterInternal(parameter);
        }

        private void SetParameterInternal(IParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }

            // Name checking happens here rather than in the explicit interface method, so
            // parameters added through SetParameter are validated as well.
            this.CheckParameter(parameter.Name);

            var param = _parameters.Find(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, parameter.Name) == 0);

            // Parameter value already set, update it.
            if (param != null)
            {
                // An existing entry keeps its own object and only takes over the value; the passed
                // parameter object is then not stored.
                param.Value = parameter.Value;
                return;
            }

            // Otherwise add the parameter.
            _parameters.Add(parameter);
        }
        #endregion

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(this.ActivityName);
            builder.Append("(");

            var paramCounter = 0;
            // Parameters are listed in the description's order, and unset ones show the default
            // marked with " [Default]"; this needs a description, so it does not work on a partly
            // deserialized object.
            foreach (var paramDesc in this._activityDescriptionData.ParameterDescriptions)
            {
                var descriptionCopy = paramDesc;

                if (paramCounter != 0)
                {
                    builder.Append(", ");
                }

                var argumentName = descriptionCopy.Name;

                // lower case the first letter of the name as a convention
                if (Char.IsUpper(argumentName[0]))
                {
                    argumentName = Char.ToLower(argumentName[0]).ToString() + argumentName.Substring(1, argumentName.Length - 1);
                }

                builder.Append(argumentName);
                builder.Append(" = ");

                // find parameter with argument name
                var param = this._parameters.FirstOrDefault(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, descriptionCopy.Name) == 0);

                if (param != null)
                {
                    var quantity = param as Parameter<Double>;

                    if (quantity == null)
                    {
                        builder.Append(Convert.ToString(param.Value));
                    }
                    // check if quantity
                    else if (quantity.Description.HasUnit)
                    {
                        builder.Append(quantity.QuantityValue);
                    }
                    else
                    {
                        builder.Append(quantity.Value);
                    }
                }
                else
                {
                    builder.Append(descriptionCopy.DefaultValue);
                    builder.Append(" [Default]");
                }

                ++paramCounter;
            }

            builder.Append(")");

            return builder.ToString();
        }

        #region IXmlSerializable Members

        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            if (!reader.MoveToAttribute("activityName"))
            {
                throw new XmlException("missing name attribute");
            }

            // The name is kept apart because the description is not known yet; ActivityName
            // returns it until CompleteDeserialization supplies the description.
            _deserializedName = reader.ReadContentAsString();

            if (!reader.IsEmptyElement)
            {
                reader.MoveToElement();//go back from attribute
                // ReadToDescendant leaves the reader on the Parameters start tag; if no Parameters
                // child exists it stops at the end of the Activity element, so the nested block is
                // skipped and only the outer end read runs.
                if (reader.ReadToDescendant("Parameters")) // move to first child
                {
                    if (!reader.IsEmptyElement)
                    {
                        var serializer = new ParameterXmlSerializerApi();

                        reader.Read();//go into Parameters element
                        // Each ReadXml call must consume exactly one parameter element, including
                        // its end tag; otherwise this loop never reaches the Parameters end
                        // element and spins or reads past it.
                        while (reader.NodeType != XmlNodeType.EndElement)
                        {
                            var parameter = serializer.ReadXml(reader);
                            // Parameters are added without CheckParameter because no description
                            // exists at this point; they stay partial until
                            // CompleteDeserialization attaches their descriptions.
                            _parameters.Add(parameter);
                        }
                    }

                    // For an empty Parameters element this consumes the self-closing tag;
                    // otherwise it consumes the end tag that stopped the loop above.
                    reader.Read(); // read end of Parameters element
                }
            }
            // Consumes the end of the Activity element, or the self-closing element itself, so the
            // caller's reader is positioned after this object.
            reader.Read(); // read end of ActivityDescription element
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // The name goes into an attribute and the parameters into a Parameters element,
            // matching what ReadXml expects.
            writer.WriteStartAttribute("activityName");
            writer.WriteValue(this.ActivityName);
            writer.WriteEndAttribute();

            writer.WriteStartElement("Parameters");

            var serializer = new ParameterXmlSerializerApi();
            foreach (var param in _parameters)
            {
                serializer.WriteXml(writer, param);
            }

            writer.WriteEndElement();
        }

        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            schemaSet.Add(XmlSerialization.PalPlusApiSchema);

            // Add the base schema only when it wasn't added yet, otherwise a duplicated declaration exception will occur
            if (schemaSet.Schemas("http://telbezo.ch/pal3/base/v1/").Count == 0)
            {
                schemaSet.Add(XmlSerialization.PalPlusApiBaseSchema);
            }

            return new XmlQualifiedName("ActivityType", "http://telbezo.ch/pal3/api/v1/");
        }


        #endregion

        #region IPartialSerialized Members

        void IPartialSerialized.CompleteDeserialization(object[] initializingObjects)
        {
            // A non-null description means the object was built by a public constructor or already
            // completed, so a second completion is refused.
            if (_activityDescriptionData != null)
            {
                throw new InvalidOperationException("This operation can only be called once and after deserialization.");
            }

            if (initializingObjects == null)
            {
                throw new ArgumentNullException("initializingObjects");
            }

            if (initializingObjects.Length < 1)
            {
                throw new ArgumentException("ActivityDescriptionData object not specified");
            }

            // Only the concrete ActivityDescriptionData type is accepted here; another
            // IActivityDescriptionData implementation is rejected as invalid.
            var activityDescription = initializingObjects[0] as ActivityDescriptionData;

            if (activityDescription == null)
            {
                throw new ArgumentException("Invalid ActivityDescriptionData object specified");
            }

            _activityDescriptionData = activityDescription;

            foreach (var param in this.Parameters)
            {
                // Only parameters still lacking a description are completed, so parameters that
                // already carry one are left untouched.
                if (param.ParameterDescription == null) // partial state
                {
                    var paramDescription = _activityDescriptionData.GetParameterDescription(param.Name);

                    // Every name read from XML must exist in the supplied description, otherwise
                    // completion stops at the first unknown parameter, leaving earlier parameters
                    // completed and the description already assigned.
                    if (paramDescription == null)
                    {
                        throw new PalResourceNotAvailableException("The specified ActivityDescription does not contain a ParameterDescription for parameter: " + param.Name);
                    }

                    ((IPartialSerialized)param).CompleteDeserialization(new object[] { paramDescription });
                }
            }
        }

        public XmlSchema GetSchema()
        {
            // Null is returned because the schema is supplied through the XmlSchemaProvider method
            // instead.
            return null;
        }
        #endregion
    }
}
