/*
 * Activity model object with four parameters: an int Index, doubles FlowRate and Volume, and a
 * machine object reference keyed "machineObject". Each parameter comes back as a typed accessor
 * built from this instance and its key, and TypeName reads the registered name from the
 * ModelObject attribute.
 */
using System;
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "StartPumpUtility")]
    public class StartPumpUtility : ActivityData
    {
        #region Constructors

        internal StartPumpUtility(ActivityData dataObject) : base(dataObject) { }

        public StartPumpUtility() : base() { }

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
                return typeof(StartPumpUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region ParameterAccessors

        public ParameterAccessor<int> Index
        {
            get { return new ParameterAccessor<int>(this, "Index"); }
        }

        /// <summary>
        /// FlowRate and Volume are independent doubles here; the class neither relates them nor
        /// checks for zero or negative values.
        /// </summary>
        public ParameterAccessor<double> FlowRate
        {
            get { return new ParameterAccessor<double>(this, "FlowRate"); }
        }

        public ParameterAccessor<double> Volume
        {
            get { return new ParameterAccessor<double>(this, "Volume"); }
        }

        public ParameterAccessor<MachineObjectReference> MachineObject
        {
            // Only this key starts lower case; the other three match their property names exactly.
            get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); }
        }

        #endregion
    }
}
