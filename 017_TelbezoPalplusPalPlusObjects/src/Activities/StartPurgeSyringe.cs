/*
 * Activity model object with a single int parameter keyed "Timer". The constructors pass through
 * to ActivityData, and TypeName returns the name held in the ModelObject attribute.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "StartPurgeSyringe")]
    public class StartPurgeSyringe : ActivityData
    {
        #region Constructors

        internal StartPurgeSyringe(ActivityData dataObject) : base(dataObject) { }

        public StartPurgeSyringe() : base() { }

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
                return typeof(StartPurgeSyringe).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region ParameterAccessors

        public ParameterAccessor<int> Timer
        {
            // Timer is typed int, so fractional values cannot be expressed through this accessor;
            // a new accessor is built on every read.
            get { return new ParameterAccessor<int>(this, "Timer"); }
        }

        #endregion
    }
}
