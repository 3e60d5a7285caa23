using System.Linq;

using  Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.SchedulerInterface.Script
{
		/// <summary>
		/// This interface is for factories of script instruction parameters. They are derived from IParameterFactory
		/// </summary>
        public interface IScriptParameterFactory : IParameterFactory
        {
            /// <summary>
            /// Adds type, name and unit family information to the general parameter factory
            /// contract.
            /// </summary>
            string BaseType {get; set;}
            string QualifiedName {get; set;}
            string UnitFamily {get; set;}
        }
}
