/*
 * Typed wrapper for the "ApproachObject" activity, the widest of these views. It holds a target
 * and index, a cover-plate flag, a motion factor and option, three axis offsets and a flag for
 * carrying an attached object into a container. The class keeps no fields, and each getter builds
 * a new ParameterAccessor over this object with a key equal to the property name.
 */
using System;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "ApproachObject")]
    public class ApproachObject : ActivityData
    {
        /// <summary>
        /// The internal constructor passes existing activity data to the base so a generic
        /// ActivityData can be read as this type. The public one uses the base's default
        /// construction.
        /// </summary>
        internal ApproachObject(ActivityData dataObject)
            : base(dataObject)
        {
        }

        public ApproachObject()
        {
        }

        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        static ModelObjectAttribute Metadata
        {
            get
            {
                return typeof(ApproachObject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> Target
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); }
        }

        public ParameterAccessor<int> Index
        {
            get { return new ParameterAccessor<int>(this, "Index"); }
        }

        public ParameterAccessor<bool> OpenCoverPlate
        {
            get { return new ParameterAccessor<bool>(this, "OpenCoverPlate"); }
        }

        public ParameterAccessor<double> MotionFactor
        {
            get { return new ParameterAccessor<double>(this, "MotionFactor"); }
        }

        public ParameterAccessor<int> MotionOption
        {
            get { return new ParameterAccessor<int>(this, "MotionOption"); }
        }

        /// <summary>
        /// OffsetX, OffsetY and OffsetZ differ only in their key strings, and each key is passed to
        /// the accessor unchanged.
        /// </summary>
        public ParameterAccessor<double> OffsetX
        {
            get { return new ParameterAccessor<double>(this, "OffsetX"); }
        }

        public ParameterAccessor<double> OffsetY
        {
            get { return new ParameterAccessor<double>(this, "OffsetY"); }
        }

        public ParameterAccessor<double> OffsetZ
        {
            get { return new ParameterAccessor<double>(this, "OffsetZ"); }
        }

        public ParameterAccessor<bool> TransportAttachedObjectIntoContainer
        {
            get { return new ParameterAccessor<bool>(this, "TransportAttachedObjectIntoContainer"); }
        }
    }
}
