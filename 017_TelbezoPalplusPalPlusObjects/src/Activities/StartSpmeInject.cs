/*
 * Activity model object with five parameters: a machine object reference Target, doubles
 * PenetrationSpeed and FiberPenetrationDepth, a machine object reference InjectedSignal and an int
 * InjectedSignalMode. The constructors pass through to ActivityData, and TypeName and the
 * accessors follow the same reflection and key-string pattern as the other activity classes.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "StartSpmeInject")]
    public class StartSpmeInject : ActivityData
    {
        #region Constructors

        internal StartSpmeInject(ActivityData dataObject) : base(dataObject) { }

        public StartSpmeInject() : base() { }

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
                return typeof(StartSpmeInject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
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

        /// <summary>
        /// InjectedSignal is a reference to a machine object rather than a value; its mode is held
        /// separately under its own key.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> InjectedSignal
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "InjectedSignal"); }
        }

        /// <summary>
        /// The mode is a plain int with no named values or range check in this class.
        /// </summary>
        public ParameterAccessor<int> InjectedSignalMode
        {
            get { return new ParameterAccessor<int>(this, "InjectedSignalMode"); }
        }

        #endregion
    }
}
