/*
 * Activity model object with a machine object reference Target and three int parameters:
 * NumberOfExcpectedLevelChanges, BubbleFilter and CompareOption. Instances start empty or are
 * built from another ActivityData, TypeName reads the attribute name by reflection, and each
 * parameter is a typed accessor created per read.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "StopBubbleDetector")]
    public class StopBubbleDetector : ActivityData
    {
        #region Constructors

        internal StopBubbleDetector(ActivityData dataObject) : base(dataObject) { }

        public StopBubbleDetector() : base() { }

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
                return typeof(StopBubbleDetector).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region ParameterAccessors

        public ParameterAccessor<MachineObjectReference> Target
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); }
        }

        public ParameterAccessor<int> NumberOfExcpectedLevelChanges
        {
            // The key string repeats the property name letter for letter; editing either spelling
            // alone makes them differ, and only the string is passed to the accessor.
            get { return new ParameterAccessor<int>(this, "NumberOfExcpectedLevelChanges"); }
        }

        public ParameterAccessor<int> BubbleFilter
        {
            get { return new ParameterAccessor<int>(this, "BubbleFilter"); }
        }

        /// <summary>
        /// BubbleFilter and CompareOption are plain ints here, with no named values or range
        /// defined for them in this class.
        /// </summary>
        public ParameterAccessor<int> CompareOption
        {
            get { return new ParameterAccessor<int>(this, "CompareOption"); }
        }

        #endregion
    }
}
