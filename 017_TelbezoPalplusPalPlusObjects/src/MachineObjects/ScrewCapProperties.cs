using System.Xml.Serialization;
using Microsoft.Win32;
using Telbezo.Palplus;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusObjects;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// This object holds the screw cap specific properties. It may be used wherever a screw cap type is expected.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, ScrewCapProperties.TypeName)]
    public class ScrewCapProperties : MachineObjectData, ICapProperties
    {

        /// <summary>
        /// The value given to the ModelObject attribute above; the attribute and this constant must
        /// stay equal.
        /// </summary>
        public const string TypeName = "ScrewCapPropertiesDescription";

        /// <summary>
        /// Wraps an existing data object; the constructor is internal, so only this assembly
        /// creates the view.
        /// </summary>
        internal ScrewCapProperties(MachineObjectData dataObject)
            : base(dataObject)
        { }

        /// <summary>
        /// Returns the base update object cast back to this view so the typed accessors remain
        /// available.
        /// </summary>
        public ScrewCapProperties CreateUpdateObject()
        {
            return PalPlusObjectsExtensions.ToModelObject<ScrewCapProperties>(base.CreateUpdateObject());
        }

        /// <summary>
        /// Indexing element 0 relies on the class carrying the ModelObject attribute; base classes
        /// are not searched.
        /// </summary>
        static ModelObjectAttribute Metadata
        {
            get { return (typeof(ScrewCapProperties).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute; }
        }

        /// <summary>
        /// ParameterAccessor for the Apply immutable properties check
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<bool> IsImmutable
        {
            // When this is set, Diameter, Height, Offset and Closure are mandatory, and so is
            // ThreadHeight for screwed caps; this view itself does not enforce any of them.
            get { return (new ParameterAccessor<bool>(this, "IsImmutable")); }
        }

        /// <summary>
        /// ParameterAccessor for the Cap is an embedded resource (screw in co2, etc.
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<bool> IsEmbeddedResource
        {
            get { return (new ParameterAccessor<bool>(this, "IsEmbeddedResource")); }
        }

        /// <summary>
        /// ParameterAccessor for the Diameter of the specific cap type. 
        /// 
        /// This parameter is mandatory if the parameter 'Apply immutable
        /// properties check' is set.
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> Diameter
        {
            // A new accessor is built on every read, so the key must match the stored parameter
            // name exactly.
            get { return (new ParameterAccessor<double>(this, "Diameter")); }
        }

        /// <summary>
        /// ParameterAccessor for the Height of the specific cap.
        /// 
        /// This parameter is mandatory if the parameter 'Apply immutable
        /// properties check' is set. Set the 'Thread Height' parameter only
        /// for caps having a thread.
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> Height
        {
            get { return (new ParameterAccessor<double>(this, "Height")); }
        }

        /// <summary>
        /// ParameterAccessor for the height at which a jaw chuck may hold the cap.
        /// 
        /// This parameter is mandatory if the parameter 'Apply immutable
        /// properties check' is set.
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> Offset
        {
            get { return (new ParameterAccessor<double>(this, "Offset")); }
        }

        /// <summary>
        /// ParameterAccessor for the Screw Cap Closure. Screw caps are screwed by default. To apply snap-on caps, select 'unscrewed'.
        /// This information can be used by machines taking over capper duty. However, it is not in general enforced that a particular
        /// cap closure is sufficient for a specific machine to perform the required operations upon the vial.
        /// 
        /// This parameter is mandatory if the parameter 'Apply immutable
        /// properties check' is set.
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<int> Closure
        {
            // Closure is stored as an int; ThreadHeight only becomes mandatory when this holds the
            // screwed value.
            get { return (new ParameterAccessor<int>(this, "Closure")); }
        }

        /// <summary>
        /// ParameterAccessor for the Thread height of the specific cap type. 
        /// 
        /// This parameter is mandatory if the parameter 'Apply immutable
        /// properties check' is set and the closure of the cap is set to
        /// 'screwed'.
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> ThreadHeight
        {
            // Needed only for screwed caps under the immutable check; a snap-on cap leaves it
            // unset.
            get { return (new ParameterAccessor<double>(this, "ThreadHeight")); }
        }

        /// <summary>
        /// ParameterAccessor for the handedness of cap threads.
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<int> ThreadHandedness
        {
            // Stored as a plain int with no range check in this view.
            get { return (new ParameterAccessor<int>(this, "ThreadHandedness")); }
        }

        /// <summary>
        /// ParameterAccessor for the Screwing Speed Factor indicating a factor the capper should screw on a cap if no explicit value is given (strategy.high|low)
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> ScrewingSpeedFactor
        {
            get { return (new ParameterAccessor<double>(this, "ScrewingSpeedFactor")); }
        }

        /// <summary>
        /// ParameterAccessor for the Screwing Force Factor for the selected instance
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> ScrewingForceFactor
        {
            get { return (new ParameterAccessor<double>(this, "ScrewingForceFactor")); }
        }

        /// <summary>
        /// ParameterAccessor for the Unscrewing Speed Factor indicating a factor the capper should unscrew a cap if no explicit value is given (strategy.high|low)
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> UnscrewingSpeedFactor
        {
            get { return (new ParameterAccessor<double>(this, "UnscrewingSpeedFactor")); }
        }

        /// <summary>
        /// ParameterAccessor for the Jaw Chuck Force Factor for the selected instance
        /// </summary>
        public Telbezo.Palplus.PalPlusObjects.ParameterAccessor<double> JawChuckForceFactor
        {
            get { return (new ParameterAccessor<double>(this, "JawChuckForceFactor")); }
        }

    }

}
