/*
 * Activity model object with three parameters: a machine object reference Target, an int Index and
 * a double FiberPenetrationDepth. Its model object name comes from the ModelObject attribute
 * through reflection, and every parameter is a fresh typed accessor keyed by a string equal to its
 * property name.
 */
using System;
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "SpmeCheckFiberExposure")]
    public class SpmeCheckFiberExposure : ActivityData
    {
        #region Constructors

        internal SpmeCheckFiberExposure(ActivityData dataObject) : base(dataObject) { }

        public SpmeCheckFiberExposure() : base() { }

        #endregion

        #region Supporting Static ReadOnly Fields (for user convenience)

        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        #endregion

        #region Private Properties

        private static ModelObjectAttribute Metadata
        {
            get
            {
                return typeof(SpmeCheckFiberExposure).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region ParameterAccessors

        public ParameterAccessor<MachineObjectReference> Target
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); }
        }

        public ParameterAccessor<int> Index
        {
            // The int type argument restricts Index to whole numbers; this class adds no bounds,
            // so negative values are not rejected here.
            get { return new ParameterAccessor<int>(this, "Index"); }
        }

        public ParameterAccessor<double> FiberPenetrationDepth
        {
            get { return new ParameterAccessor<double>(this, "FiberPenetrationDepth"); }
        }

        #endregion
    }
}
