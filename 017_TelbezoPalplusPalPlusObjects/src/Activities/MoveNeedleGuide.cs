/*
 * Exposes the MoveNeedleGuide activity over ActivityData with a double Movement, a double
 * AccelerationFactor and a bool IsRelativeMovement flag. TypeName is read from the class's
 * ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MoveNeedleGuide")]
    public class MoveNeedleGuide : ActivityData
    {
        #region Construction

        internal MoveNeedleGuide(ActivityData dataObject) : base(dataObject)
        {
        }

        public MoveNeedleGuide()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => 
            typeof(MoveNeedleGuide).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        public ParameterAccessor<double> Movement => new ParameterAccessor<double>(this, "Movement");
        public ParameterAccessor<double> AccelerationFactor => new ParameterAccessor<double>(this, "AccelerationFactor");
        /// <summary>
        /// MovePlunger has the same Movement and IsRelativeMovement keys, but it has a Speed key
        /// where this class has AccelerationFactor.
        /// </summary>
        public ParameterAccessor<bool> IsRelativeMovement => new ParameterAccessor<bool>(this, "IsRelativeMovement");
        #endregion
    }
}
