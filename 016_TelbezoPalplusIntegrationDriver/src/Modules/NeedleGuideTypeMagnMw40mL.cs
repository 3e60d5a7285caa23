/*
 * Exposes a needle guide module's Id and Offset from named entries, each null when absent. Its
 * declaration lists no interfaces and only derives from DynamicModule.
 */
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    [DriverModelObject(DriverModelObjectType.Module, "NeedleGuideTypeMagnMw40mLDescription")]
    public class NeedleGuideTypeMagnMw40mL : DynamicModule
    {
        internal NeedleGuideTypeMagnMw40mL() {}

        /// <summary>
        /// Gets a string that identifies this type of module in the driver model
        /// and for the IModuleDescription.TypeName property.
        /// </summary>
        public static string TypeName { get { return "NeedleGuideTypeMagnMw40mLDescription"; } }

        /// <summary>
        /// Reads this class's own attribute by reflection on every call, and the [0] index throws
        /// if the attribute is removed.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get { return typeof(NeedleGuideTypeMagnMw40mL).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute; }
        }

        public int? Id
        {
            get
            {
                int value;
                // Returns null rather than 0 when no Id entry is found, so an Id of 0 and a
                // missing Id stay distinct.
                if (TryGetValue("Id", out value))
                {
                    return value;
                }
                return null;
            }
        }


		/// <summary>
		/// Offset is the stored EuclideanVector, or null when missing, so callers must check it
		/// before using its components.
		/// </summary>
		public EuclideanVector Offset
		{
			get
			{
				EuclideanVector value;
				if (TryGetValue("Offset", out value))
				{
				    return value;
				}

				return null;
			}
		}
	}

}
