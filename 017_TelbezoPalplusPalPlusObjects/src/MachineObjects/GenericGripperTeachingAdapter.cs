using System.Xml.Serialization;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Implements IAutomaticallyCreated and IUnique but not ICopyable or ICreatable, so it is not
    /// meant to be made or copied like the other types.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class GenericGripperTeachingAdapter :
        MachineObjectData,
        IAutomaticallyCreated,
        IComposite,
        IToolTipType,
        IUnique
    {
        #region |  TypeName  |  
        /// <summary>
        /// Stored descriptions are matched on this key.
        /// </summary>
        public const string TypeName = "GenericGripperTeachingAdapterDescription";
        #endregion

        #region |  Construction / Descruction  |  
        #region |  Construction  |  
        internal GenericGripperTeachingAdapter(MachineObjectData dataObject)
            : base(dataObject) { }
        #endregion
        #endregion

        #region |  CreateUpdateObject  |  
        /// <summary>
        /// Gets an updateable <see cref="GenericGripperTeachingAdapter" /> for the described entity.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The returned object can be changed and passed to <see cref="MachineObjectData.Update" /> to modify the described entity.
        /// </para>
        /// </remarks>
        /// <returns>
        /// An updateable <see cref="GenericGripperTeachingAdapter" />.
        /// </returns>
        /// <seealso cref="MachineObjectData.Update" />
        public new GenericGripperTeachingAdapter CreateUpdateObject()
        {
            // Even without ICreatable, this still gives an editable copy for Update.
            return base.CreateUpdateObject().ToModelObject<GenericGripperTeachingAdapter>();
        }
        #endregion

        #region |  Metadata  |  
        // Metadata contains information we can retrieve from MODEL_OBJECT_ATTRIBUTES
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Needs the ModelObjectAttribute on this class itself; inherit is false.
                return typeof(GenericGripperTeachingAdapter).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region |  Parameters  |  
        /// <summary>
        /// Integer identity kept as an ordinary parameter and editable through the accessor like
        /// any other value.
        /// </summary>
        public ParameterAccessor<int> Id
        {
            get { return new ParameterAccessor<int>(this, "Id"); }
        }

        public ParameterAccessor<Vector> Offset
        {
            get { return new ParameterAccessor<Vector>(this, "Offset"); }
        }
        #endregion
    }
}
