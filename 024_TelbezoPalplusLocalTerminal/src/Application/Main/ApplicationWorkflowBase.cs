/*
 * Collects the machine objects a teach workflow must visit and counts their teach points, for use
 * by derived screen workflows. Each main module is added in input order. A module with the
 * IForceTeachChildren capability also has its children fetched through the controller's data
 * service and appended after it. For other modules, the count is adjusted by the number of teach
 * points on the chosen arm's head.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.LocalTerminal;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Task;
using Telbezo.Palplus.PalPlusApi.Task.Collections;
using Telbezo.Palplus.PalPlusApi.Task.Executable;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    /// <summary>
    /// Provides capabilities that are commonly used by the workflows of this
    /// application.  
    /// </summary>
    public abstract class ApplicationWorkflowBase : AbstractScreenWorkflow
    {
        protected ApplicationWorkflowBase(ControllerBase controller)
            : base(controller)
        {
        }

        internal TerminalController Controller
        {
            // The as cast yields null when the base controller is not a TerminalController, so
            // callers such as GetModulesIncludingChildrenWithOwnPosition would then fail on member
            // access.
            get { return base.Controller as TerminalController; }
        }

        internal IEnumerable<IMachineObjectData> GetModulesIncludingChildrenWithOwnPosition(
            IEnumerable<IMachineObjectData> mainTeachModules,
            bool isLeftArm,
            out int teachPointCount)
        {
            teachPointCount = 0;
            var list = new List<IMachineObjectData>();

            foreach (var mainModule in mainTeachModules)
            {
                list.Add(mainModule);
                // Each main module counts once here; in the else branch its count is adjusted by
                // teach points minus one, e.g. 3 head teach points give 1 + 2 = 3 in total.
                teachPointCount++;

                //forced teach children
                if (mainModule.MachineObjectDescription.HasCapability("IForceTeachChildren"))
                {
                    var childOffsetFromParentObjectName = "";

                    var forceTeach = mainModule.ToModelObject<IForceTeachChildren>();
                    if (forceTeach.ChildNameZeroOffsetToParent.HasValue)
                    {
                        childOffsetFromParentObjectName = forceTeach.ChildNameZeroOffsetToParent.Value;
                    }

                    // Every child except the one whose name equals ChildNameZeroOffsetToParent is
                    // added and counted once, each resolved by a separate data-service lookup.
                    foreach (var childReference in mainModule.Children)
                    {
                        var child = Controller.MachineServices.DataService.GetMachineObject(childReference);
                        if (childOffsetFromParentObjectName != child.Name)
                        {
                            list.Add(child);
                            teachPointCount++;
                        }
                    }
                }
                else
                {
                    //add second teach position if any
                    teachPointCount += (mainModule
                        .GetTeachPoints(isLeftArm
                            ? RobotResources.LeftHead
                            : RobotResources.RightHead).Count() - 1);
                }
            }
            // The count can differ from the list length, because non-forced modules contribute
            // their extra teach points without adding list entries.
            return list;
        }

    }
}
