/*
 * Typed wrapper over MachineObjectData for a workspace object that declares IAutomaticallyCreated
 * along with copy, create, obstacle and unique interfaces. It adds no parameter accessors beyond
 * the shared constructor, CreateUpdateObject conversion and Metadata lookup.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class CitiusWorkspace : MachineObjectData,  IAutomaticallyCreated,  ICopyable,  ICreatable,  IObstacle,  IUnique
    {
        public const string TypeName = "CitiusWorkspaceDescription";

        internal CitiusWorkspace(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        public new CitiusWorkspace CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<CitiusWorkspace>();
        }

        private static ModelObjectAttribute Metadata
        {
            get { return ((ModelObjectAttribute)(typeof(CitiusWorkspace).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0])); }
        }
    }
}
