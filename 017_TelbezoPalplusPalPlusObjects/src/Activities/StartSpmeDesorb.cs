/*
 * Activity model object with a machine object reference Target and doubles PenetrationSpeed and
 * FiberPenetrationDepth; unlike StartSpmeAdsorb, it has no Index or DoAgitation parameter.
 * TypeName reads the registered name from the ModelObject attribute, and each parameter is a typed
 * accessor keyed by its string name.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "StartSpmeDesorb")]
    public class StartSpmeDesorb : ActivityData
    {
        #region Constructors

        internal StartSpmeDesorb(ActivityData dataObject) : base(dataObject) { }

        public StartSpmeDesorb() : base() { }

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
                // Reflection runs on every TypeName read; the [0] index throws if the ModelObject
                // attribute is removed.
                return typeof(StartSpmeDesorb).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region ParameterAccessors

        public ParameterAccessor<MachineObjectReference> Target
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); }
        }

        public ParameterAccessor<double> PenetrationSpeed
        {
            get { return new ParameterAccessor<double>(this, "PenetrationSpeed"); }
        }

        public ParameterAccessor<double> FiberPenetrationDepth
        {
            get { return new ParameterAccessor<double>(this, "FiberPenetrationDepth"); }
        }

        #endregion
    }
}
