using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Moves the robot arm up to its minimum retract height.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "MoveToMinRetrHeight")]
    public class MoveToMinRetrHeight : ActivityData
    {
        internal MoveToMinRetrHeight(ActivityData dataObject) : base(dataObject) { }
        public MoveToMinRetrHeight() : base() { }

        /// <summary>
        /// The name associated with the MoveToMinRetrHeight activity.
        /// </summary>
        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                return (typeof(MoveToMinRetrHeight).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }
    }
}
