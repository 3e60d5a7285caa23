/*
 * Activity model object with a single parameter, a machine object reference keyed "Target". It can
 * be created empty or, inside this assembly, from another ActivityData, and TypeName returns the
 * name stored in its ModelObject attribute.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "StartBubbleDetector")]
    public class StartBubbleDetector : ActivityData
    {
        #region Constructors

        internal StartBubbleDetector(ActivityData dataObject) : base(dataObject) { }

        public StartBubbleDetector() : base() { }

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
                // Reflection runs on each TypeName read; nothing caches the attribute, and the [0]
                // index throws if it is removed.
                return typeof(StartBubbleDetector).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region ParameterAccessors

        public ParameterAccessor<MachineObjectReference> Target
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); }
        }

        #endregion
    }
}
