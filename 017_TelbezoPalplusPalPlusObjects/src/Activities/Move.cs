/*
 * Exposes the Move activity over ActivityData. Its parameters are a Vector destination from the
 * Mathematics namespace, double Speed and MovementTimeout values, a bool ForceStrategy flag beside
 * an int Strategy, and an int Part. TypeName is read from the ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "Move")]
    public class Move : ActivityData
    {
        #region Construction

        internal Move(ActivityData dataObject) : base(dataObject)
        {
        }

        public Move()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => 
            typeof(Move).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        /// <summary>
        /// Destination carries a whole Vector in one parameter, whereas MoveAbsolute splits its
        /// target into three double keys.
        /// </summary>
        public ParameterAccessor<Vector> Destination => new ParameterAccessor<Vector>(this, "Destination");
        public ParameterAccessor<double> Speed => new ParameterAccessor<double>(this, "Speed");
        public ParameterAccessor<double> MovementTimeout => new ParameterAccessor<double>(this, "MovementTimeout");
        public ParameterAccessor<bool> ForceStrategy => new ParameterAccessor<bool>(this, "ForceStrategy");
        /// <summary>
        /// Strategy and Part are plain ints, and this class checks no range or allowed set for
        /// either.
        /// </summary>
        public ParameterAccessor<int> Strategy => new ParameterAccessor<int>(this, "Strategy");
        public ParameterAccessor<int> Part => new ParameterAccessor<int>(this, "Part");
        #endregion
    }
}
