/*
 * Activity model object with five parameters: a machine object reference Target, an int Index,
 * doubles PenetrationSpeed and FiberPenetrationDepth, and a bool DoAgitation. Its constructors
 * hand off to ActivityData, TypeName reads the registered name from the ModelObject attribute, and
 * each parameter is a typed accessor created on demand.
 */
using System;
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "StartSpmeAdsorb")]
    public class StartSpmeAdsorb : ActivityData
    {
        #region Constructors

        internal StartSpmeAdsorb(ActivityData dataObject) : base(dataObject) { }

        public StartSpmeAdsorb() : base() { }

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
                return typeof(StartSpmeAdsorb).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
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
            get { return new ParameterAccessor<int>(this, "Index"); }
        }

        /// <summary>
        /// The same key strings appear in StartSpmeDesorb and StartSpmeInject; each class passes
        /// its own instance alongside them.
        /// </summary>
        public ParameterAccessor<double> PenetrationSpeed
        {
            get { return new ParameterAccessor<double>(this, "PenetrationSpeed"); }
        }

        public ParameterAccessor<double> FiberPenetrationDepth
        {
            get { return new ParameterAccessor<double>(this, "FiberPenetrationDepth"); }
        }

        /// <summary>
        /// DoAgitation is the only bool here, and the class puts no limits on any of its
        /// parameters.
        /// </summary>
        public ParameterAccessor<bool> DoAgitation
        {
            get { return new ParameterAccessor<bool>(this, "DoAgitation"); }
        }

        #endregion
    }
}
