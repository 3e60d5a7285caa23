/*
 * Parameters here are a double Speed, a machine object reference VortexMixer and a bool State,
 * each reached through a typed accessor keyed by the matching string. The class keeps no fields of
 * its own: the constructors hand off to ActivityData, and TypeName reads the registered name from
 * the ModelObject attribute.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "SetVortexMixer")]
    public class SetVortexMixer : ActivityData
    {
        #region Constructors

        internal SetVortexMixer(ActivityData dataObject) : base(dataObject) { }

        public SetVortexMixer() : base() { }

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
                // Only attributes declared on this class are searched; the [0] index throws
                // IndexOutOfRangeException if the ModelObject attribute is missing.
                return typeof(SetVortexMixer).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region ParameterAccessors

        public ParameterAccessor<double> Speed
        {
            get { return new ParameterAccessor<double>(this, "Speed"); }
        }

        public ParameterAccessor<MachineObjectReference> VortexMixer
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "VortexMixer"); }
        }

        public ParameterAccessor<bool> State
        {
            get { return new ParameterAccessor<bool>(this, "State"); }
        }

        #endregion
    }
}
