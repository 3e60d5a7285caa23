/*
 * Wraps an existing machine-object data record as a typed pre-taught obstacle and exposes its
 * numeric geometry parameters as double accessors. All state stays in the MachineObjectData base,
 * and each property only pairs this instance with a fixed parameter key. CreateUpdateObject goes
 * through the base and then converts the result back to this type.
 */
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    [ModelObject (ModelObjectType.MachineObject, TypeName)]
    public class PreTaughtObstacle : MachineObjectData, ICopyable, ICreatable, IObstacle, IPreTaughtObstacle
    {

        /// <summary>
        /// Displayed type name for the PreTaughtObstacle machine object within the Process Manager.
        /// </summary>
        public const string TypeName = "PreTaughtObstacleDescription";


        /// <summary>
        /// Internal, so only code in this assembly can wrap a record; the record passes unchanged
        /// to the base constructor.
        /// </summary>
        internal PreTaughtObstacle (MachineObjectData dataObject)
            : base (dataObject)
        {
        }


        new public PreTaughtObstacle CreateUpdateObject ()
        {
            // The cast is required because this method hides the base one with new; without it the
            // call would bind to this method again and recurse until the stack overflows.
            return ((MachineObjectData)this).CreateUpdateObject ().ToModelObject<PreTaughtObstacle> ();
        }




        /// <summary>
        /// Uses the description attributes of this class and returns its ModelObject attribute.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            // Reflection runs on every read and nothing is cached; with inherit set to false only
            // the attribute placed on this class counts.
            get { return typeof (PreTaughtObstacle).GetCustomAttributes (typeof (ModelObjectAttribute), false) [0] as ModelObjectAttribute; }
        }


        /// <summary>
        /// The string is the parameter key; it matches the property name only by convention, so
        /// renaming the property leaves the key unchanged.
        /// </summary>
        public ParameterAccessor<double> CenterX
        {
            get { return new ParameterAccessor<double> (this, "CenterX"); }
        }


        public ParameterAccessor<double> CenterY
        {
            get { return new ParameterAccessor<double> (this, "CenterY"); }
        }


        public ParameterAccessor<double> OriginZ
        {
            get { return new ParameterAccessor<double> (this, "OriginZ"); }
        }


        public ParameterAccessor<double> ExtensionX
        {
            get { return new ParameterAccessor<double> (this, "ExtensionX"); }
        }


        public ParameterAccessor<double> ExtensionY
        {
            get { return new ParameterAccessor<double> (this, "ExtensionY"); }
        }


        public ParameterAccessor<double> ExtensionZ
        {
            get { return new ParameterAccessor<double> (this, "ExtensionZ"); }
        }


        public ParameterAccessor<double> SafetyMargin
        {
            get { return new ParameterAccessor<double> (this, "SafetyMargin"); }
        }
    }
}
