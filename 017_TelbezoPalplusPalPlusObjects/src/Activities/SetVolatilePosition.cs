/*
 * Activity model object with five parameters: machine object references Target and Position, ints
 * Type and PositionIndex, and a bool OnTopOfPosition. Each accessor is built fresh from this
 * instance and its key string, and TypeName reports the name held in the ModelObject attribute,
 * read by reflection.
 */
using System;
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "SetVolatilePosition")]
    public class SetVolatilePosition : ActivityData
    {
        #region Constructors

        internal SetVolatilePosition(ActivityData dataObject) : base(dataObject) { }

        public SetVolatilePosition() : base() { }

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
                return typeof(SetVolatilePosition).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region ParameterAccessors

        public ParameterAccessor<MachineObjectReference> Target
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); }
        }

        /// <summary>
        /// In expressions inside this class the simple name Type binds to this property, so a
        /// static call on System.Type written here needs the full name even though System is
        /// imported.
        /// </summary>
        public ParameterAccessor<int> Type
        {
            get { return new ParameterAccessor<int>(this, "Type"); }
        }

        /// <summary>
        /// Position is a reference to a machine object, while PositionIndex is a separate int key;
        /// nothing here relates the two.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Position
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Position"); }
        }

        public ParameterAccessor<int> PositionIndex
        {
            get { return new ParameterAccessor<int>(this, "PositionIndex"); }
        }

        public ParameterAccessor<bool> OnTopOfPosition
        {
            get { return new ParameterAccessor<bool>(this, "OnTopOfPosition"); }
        }

        #endregion
    }
}
