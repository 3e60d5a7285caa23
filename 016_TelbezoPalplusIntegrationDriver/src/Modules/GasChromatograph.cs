using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// The description name here must match TypeName below, because both identify this object in
    /// the instrument model.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "GCDescription")]
    public class GasChromatograph : DynamicModule
    {
        internal GasChromatograph() : base()
        {
        }

        /// <summary>
        /// This value must stay equal to the attribute's description string above.
        /// </summary>
        public static string TypeName { get { return "GCDescription"; } }

        /// <summary>
        /// The output signal raised when the sample is injected into the GC.
        /// </summary>
        public IModuleReference Injected
        {
            get
            {
                IModuleReference val;
                if (base.TryGetValue<IModuleReference>("Injected", out val))
                    return val;
                return null;
            }
        }

        /// <summary>
        /// The input signal of the GC telling it is ready.
        /// </summary>
        public IModuleReference Ready
        {
            get
            {
                IModuleReference val;
                if (base.TryGetValue<IModuleReference>("Ready", out val))
                    return val;
                return null;
            }
        }
    }
}
