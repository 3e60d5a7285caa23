using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// GSTTduInjector MachineObject
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, GSTTduInjector.TypeName)]
    public class GSTTduInjector : MachineObjectData, IComposite, ICopyable, ICreatable, IInjector, IPenetratable, IMoveTarget, ILinerInjector, IVolatileObjectFactory, IObjectContainer, IMinPenetrationDepthTarget, IObstacle, ITeachable, ITeachTarget
    {
        /// <summary>
        /// TypeName SYS-ObjectDataType Telbezo.Palplus.PalPlusObject-MachineObject-GSTTduInjector
        /// </summary>
        public const string TypeName = "GSTTduInjectorDescription";

        /// <summary>
        /// Internal constructor: instances are made only by factory code in this assembly that
        /// wraps an existing description.
        /// </summary>
        internal GSTTduInjector(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

		/// <summary>
		/// Creates an independent copy of this ModelObject.
		/// </summary>
		/// <returns>An independent copy of this ModelObject.</returns>
		public new GSTTduInjector CreateUpdateObject()
		{
			// Rewraps the untyped base copy so the caller gets a GSTTduInjector with its typed
			// accessors.
			return base.CreateUpdateObject().ToModelObject<GSTTduInjector>();
		}

		/// <summary>
		/// Metadata from the ModelObjectAttribute.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Throws if the ModelObject attribute is removed, because [0] assumes it is
				// present.
				return typeof(GSTTduInjector).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'PositionTolerance' Parameter.
		/// </summary>
		public ParameterAccessor<double> PositionTolerance
		{
			get
			{
				return new ParameterAccessor<double>(this, "PositionTolerance");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'MinNdlPenetrDepth' Parameter.
		/// </summary>
		public ParameterAccessor<double> MinNdlPenetrDepth
		{
			get
			{
				// Minimum needle penetration depth, the value that backs
				// IMinPenetrationDepthTarget.
				return new ParameterAccessor<double>(this, "MinNdlPenetrDepth");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'MaxIndex' Parameter.
		/// </summary>
		public ParameterAccessor<int> MaxIndex
		{
			get
			{
				return new ParameterAccessor<int>(this, "MaxIndex");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'LinerType' Parameter.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> LinerType
		{
			get
			{
				// LinerType is a reference to another machine object, matching ILinerInjector.
				return new ParameterAccessor<MachineObjectReference>(this, "LinerType");
			}
		}
    }
}
