using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Registered under TypeName; Metadata reads the attribute back.
    /// </summary>
    [ModelObject (ModelObjectType.MachineObject, TypeName)]
    public class PWMOutputEvent : MachineObjectData, IGasValve, IUnique
    {

        /// <summary>
        /// Displayed type name for the PWMOutputEvent machine object within the Process Manager.
        /// </summary>
        public const string TypeName = "PWMOutputEventDescription";


        internal PWMOutputEvent (MachineObjectData dataObject)
            : base (dataObject)
        {
        }


        /// <summary>
        /// The base call must go through the cast, or it resolves to this hiding method and
        /// recurses.
        /// </summary>
        new public PWMOutputEvent CreateUpdateObject ()
        {
            return ((MachineObjectData)this).CreateUpdateObject ().ToModelObject<PWMOutputEvent> ();
        }




        /// <summary>
        /// Uses the description attributes of this class and returns its ModelObject attribute.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            // Indexing [0] throws when the attribute is missing.
            get { return typeof (PWMOutputEvent).GetCustomAttributes (typeof (ModelObjectAttribute), false) [0] as ModelObjectAttribute; }
        }


        /// <summary>
        /// The quoted name must match the stored parameter. Each read returns a new accessor bound
        /// to this object.
        /// </summary>
        public ParameterAccessor<bool> SignalOn
        {
            get { return new ParameterAccessor<bool> (this, "SignalOn"); }
        }


        public ParameterAccessor<double> OutputVoltage
        {
            get { return new ParameterAccessor<double> (this, "OutputVoltage"); }
        }
    }
}
