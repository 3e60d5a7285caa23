/*
 * Typed wrapper for the "ApproachFlipTubeWithTip" activity, exposing a target machine object, an
 * integer index and two double offsets for the initial approach along Y and Z. The class has no
 * fields, so every value lives in what the base holds and is reached through a new accessor on
 * each property call.
 */
using System;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "ApproachFlipTubeWithTip")]
    public class ApproachFlipTubeWithTip : ActivityData
    {
        internal ApproachFlipTubeWithTip(ActivityData dataObject)
            : base(dataObject)
        {
        }

        public ApproachFlipTubeWithTip()
        {
        }

        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        /// <summary>
        /// Element zero of the returned array is read without a length check, so the ModelObject
        /// attribute on this class must stay in place or this getter throws.
        /// </summary>
        static ModelObjectAttribute Metadata
        {
            get
            {
                return typeof(ApproachFlipTubeWithTip).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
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

        public ParameterAccessor<double> InitialApproachOffsetY
        {
            get { return new ParameterAccessor<double>(this, "InitialApproachOffsetY"); }
        }

        public ParameterAccessor<double> InitialApproachOffsetZ
        {
            get { return new ParameterAccessor<double>(this, "InitialApproachOffsetZ"); }
        }
    }
}
