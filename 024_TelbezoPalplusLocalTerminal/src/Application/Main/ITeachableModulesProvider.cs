using System;
using System.Collections.Generic;
using Telbezo.Palplus.PalPlusApi;


namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    /// <summary>
    /// defines a service that must be provided by the system
    /// containing the modules types that are eligible for the Setup Process
    /// </summary>
    public interface ITeachableModulesProvider
    {
        /// <summary>
        /// returns a sequence of machine object data that are eligible for the Setup Process 
        /// </summary>
        /// <param name="dataService">the machine's data service</param>
        /// <param name="predicate">an optional predicate to filter the results</param>
        /// <returns></returns>
        IEnumerable<IMachineObjectData> GetTeachablePalModules(IMachineDataService dataService,
                                                               Predicate<IMachineObjectData> predicate);
    }
}
