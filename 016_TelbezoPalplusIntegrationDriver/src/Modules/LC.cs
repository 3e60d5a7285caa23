using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// The description name here must match TypeName below, because both identify this object in
    /// the instrument model.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "LCDescription")]
    public class LC : DynamicModule
    {
        internal LC() : base()
        {
        }

        /// <summary>
        /// This value must stay equal to the attribute's description string above.
        /// </summary>
        public static string TypeName { get { return "LCDescription"; } }

        /// <summary>
        /// The first output signal raised on injection into the LC.
        /// </summary>
        public IModuleReference Injected1
        {
            get
            {
                IModuleReference val;
                if (base.TryGetValue<IModuleReference>("Injected1", out val))
                    return val;
                return null;
            }
        }

        /// <summary>
        /// The second output signal raised on injection into the LC.
        /// </summary>
        public IModuleReference Injected2
        {
            get
            {
                IModuleReference val;
                if (base.TryGetValue<IModuleReference>("Injected2", out val))
                    return val;
                return null;
            }
        }

        /// <summary>
        /// The third output signal raised on injection into the LC.
        /// </summary>
        public IModuleReference Injected3
        {
            get
            {
                IModuleReference val;
                if (base.TryGetValue<IModuleReference>("Injected3", out val))
                    return val;
                return null;
            }
        }

        /// <summary>
        /// The fourth output signal raised on injection into the LC.
        /// </summary>
        public IModuleReference Injected4
        {
            get
            {
                IModuleReference val;
                if (base.TryGetValue<IModuleReference>("Injected4", out val))
                    return val;
                return null;
            }
        }

        /// <summary>
        /// The input signal of the LC telling it is ready.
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
