using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// The attribute ties this class to its TypeName; Metadata below reads it back and fails if it
    /// is removed.
    /// </summary>
    [ModelObject (ModelObjectType.MachineObject, TypeName)]
    public class Position : MachineObjectData, ICopyable, ICreatable, ITeachable, ITeachTarget
    {

        /// <summary>
        /// Displayed type name for the Position machine object within the Process Manager.
        /// </summary>
        public const string TypeName = "PositionDescription";


        internal Position (MachineObjectData dataObject)
            : base (dataObject)
        {
        }


        /// <summary>
        /// Hides the base method with "new" so callers get a Position instead of a plain
        /// MachineObjectData.
        /// </summary>
        new public Position CreateUpdateObject ()
        {
            // The cast is required: without it the call binds to this same method and recurses
            // until the stack overflows.
            return ((MachineObjectData)this).CreateUpdateObject ().ToModelObject<Position> ();
        }




        /// <summary>
        /// Uses the description attributes of this class and returns its ModelObject attribute.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            // Indexing [0] throws if the ModelObject attribute is missing; passing false ignores
            // attributes inherited from base classes.
            get { return typeof (Position).GetCustomAttributes (typeof (ModelObjectAttribute), false) [0] as ModelObjectAttribute; }
        }
    }
}
