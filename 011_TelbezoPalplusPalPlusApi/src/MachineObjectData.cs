/*
 * Holds one machine object: its description, its id and name, a parent reference and child
 * references, the parameter values set on it, and teach points for each robot resource. Only
 * explicitly set parameters are stored, and reads fall back to the description's defaults. Every
 * checked access is matched against the description by name and type, with Quantity mapped to
 * double parameters in SI units. An object read through ReadXml has only a description name and
 * description-less parameters until CompleteDeserialization supplies the description, and until
 * then the checked accessors throw. CreateUpdateObject derives an empty, detached copy for saving
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// The data of a machine object: its description, identity, parameter values, children, parent
    /// and teach points. Parameters are checked against the description like those of
    /// <see cref="ActivityData"/>.
    /// </summary>
    [XmlRoot("MachineObject", Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public class MachineObjectData : IMachineObjectData, IParameterContainer, IXmlSerializable, IPartialSerialized
    {
        /// <summary>
        /// A cookie for the xml serialization of this class.
        /// </summary>
        public static readonly XmlSerializer XmlSerializer;

        /// <summary>
        /// This namespace is passed when writing the parent and child references and the teach
        /// point vectors.
        /// </summary>
        private const string ApiNamespace = "http://telbezo.ch/pal3/api/v1/";

        #region Member variables
        /// <summary>
        /// Null for an object read from XML until CompleteDeserialization sets it; the copy
        /// constructor takes over whatever the source has.
        /// </summary>
        private IMachineObjectDescriptionData _description;
        /// <summary>
        /// Kept so that DescriptionName works while _description is still null.
        /// </summary>
        private string _descriptionName;
        private Guid _objectId;
        private string _name;
        private MachineObjectReference _parent;
        /// <summary>
        /// Valid for a new object. The copy constructor copies the source's state, and
        /// CreateUpdateObject sets it to Detached.
        /// </summary>
        private DataObjectState _objectState = DataObjectState.Valid;
        /// <summary>
        /// Holds only parameters that were set; a parameter absent from this list reads as its
        /// description's default.
        /// </summary>
        private readonly List<IParameter> _parameters = new List<IParameter>();
        /// <summary>
        /// Not readonly, because the Children setter and ReadXml replace the whole list.
        /// </summary>
        private List<MachineObjectReference> _children = new List<MachineObjectReference>();
        /// <summary>
        /// One list per robot resource; a resource without an entry reads as having no points.
        /// </summary>
        private readonly Dictionary<RobotResources, List<Vector>> _teachPoints = new Dictionary<RobotResources, List<Vector>>();
        #endregion

        static MachineObjectData()
        {
            // Created once for the type and shared through the public field.
            XmlSerializer = XmlSerialization.GetXmlSerializer<MachineObjectData>();
        }

        /// <summary>
        /// Parameterless XmlSerialization ctor. The object stays partial until
        /// CompleteDeserialization supplies its description.
        /// </summary>
        public MachineObjectData()
        {
        }

        /// <summary>
        /// Creates a copy of another machine object, e.g. to wrap it in a typed model object.
        /// </summary>
        protected internal MachineObjectData(MachineObjectData other)
            : this((IMachineObjectData)other)
        {
        }

        /// <summary>
        /// Creates a copy of another machine object. Parameter values are copied into new
        /// parameters, so changing the copy leaves the original as it is.
        /// </summary>
        public MachineObjectData(IMachineObjectData other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            // The description and the child reference objects are shared with the source.
            // Parameters get new parameter objects, and teach points get new lists.
            _description = other.MachineObjectDescription;
            _descriptionName = other.DescriptionName;
            _objectId = other.ObjectId;
            _name = other.Name;
            _parent = other.Parent;
            _objectState = other.ObjectState;
            _children.AddRange(other.Children);
            foreach (IParameter param in other.Parameters)
            {
                AddParameterCopy(param);
            }
            // A MachineObjectData source has all its teach point resources copied. Any other
            // implementation only yields LeftHead and RightHead, through GetTeachPoints.
            var otherData = other as MachineObjectData;
            if (otherData != null)
            {
                foreach (var entry in otherData._teachPoints)
                {
                    _teachPoints[entry.Key] = new List<Vector>(entry.Value);
                }
            }
            else
            {
                SetTeachPoints(RobotResources.LeftHead, other.GetTeachPoints(RobotResources.LeftHead));
                SetTeachPoints(RobotResources.RightHead, other.GetTeachPoints(RobotResources.RightHead));
            }
        }

        /// <summary>
        /// Creates a machine object with the teach points of the left and right head.
        /// </summary>
        public MachineObjectData(IMachineObjectDescriptionData description, Guid objectId, string name,
            IEnumerable<IParameter> parameters, IEnumerable<MachineObjectReference> children,
            IEnumerable<Vector> teachPointsLeft, IEnumerable<Vector> teachPointsRight, MachineObjectReference parent)
            : this(description, objectId, name, parameters, children, parent)
        {
            // A null sequence gives an empty point list for that head.
            SetTeachPoints(RobotResources.LeftHead, teachPointsLeft);
            SetTeachPoints(RobotResources.RightHead, teachPointsRight);
        }

        /// <summary>
        /// Creates a machine object. The parameters are stored as given.
        /// </summary>
        public MachineObjectData(IMachineObjectDescriptionData description, Guid objectId, string name,
            IEnumerable<IParameter> parameters, IEnumerable<MachineObjectReference> children, MachineObjectReference parent)
        {
            // A null description throws ArgumentException, not ArgumentNullException. The name may
            // be null.
            if (description == null)
            {
                throw new ArgumentException("Invalid MachineObjectDescription specified.");
            }

            _description = description;
            _descriptionName = description.Name;
            _objectId = objectId;
            _name = name;
            _parent = parent;
            if (parameters != null)
            {
                // The given parameter instances are stored directly, with no check against the
                // description and no check for duplicate names.
                _parameters.AddRange(parameters);
            }
            if (children != null)
            {
                _children.AddRange(children);
            }
        }

        private void AddParameterCopy(IParameter param)
        {
            if (param.ParameterDescription != null)
            {
                _parameters.Add(param.ParameterDescription.CreateParameterFromObject(param.Value));
            }
            else
            {
                // A partial parameter has no description to create a copy from.
                _parameters.Add(param);
            }
        }

        #region IMachineObjectData members

        /// <summary>
        /// Creates a detached object of this identity that can be changed and saved. It carries no
        /// parameter values or teach points, so a save writes only what is set on it.
        /// </summary>
        public IMachineObjectData CreateUpdateObject()
        {
            // Goes through the copy constructor and then drops the set parameters and teach
            // points, so the id, name, parent and children survive. For example, an object with
            // five set parameters yields an update with none set. On that update IsSet is false
            // for all of them, and GetValue returns the defaults where the description has them.
            var update = new MachineObjectData((IMachineObjectData)this);
            update._objectState = DataObjectState.Detached;
            update._parameters.Clear();
            update._teachPoints.Clear();
            return update;
        }

        /// <summary>
        /// Same as <see cref="CreateUpdateObject()"/>, but the copy carries the new name.
        /// </summary>
        public IMachineObjectData CreateUpdateObject(string newName)
        {
            // A null or empty name throws before the copy is made.
            if (string.IsNullOrEmpty(newName))
            {
                throw new ArgumentNullException("newName");
            }
            var update = (MachineObjectData)CreateUpdateObject();
            update._name = newName;
            return update;
        }

        public string DescriptionName
        {
            // Once the description is known, its name takes precedence over the name read from
            // XML.
            get { return _description != null ? _description.Name : _descriptionName; }
        }

        public IMachineObjectDescriptionData MachineObjectDescription
        {
            get { return _description; }
            // The internal setter lets code in this assembly attach a description without the
            // once-only check of CompleteDeserialization.
            internal set { _description = value; }
        }

        public IParameterDescriptionContainer DescriptionContainer
        {
            // This is the same object as MachineObjectDescription, so it is also null before
            // CompleteDeserialization.
            get { return _description; }
        }

        /// <summary>
        /// Gets or sets the name of the object instance, e.g. 'Tray1'.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public MachineObjectReference Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public bool HasParent
        {
            get { return _parent != null; }
        }

        public IEnumerable<MachineObjectReference> Children
        {
            get { return _children; }
            // Copies the given sequence into a new list; null gives an empty list.
            set { _children = value == null ? new List<MachineObjectReference>() : value.ToList(); }
        }

        public Guid ObjectId
        {
            get { return _objectId; }
        }

        public bool HasError
        {
            get { return _objectState == DataObjectState.Error; }
        }

        public DataObjectState ObjectState
        {
            get { return _objectState; }
        }

        /// <summary>
        /// Returns true if the given reference points to this object: by id for a unique
        /// reference, by description name for a description reference and by capability for a
        /// capability reference.
        /// </summary>
        public bool IsReferenced(MachineObjectReference reference)
        {
            if (reference == null)
            {
                return false;
            }
            // A null reference matches nothing. The checks run in this order: a unique reference
            // compares only ids, a capability reference needs the description to have that
            // capability, and a description reference matches any object of that description.
            if (reference.IsUniqueReference)
            {
                return reference.ObjectId == _objectId;
            }
            if (reference.IsCapabilityReference)
            {
                return _description != null && _description.HasCapability(reference.CapabilityName);
            }
            if (reference.IsDescriptionReference)
            {
                return reference.DescriptionName == DescriptionName;
            }
            // Otherwise both the object name and the description name must match, so Tray1 of one
            // description is not Tray1 of another.
            return reference.ObjectName == _name && reference.DescriptionName == DescriptionName;
        }

        public MachineObjectReference GetReference()
        {
            return MachineObjectReference.FromObject(DescriptionName, _name, _objectId);
        }

        public void SetTeachPoints(RobotResources robotResource, IEnumerable<Vector> teachpoints)
        {
            // Replaces the resource's points with a copy of the sequence; null stores an empty
            // list.
            _teachPoints[robotResource] = teachpoints == null ? new List<Vector>() : teachpoints.ToList();
        }

        /// <summary>
        /// Returns an empty list for a resource without teach points.
        /// </summary>
        public IEnumerable<Vector> GetTeachPoints(RobotResources robotResource)
        {
            List<Vector> points;
            if (_teachPoints.TryGetValue(robotResource, out points))
            {
                // Returns a copy, so the caller cannot change the stored list.
                return points.ToArray();
            }
            return new Vector[0];
        }

        #endregion

        #region children

        /// <summary>
        /// Adds a child reference; a reference already present is not added twice.
        /// </summary>
        public void AddChild(MachineObjectReference child)
        {
            if (child == null)
            {
                throw new ArgumentNullException("child");
            }
            // Duplicates are detected by ObjectId alone, so a reference with the same id but a
            // different name is not added.
            if (!_children.Any(c => c.ObjectId == child.ObjectId))
            {
                _children.Add(child);
            }
        }

        public void RemoveChild(MachineObjectReference child)
        {
            if (child == null)
            {
                throw new ArgumentNullException("child");
            }
            RemoveChild(child.ObjectId);
        }

        public void RemoveChild(Guid childId)
        {
            // Removes every reference with that id; an unknown id does nothing.
            _children.RemoveAll(c => c.ObjectId == childId);
        }

        #endregion

        #region IParameterContainer members

        public IEnumerable<IParameter> Parameters
        {
            get { return _parameters; }
        }

        private void CheckParameter(string parameterName)
        {
            // Null or empty names throw ArgumentException. Names not in the description throw
            // PalResourceNotAvailableException, and so does any name while the description is
            // null.
            if (String.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentException("Invalid parameter name specified.");
            }

            if (_description == null || !_description.HasParameter(parameterName))
            {
                throw new PalResourceNotAvailableException(parameterName);
            }
        }

        private void CheckParameter(string parameterName, Type type)
        {
            CheckParameter(parameterName);

            var parameterType = _description.GetParameterDescription(parameterName).ValueType;

            // Quantity parameters are stored as double parameters in SI units.
            if (type == typeof(Quantity))
            {
                // Asking for Quantity is therefore allowed only on double parameters, and asking
                // for double on such a parameter passes as well. Asking for int on it throws.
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

        private IParameter FindParameter(string parameterName)
        {
            // The match is case-insensitive, so 'speed' finds a stored 'Speed'.
            return _parameters.Find(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, parameterName) == 0);
        }

        /// <summary>
        /// True if the parameter has a value of its own rather than its default.
        /// </summary>
        public bool IsSet(string parameterName)
        {
            // An unknown name throws rather than returning false. After ResetParameter the name
            // counts as set.
            CheckParameter(parameterName);

            return FindParameter(parameterName) != null;
        }

        public IParameter GetParameter(string parameterName)
        {
            CheckParameter(parameterName);

            return FindParameter(parameterName);
        }

        public Parameter<T> GetParameter<T>(string parameterName)
            where T : IComparable<T>, IEquatable<T>
        {
            CheckParameter(parameterName, typeof(T));

            // Returns null when the parameter is not set, because defaults are not stored as
            // parameters. It also returns null when the stored instance is not a Parameter<T>.
            return FindParameter(parameterName) as Parameter<T>;
        }

        public bool TryGetValue<T>(string parameterName, out T value)
            where T : IComparable<T>, IEquatable<T>
        {
            CheckParameter(parameterName, typeof(T));

            object storedValue;
            // True for a set value or a default. False only when neither exists, in which case
            // value is left as default(T).
            if (TryGetValueInternal(parameterName, out storedValue))
            {
                value = (T)storedValue;
                return true;
            }

            value = default(T);
            return false;
        }

        public T GetValue<T>(string parameterName)
            where T : IComparable<T>, IEquatable<T>
        {
            CheckParameter(parameterName, typeof(T));

            object value;
            // Unlike TryGetValue, a parameter with neither a value nor a default throws here.
            if (!TryGetValueInternal(parameterName, out value))
            {
                throw new PalResourceNotAvailableException($"The parameter {parameterName} has not been initialized and contains no default value.");
            }

            return (T)value;
        }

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

        public Quantity GetQuantity(string parameterName)
        {
            Quantity quantity;
            // Goes through the same type check, so a parameter that is not a double throws from
            // TryGetQuantity before the missing-value case is reached.
            if (TryGetQuantity(parameterName, out quantity))
            {
                return quantity;
            }

            throw new PalResourceNotAvailableException($"The parameter {parameterName} has not been initialized and contains no default value.");
        }

        public bool TryGetQuantity(string parameterName, out Quantity quantity)
        {
            CheckParameter(parameterName, typeof(Quantity));

            object quantityValue;
            // For example, a stored 0.5 comes back as 0.5 in the SI unit of the parameter's unit,
            // whatever unit it was set in.
            if (TryGetValueInternal(parameterName, out quantityValue))
            {
                // The stored value is in the SI unit of the parameter.
                quantity = new Quantity((double)quantityValue, _description.GetParameterDescription(parameterName).Unit.SIUnit);
                return true;
            }

            quantity = Quantity.Empty;
            return false;
        }

        /// <summary>
        /// Gets the set value, or the default value of the description when none is set.
        /// </summary>
        private bool TryGetValueInternal(string parameterName, out object value)
        {
            // A set value always takes precedence over the description default.
            var param = FindParameter(parameterName);
            if (param != null)
            {
                value = param.Value;
                return true;
            }

            // Every caller runs CheckParameter first, so the description is present and knows the
            // name at this point.
            var description = _description.GetParameterDescription(parameterName);
            if (description.HasDefault)
            {
                value = description.DefaultValue;
                return true;
            }

            value = null;
            return false;
        }

        /// <summary>
        /// Quantities are handed to SetQuantity before any check here, because that path does its
        /// own type and unit check. Other values are not compared with the parameter's type in this
        /// method.
        /// </summary>
        public void SetValue(string parameterName, object value)
        {
            // A quantity (as the data logs deliver values of parameters with a unit) is stored in SI.
            if (value is Quantity)
            {
                SetQuantity(parameterName, (Quantity)value);
                return;
            }
            CheckParameter(parameterName);

            SetValueInternal(parameterName, value);
        }

        public void SetQuantity(string parameterName, Quantity value)
        {
            CheckParameter(parameterName, typeof(Quantity));

            var parameter = _description.GetParameterDescription(parameterName);
            // The unit must be compatible with the parameter's unit. The stored number is
            // value.ValueSI, so the caller's unit no longer matters once it is accepted.
            if (!parameter.Unit.IsUnitCompatible(value.Unit))
            {
                throw new PalInvalidResourceException($"The unit [{parameter.Unit}] of parameter {parameterName} is not compatible with target Unit [{value.Unit}]");
            }

            SetValueInternal(parameterName, value.ValueSI);
        }

        public void SetValue<T>(string parameterName, T value)
            where T : IComparable<T>, IEquatable<T>
        {
            CheckParameter(parameterName, typeof(T));
            SetValueInternal(parameterName, value);
        }

        private void SetValueInternal(string parameterName, object value)
        {
            // An existing parameter keeps its instance and takes the new value. Otherwise the
            // description creates a new parameter, which is appended.
            var param = FindParameter(parameterName);
            if (param != null)
            {
                param.Value = value;
                return;
            }

            _parameters.Add(_description.GetParameterDescription(parameterName).CreateParameterFromObject(value));
        }

        void IParameterContainer.SetParameter(IParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }

            // Only the name is checked here, not the type of the value.
            CheckParameter(parameter.Name);

            var param = FindParameter(parameter.Name);
            if (param != null)
            {
                param.Value = parameter.Value;
                return;
            }

            // The passed instance itself is stored when no parameter of that name has been set
            // yet.
            _parameters.Add(parameter);
        }

        /// <summary>
        /// Sets a parameter back to the default value of its description; one without a default
        /// keeps its value.
        /// </summary>
        internal void ResetParameter(string parameterName)
        {
            // Writes the default as an explicit value, so IsSet returns true afterwards even
            // though the value equals the default.
            var description = _description.GetParameterDescription(parameterName);
            if (description.HasDefault)
            {
                SetValueInternal(parameterName, description.DefaultValue);
            }
        }

        #endregion

        public override string ToString()
        {
            // Produces text such as <description> 'Tray1' [<id>]: the description name, then the
            // quoted object name, then the id.
            var builder = new StringBuilder();
            builder.Append(DescriptionName);
            builder.Append(" '");
            builder.Append(_name);
            builder.Append("' [");
            builder.Append(_objectId);
            builder.Append("]");
            return builder.ToString();
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads the attributes of the current element and its content, then consumes the end of
        /// the element. The parameters stay partial until CompleteDeserialization.
        /// </summary>
        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            reader.MoveToContent();
            // The descriptionName and objectId attributes are required. The name attribute is
            // optional, and without it the name stays null.
            if (!reader.MoveToAttribute("descriptionName"))
            {
                throw new XmlException("missing descriptionName attribute");
            }
            _descriptionName = reader.ReadContentAsString();
            if (!reader.MoveToAttribute("objectId"))
            {
                throw new XmlException("missing objectId attribute");
            }
            // The Guid constructor throws for text that is not a GUID.
            _objectId = new Guid(reader.ReadContentAsString());
            if (reader.MoveToAttribute("name"))
            {
                _name = reader.ReadContentAsString();
            }
            // Moves back to the element, so IsEmptyElement refers to it rather than to the last
            // attribute.
            reader.MoveToElement();

            // A self-closing element leaves the parameters, children and teach points empty.
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }

            reader.Read();
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    reader.Read();
                    continue;
                }
                switch (reader.LocalName)
                {
                    case "Parent":
                        // Only the first reference is kept, and an empty Parent element gives
                        // null.
                        _parent = ReadReferences(reader).FirstOrDefault();
                        break;
                    case "Children":
                        // Replaces any children already present.
                        _children = ReadReferences(reader);
                        break;
                    case "Parameters":
                        if (reader.IsEmptyElement)
                        {
                            reader.Read();
                            break;
                        }
                        // Parameters are read with no description at hand, so they stay partial
                        // and are added without the name and type checks used elsewhere.
                        var serializer = new ParameterXmlSerializerApi();
                        reader.Read();
                        while (reader.NodeType != XmlNodeType.EndElement)
                        {
                            if (reader.NodeType != XmlNodeType.Element)
                            {
                                reader.Read();
                                continue;
                            }
                            // Each call to the serializer's ReadXml has to consume one parameter
                            // element for this loop to advance.
                            _parameters.Add(serializer.ReadXml(reader));
                        }
                        reader.ReadEndElement();
                        break;
                    case "TeachPoints":
                        // Each TeachPoints element names its resource, and a second element for
                        // the same resource replaces the first.
                        ReadTeachPoints(reader);
                        break;
                    default:
                        reader.Skip();
                        break;
                }
            }
            // Consumes this object's end tag so the caller continues after it.
            reader.ReadEndElement();
        }

        private static List<MachineObjectReference> ReadReferences(XmlReader reader)
        {
            var references = new List<MachineObjectReference>();
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return references;
            }
            reader.Read();
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    // MachineObjectReference.FromXml has to consume its element, or this loop
                    // would not advance.
                    references.Add(MachineObjectReference.FromXml(reader));
                }
                else
                {
                    reader.Read();
                }
            }
            reader.ReadEndElement();
            return references;
        }

        private void ReadTeachPoints(XmlReader reader)
        {
            if (!reader.MoveToAttribute("resource"))
            {
                throw new XmlException("missing resource attribute");
            }
            // Enum.Parse throws for a name that is not a RobotResources member; WriteXml writes
            // member names, which read back.
            var resource = (RobotResources)Enum.Parse(typeof(RobotResources), reader.ReadContentAsString());
            reader.MoveToElement();
            var points = new List<Vector>();
            if (reader.IsEmptyElement)
            {
                reader.Read();
            }
            else
            {
                reader.Read();
                while (reader.NodeType != XmlNodeType.EndElement)
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        points.Add(Vector.FromXml(reader));
                    }
                    else
                    {
                        reader.Read();
                    }
                }
                reader.ReadEndElement();
            }
            _teachPoints[resource] = points;
        }

        /// <summary>
        /// Writes the attributes and content into the element opened by the caller.
        /// </summary>
        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // The attributes are written first, before any child element, as XmlWriter requires.
            writer.WriteAttributeString("descriptionName", DescriptionName);
            writer.WriteAttributeString("objectId", _objectId.ToString());
            if (_name != null)
            {
                writer.WriteAttributeString("name", _name);
            }

            // Parent is written only when it is set; otherwise ReadXml leaves it null.
            if (_parent != null)
            {
                writer.WriteStartElement("Parent");
                MachineObjectReference.ToXml(_parent, writer, ApiNamespace);
                writer.WriteEndElement();
            }

            // Only set parameters are written, not defaults, so after reading the defaults still
            // come from the description.
            writer.WriteStartElement("Parameters");
            var serializer = new ParameterXmlSerializerApi();
            foreach (var param in _parameters)
            {
                serializer.WriteXml(writer, param);
            }
            writer.WriteEndElement();

            // Children is always written, even when empty, and ReadXml reads that as an empty
            // list.
            writer.WriteStartElement("Children");
            foreach (var child in _children)
            {
                MachineObjectReference.ToXml(child, writer, ApiNamespace);
            }
            writer.WriteEndElement();

            // Resources with no points are left out. An empty list therefore reads back as no
            // entry, which GetTeachPoints still reports as empty.
            foreach (var entry in _teachPoints.Where(e => e.Value.Count > 0))
            {
                writer.WriteStartElement("TeachPoints");
                writer.WriteAttributeString("resource", entry.Key.ToString());
                foreach (var point in entry.Value)
                {
                    Vector.ToXml(writer, point, ApiNamespace);
                }
                writer.WriteEndElement();
            }
        }

        #endregion

        #region IPartialSerialized Members

        /// <summary>
        /// Supplies the description of an object read from XML and completes its parameters.
        /// </summary>
        void IPartialSerialized.CompleteDeserialization(object[] initializingObjects)
        {
            // A description that is already present, whether from a constructor or an earlier
            // call, makes this throw.
            if (_description != null)
            {
                throw new InvalidOperationException("This operation can only be called once and after deserialization.");
            }

            if (initializingObjects == null)
            {
                throw new ArgumentNullException("initializingObjects");
            }

            if (initializingObjects.Length < 1)
            {
                throw new ArgumentException("MachineObjectDescriptionData object not specified");
            }

            // Only the first element is used, and it must be an IMachineObjectDescriptionData; an
            // empty array also throws ArgumentException.
            var description = initializingObjects[0] as IMachineObjectDescriptionData;
            if (description == null)
            {
                throw new ArgumentException("Invalid MachineObjectDescriptionData object specified");
            }

            // The description is set before the parameters are completed. If a parameter name is
            // then missing from it and this call throws, a retry throws InvalidOperationException.
            _description = description;

            foreach (var param in _parameters)
            {
                // Parameters that already have a description are left untouched, and the rest get
                // theirs by name.
                if (param.ParameterDescription == null)
                {
                    var paramDescription = _description.GetParameterDescription(param.Name);
                    if (paramDescription == null)
                    {
                        throw new PalResourceNotAvailableException("The specified MachineObjectDescription does not contain a ParameterDescription for parameter: " + param.Name);
                    }

                    ((IPartialSerialized)param).CompleteDeserialization(new object[] { paramDescription });
                }
            }
        }

        #endregion
    }
}
