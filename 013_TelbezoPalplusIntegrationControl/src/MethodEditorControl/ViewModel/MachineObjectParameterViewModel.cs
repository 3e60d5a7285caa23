/*
 * Presents a machine-object parameter as a pick list, with a left value and an optional right
 * value. At construction the description's enum values are expanded through the machine data
 * service into object references and wrapped as labelled MachineObjectMapper entries, plus a
 * label-only "none" entry unless the parameter is mandatory. Incoming references or address URIs
 * are matched to an entry by ObjectId and stored as that entry. GetValue, GetRightValue and the
 * input checks map the selection back to a listed reference. IsDirty compares the selections with
 * the entries recorded by the initial-value setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;
using NLog;

namespace Telbezo.Palplus.Integration.Controls.MethodEditorControl.ViewModel
{
    internal class MachineObjectParameterViewModel : ParameterViewModelBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(MachineObjectParameterViewModel).FullName);
        /// <summary>
        /// Source of object lists, paths and descriptions; it is required, so the constructor
        /// rejects null.
        /// </summary>
        private readonly IMachineDataService _dataService;
        /// <summary>
        /// Selected left entry, normally a MachineObjectMapper from _enumValues or null, though the
        /// public setter accepts any object.
        /// </summary>
        private object _paramValue;
        private object _paramRightValue;
        /// <summary>
        /// Entries in build order; the first one becomes the starting selection, while EnumValues
        /// exposes them sorted.
        /// </summary>
        private readonly List<MachineObjectMapper> _enumValues = new List<MachineObjectMapper>();

        internal MachineObjectParameterViewModel(IParameterDescription parameterDescription, IMachineDataService dataService)
            : base(parameterDescription)
        {
            if (dataService == null)
            {
                throw new ArgumentNullException("dataService");
            }
            _dataService = dataService;
            // Builds the list and picks both starting selections; it must run after _dataService
            // is assigned, because building the list queries the data service.
            InitializeEnumValues();
        }

        /// <summary>
        /// Pairs a reference (null for the "none" entry) with the label shown in the list; ToString
        /// returns the label, so a bound control displays it.
        /// </summary>
        public class MachineObjectMapper
        {
            public MachineObjectMapper(MachineObjectReference machineObjectReference, string objectName)
            {
                // An empty label throws, so every entry, including "none", needs a non-empty name.
                if (string.IsNullOrEmpty(objectName))
                {
                    throw new ArgumentException("objectName");
                }
                MachineObjectReference = machineObjectReference;
                ObjectName = objectName;
            }

            public MachineObjectReference MachineObjectReference { get; private set; }
            public string ObjectName { get; private set; }
            public override string ToString()
            {
                return ObjectName;
            }
        }

        public IEnumerable<MachineObjectMapper> EnumValues
        {
            get
            {
                // Sorted by label on each read, which can differ from build order: entries built
                // as B, A are shown as A, B while the starting selection is B.
                return _enumValues.OrderBy(p => p.ObjectName);
            }
        }

        public override string DefaultValue
        {
            get
            {
                return string.Empty;
            }
        }

        public override object Value
        {
            get
            {
                return _paramValue;
            }

            set
            {
                // The event is raised before the field changes, so handlers still read the old
                // value from the property; it also fires when the new value equals the old one.
                OnParameterValueChanged(new ParameterValueChangedEventArgs(DisplayName, _paramValue, value));
                _paramValue = value;
                OnPropertyChanged("Value");
            }
        }

        public override object RightValue
        {
            get
            {
                return _paramRightValue;
            }

            set
            {
                // Same order as Value: the event with old and new value first, then the store and
                // the property notification.
                OnParameterValueChanged(new ParameterValueChangedEventArgs(DisplayName, _paramRightValue, value));
                _paramRightValue = value;
                OnPropertyChanged("RightValue");
            }
        }


        public override bool IsDirty
        {
            get
            {
                // On object operands == is reference equality, so the selection counts as
                // unchanged only while it is the same entry instance recorded as initial.
                bool isChanged = !(initialValue == _paramValue);      // Value
                // The right value counts only when the parameter uses one.
                if (IsUsingRightValue)
                {
                    bool isRightChanged = !(initialRightValue == _paramRightValue); // Right Value
                    return isChanged || isRightChanged;
                }
                else
                {
                    return isChanged;
                }

            }
        }

        private object SetInit(object value)
        {

            // A MachineObjectReference is used directly and a Uri is converted to a reference by
            // address; any other value, including null, leaves moRef null.
            var moRef = value as MachineObjectReference;
            if (value is Uri)
                moRef = MachineObjectReference.FromAddress(value as Uri);

            if (moRef != null)
            {
                // Matching is by ObjectId only and returns the list's own entry, so the instance
                // comparison in IsDirty holds; a reference not in the list gives null.
                var moHelper = EnumValues.FirstOrDefault(p => p.MachineObjectReference != null && p.MachineObjectReference.ObjectId == moRef.ObjectId);
                if (moHelper != null)
                {
                    return moHelper;
                }
            }
            else
            {
                // For null or non-reference input the "none" entry is chosen, or null when the
                // Mandatory flag kept it out of the list.
                return EnumValues.FirstOrDefault(p => p.MachineObjectReference == null);
            }
            return null;
        }
        public override void SetInitialValue(object value)
        {
            // Value is stored first so that initialValue holds the exact same entry; this raises
            // the change event and leaves IsDirty false afterwards.
            Value = SetInit(value);
            initialValue = Value;
        }

        public override void SetInitialRightValue(object value)
        {
            RightValue = SetInit(value);
            initialRightValue = RightValue;
        }

        public override object GetRightValue()
        {
            // Returns the reference of the listed entry whose ObjectId matches the right
            // selection; the "none" entry, a non-mapper value or an ObjectId no longer in the list
            // all give null.
            var moHelper = _paramRightValue as MachineObjectMapper;
            if (moHelper == null || moHelper.MachineObjectReference == null)
            {
                return null;
            }
            var machineObject = EnumValues.FirstOrDefault(p => p.MachineObjectReference != null && p.MachineObjectReference.ObjectId == moHelper.MachineObjectReference.ObjectId);
            if (machineObject == null)
            {
                return null;
            }
            return machineObject.MachineObjectReference;
        }

        public override void SetToDefault()
        {
            // Without a default nothing changes; with one, the default becomes both the selection
            // and the initial value, so the parameter is not dirty afterwards.
            if (parameterDescription.HasDefault)
            {
                SetInitialValue(parameterDescription.DefaultValue);
                if (IsUsingRightValue)
                {
                    SetInitialRightValue(parameterDescription.DefaultValue);
                }
            }
        }

        private void InitializeEnumValues()
        {
            var enums = GetEnumList(parameterDescription);
            // For any other value type the list stays empty and both selections stay null.
            if (parameterDescription.ValueType == typeof(MachineObjectReference))
            {
                // Labels start as plain object names; the "none" entry is allowed exactly when the
                // Mandatory flag is absent.
                CreateMachineObjectEnumList(enums.ToList(), false, (parameterDescription.Attributes & ParameterAttributes.Mandatory) != ParameterAttributes.Mandatory);

                // The fields are set directly, so no change events fire during construction; with
                // an empty list both stay null.
                _paramValue = _enumValues.FirstOrDefault();
                _paramRightValue = _enumValues.FirstOrDefault();
            }
        }

        public override object GetValue()
        {
            // Same lookup as GetRightValue, applied to the left selection.
            var moHelper = _paramValue as MachineObjectMapper;
            if (moHelper == null || moHelper.MachineObjectReference == null)
            {
                return null;
            }
            var machineObject = EnumValues.FirstOrDefault(p => p.MachineObjectReference != null && p.MachineObjectReference.ObjectId == moHelper.MachineObjectReference.ObjectId);
            if (machineObject == null)
            {
                return null;
            }
            return machineObject.MachineObjectReference;
        }

        private void CreateMachineObjectEnumList(IList<object> enumList, bool fullPath, bool isNoneAllowed)
        {
            // Clearing here also discards a partly built list when a duplicate name restarts the
            // build in full-path mode.
            _enumValues.Clear();
            foreach (var enumValue in enumList)
            {
                // A plain string or a reference with no ObjectName is the "none" entry; it is kept
                // only when the description is not Mandatory, otherwise it is dropped from
                // the list.
                if (enumValue is string || ((MachineObjectReference)enumValue).ObjectName == null)
                {
                    // None Value
                    if (isNoneAllowed)
                    {
                        // The label is the option string itself, or the reference's ToString when
                        // the reference has no name.
                        _enumValues.Add(new MachineObjectMapper(null, enumValue as string ?? enumValue.ToString()));
                    }
                    continue;
                }
                if (fullPath)
                {
                    // In full-path mode each label is the path joined with dots, e.g. path
                    // Station1, Gripper gives "Station1.Gripper".
                    var path = GetMachineObjectPath((MachineObjectReference)enumValue);
                    var fullPathString = string.Join(".", path.ToArray());
                    _enumValues.Add(new MachineObjectMapper((MachineObjectReference)enumValue, fullPathString));
                }
                else
                {
                    // A name clash with any entry already added, including the "none" label,
                    // rebuilds the whole list with path labels; e.g. two objects named Gripper
                    // under different parents get path labels, and so does every other entry.
                    if (_enumValues.FirstOrDefault(p => p.ObjectName.Equals(((MachineObjectReference)enumValue).ObjectName)) != null)
                    {
                        // ObjectName duplicated
                        CreateMachineObjectEnumList(enumList, true, isNoneAllowed);
                        return;
                    }
                    _enumValues.Add(new MachineObjectMapper((MachineObjectReference)enumValue, ((MachineObjectReference)enumValue).ObjectName));
                }
            }
        }

        public IEnumerable<string> GetMachineObjectPath(MachineObjectReference machineObject)
        {
            if (machineObject == null)
            {
                return null;
            }
            // Only object references have a path; description references throw.
            if (!machineObject.IsObjectReference)
            {
                throw new PalInvalidOperationException("machineObjectReference is not a Object Reference");
            }

            // inst of AddIns、Tools has no display parent

            var machineObjectPath = _dataService.GetMachineObjectPath(machineObject);
            // Objects whose description has the ITool capability are labelled with only the last
            // path element.
            if (_dataService.GetMachineObjectDescription(machineObject.DescriptionName).HasCapability("ITool"))
            {
                return new List<string>() { machineObjectPath.LastOrDefault() };
            }
            return machineObjectPath;
        }

        public IEnumerable<object> GetEnumList(IParameterDescription parameterDescription)
        {
            if (parameterDescription == null)
            {
                throw new ArgumentNullException("parameterDescription");
            }
            // Non-reference options yield their option name, which becomes a "none" entry;
            // description references expand to their objects' references; other references yield
            // nothing. The sequence is lazy, so the data service is queried only as it is
            // enumerated.
            foreach (var value in parameterDescription.EnumValues.EnumValues)
            {
                var moRef = value as MachineObjectReference;
                if (moRef == null)
                {
                    yield return parameterDescription.EnumValues.GetEnumOptionName(parameterDescription.EnumValues.IndexOf(value));
                    continue;
                }
                if (moRef.IsDescriptionReference)
                {
                    foreach (var item in GetMachineObjectDatas(moRef))
                    {
                        // Skips the trailing null that GetMachineObjectDatas yields.
                        if (item == null) continue;
                        yield return item.GetReference();
                    }
                }
            }
        }

        public IEnumerable<IMachineObjectData> GetMachineObjectDatas(MachineObjectReference machineObjectReference)
        {
            if (machineObjectReference.IsDescriptionReference)
            {
                // A capability reference gathers the objects of every description that has that
                // capability; a plain description reference lists only that description's objects.
                if (machineObjectReference.IsCapabilityReference)
                {
                    var capabilityName = machineObjectReference.CapabilityName;
                    var items = _dataService.GetMachineObjectDescriptionsByCapability(capabilityName);
                    foreach (var item in items)
                    {
                        IEnumerable<IMachineObjectData> machineObjects = _dataService.GetMachineObjects(
                            item.GetReference(), ParameterFragment.Attributes, true);
                        foreach (var mo in machineObjects)
                        {
                            yield return mo;
                        }
                    }
                }
                else
                {
                    IEnumerable<IMachineObjectData> machineObjects = _dataService.GetMachineObjects(
                        machineObjectReference, ParameterFragment.Attributes, true);
                    foreach (var mo in machineObjects)
                    {
                        var machineObjectRef = (MachineObjectData)mo;
                        yield return machineObjectRef;
                    }
                }
            }
            // A null is yielded after the objects in every case, so callers must skip it; a
            // reference that is not a description reference yields only this null.
            yield return null;
        }

        public override bool CheckInputValue()
        {
            return CheckValueHelper(true);
        }

        public override bool CheckInputRightValue()
        {
            return CheckValueHelper(false);
        }

        /// <summary>
        /// isLeft selects Value or RightValue. A selection is valid if it is a mapper whose
        /// reference's ObjectId is still in the list, or the "none" entry while the list holds one;
        /// null and non-mapper values fail.
        /// </summary>
        private bool CheckValueHelper(bool isLeft)
        {
            if (isLeft)
            {
                if (_paramValue == null)
                {
                    return false;
                }

                var moHelper = _paramValue as MachineObjectMapper;
                if (moHelper == null)
                {
                    return false;
                }


                var moRef = moHelper.MachineObjectReference;
                if (moRef == null)
                {
                    // Selecting "none" is valid only while the list still holds a "none" entry, so
                    // it fails once Mandatory has removed it.
                    var nullRef = _enumValues.FirstOrDefault(p => p.MachineObjectReference == null);
                    if (nullRef != null) return true;
                }

                // Reached with a null reference only when the list has no "none" entry.
                if (moRef == null)
                {
                    return false;
                }
                // The comparison is by ObjectId, so a mapper holding a different reference
                // instance to a listed object also passes.
                var machineObject = _enumValues.FirstOrDefault(p => p.MachineObjectReference != null && p.MachineObjectReference.ObjectId == moRef.ObjectId);
                if (machineObject != null)
                {
                    return true;
                }
                return false;
            }
            else
            {
                // Mirrors the left branch, applied to RightValue.
                if (_paramRightValue == null)
                {
                    return false;
                }

                var moHelper = _paramRightValue as MachineObjectMapper;
                if (moHelper == null)
                {
                    return false;
                }


                var moRef = moHelper.MachineObjectReference;
                if (moRef == null)
                {
                    var nullRef = _enumValues.FirstOrDefault(p => p.MachineObjectReference == null);
                    if (nullRef != null) return true;
                }

                if (moRef == null)
                {
                    return false;
                }
                var machineObject = _enumValues.FirstOrDefault(p => p.MachineObjectReference != null && p.MachineObjectReference.ObjectId == moRef.ObjectId);
                if (machineObject != null)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
