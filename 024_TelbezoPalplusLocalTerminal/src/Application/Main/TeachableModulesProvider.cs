/*
 * Walks every machine object tree from the data service depth-first and keeps, on each branch, the
 * first node whose description has the "ITeachTarget" capability. Of those, it keeps only objects
 * exposing at least one teach point for the left or right head, then filters them through the
 * caller's predicate. A PalException is logged rather than thrown, and whatever was collected
 * before it is still returned. A null data service yields an empty array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base.Exceptions;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    /// <summary>
    /// This class provides methods for retrieving PALStrips which are applicable for teaching operations
    /// <seealso cref="DataHandlingScreenModel"/>
    /// <seealso cref="DataHandlingScreenView"/>
    /// </summary>
    class TeachableModulesProvider
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(TeachableModulesProvider).FullName);
        
        /// <summary>
        /// Gets PALModules that have the ITeachTarget Capability Type.
        /// </summary>
        /// <returns>A collection of teachable machine objects.</returns>
        internal IEnumerable<IMachineObjectData> GetTeachablePalModules(IMachineDataService dataService, Predicate<IMachineObjectData> predicate)
        {
            if (dataService != null)
            {
                // Results from all trees gather here; a PalException raised while listing trees or
                // reading teach points stops the remaining trees but keeps the entries already
                // added.
                List<IMachineObjectData> teachTargets = new List<IMachineObjectData>();
                try
                {
                    foreach (var machineObjectTree in dataService.GetMachineObjectTrees())
                    {
                        var  iTeachTargets = FindITeachTargetCapability(machineObjectTree, dataService);
                        if (iTeachTargets != null)
                        {
                            // A target with points on neither head is dropped; one with points on
                            // either head or both is added once.
                            foreach (var iTeachTarget in iTeachTargets)
                            {
                                // only show teachable retractable PALModules that have teach positions for input or output side teach
                                if (iTeachTarget.GetTeachPoints(RobotResources.LeftHead).Any() ||
                                    iTeachTarget.GetTeachPoints(RobotResources.RightHead).Any())
                                {
                                    teachTargets.Add(iTeachTarget);
                                }
                            }
                        }
                    }
                }
                catch (PalException exception)
                {
                    // Catching here means callers never see the exception, only a possibly shorter
                    // list.
                    logger.ErrorException("Unable to retrieve tachable PALmodules: ", exception);
                }

                // Where is lazy, so the predicate runs only when the caller enumerates the result,
                // not during this call.
                return teachTargets.Where(teachTarget => predicate.Invoke(teachTarget));
            }
            else
            {
                return new IMachineObjectData[]{};
            }
        }

        /// <summary>
        /// A matching node is returned itself and its children are not searched, so a teach target
        /// nested inside another is never found. A PalException on this node is logged and the list
        /// collected so far is returned. Each recursive call catches its own errors, so a failing
        /// child drops only its subtree while its siblings are still searched.
        /// </summary>
        private static IEnumerable<IMachineObjectData> FindITeachTargetCapability(ITree<MachineObjectReference> machineObjectTree, IMachineDataService dataService)
        {
            List<IMachineObjectData> iTeachTargets = new List<IMachineObjectData>();
            try
            {
                var machineObjectDescription = dataService.GetMachineObjectDescription(machineObjectTree.Node.DescriptionName);
                if (machineObjectDescription.HasCapability("ITeachTarget"))
                {
                    iTeachTargets.Add(dataService.GetMachineObject(machineObjectTree.Node));
                }
                else
                {
                    foreach (var childTree in machineObjectTree.Children)
                    {
                        iTeachTargets.AddRange(FindITeachTargetCapability(childTree, dataService));
                    }
                }
            }
            catch (PalException exp)
            {
                logger.ErrorException("Couldn't get machine object", exp);
            }
            return iTeachTargets;
        }
    }
}
