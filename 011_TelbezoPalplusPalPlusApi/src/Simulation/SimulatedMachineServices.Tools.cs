using System;
using System.Collections.Generic;
using System.Linq;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusApi.Simulation
{
    /// <summary>
    /// The tools of the simulated machine: tool calibrations, the smart syringe's product
    /// number, tools the machine does not find, and the magnet plates of stack drawers.
    /// </summary>
    partial class SimulatedMachineServices
    {
        /// <summary>
        /// Stores the calibration vector and the reference point it was taken against on the tool,
        /// for the head that calibrated it.
        /// </summary>
        public override void SetToolCalibration(RobotResources robotResource, MachineObjectReference machineObjectReference, Vector calibration, int referencePointId)
        {
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }

            if (robotResource != RobotResources.LeftHead && robotResource != RobotResources.RightHead)
            {
                throw new ArgumentException(string.Format("No tool calibration available for {0}", robotResource), "robotResource");
            }

            var tool = GetStoredMachineObject(machineObjectReference);
            string head = robotResource == RobotResources.LeftHead ? "LeftHead" : "RightHead";
            tool.SetValue("Calibration" + head, calibration);
            tool.SetValue("ReferencePointId" + head, referencePointId);
            FireMachineObjectChanged(new MachineObjectEventArgs(tool, tool.Parent, MachineObjectChangedType.MachineObjectModified));
        }

        /// <summary>
        /// Moves the magnet plate of the stack drawer to the given side.
        /// </summary>
        public override void SetStackDrawerMagnetPlateLocation(MachineObjectReference stackDrawer, StackDrawerMagnetPlateLocation location)
        {
            if (stackDrawer == null)
            {
                throw new ArgumentNullException("stackDrawer");
            }

            var drawer = GetStoredMachineObject(stackDrawer);
            drawer.SetValue("MagnetPlateLocation", (int)location);
            FireMachineObjectChanged(new MachineObjectEventArgs(drawer, drawer.Parent, MachineObjectChangedType.MachineObjectModified));
        }

        /// <summary>
        /// Writes the new product number (the syringe type shown) into the smart syringe of the
        /// tool; false when the tool has no smart syringe.
        /// </summary>
        private bool ModifySmartSyringeProductNumber(Guid toolId, string newProductNumber)
        {
            var tool = this._objectDataCache.GetMachineObject(toolId);
            if (tool == null)
            {
                throw new PalResourceNotAvailableException("Unknown tool " + toolId);
            }

            var smartSyringeReference = tool.Children.FirstOrDefault(child => child.DescriptionName == "SmartSyringeDescription");
            if (smartSyringeReference == null)
            {
                return false;
            }

            var smartSyringe = GetStoredMachineObject(smartSyringeReference);
            smartSyringe.SetValue("ProductNumber", newProductNumber);
            FireMachineObjectChanged(new MachineObjectEventArgs(smartSyringe, smartSyringe.Parent, MachineObjectChangedType.MachineObjectModified));
            return true;
        }

        /// <summary>
        /// The configured tools the machine does not find: those neither mounted on a tool control
        /// nor parked in a park slot.
        /// </summary>
        private IEnumerable<MachineObjectReference> UnavailableTools()
        {
            return GetMachineObjects(MachineObjectReference.FromCapability("ITool"))
                .Where(tool => tool.Parent == null)
                .Select(tool => tool.GetReference())
                .ToList();
        }

        /// <summary>
        /// The tool the user took off the head by hand; mounting by hand puts it back.
        /// </summary>
        private IMachineObjectData toolTakenOffByHand;

        /// <summary>
        /// The user takes the tool off the head of the arm ("machineObject") by hand, or puts the
        /// tool taken off before (else an unavailable tool) back on.
        /// </summary>
        private void MountOrUnmountToolManually(IActivityData activity)
        {
            var arm = GetMachineObject(activity.GetParameter<MachineObjectReference>("machineObject").Value);
            var toolControlReference = arm.Children.FirstOrDefault(child => GetMachineObjectDescription(child.DescriptionName).HasCapability("IToolControl"));
            if (toolControlReference == null)
            {
                throw new PalResourceNotAvailableException("No tool control on " + arm.GetReference());
            }

            var toolControl = GetStoredMachineObject(toolControlReference);
            var mountedReference = toolControl.Children.FirstOrDefault(child => GetMachineObjectDescription(child.DescriptionName).HasCapability("ITool"));
            bool mount = activity.ActivityName == "MountManuallyTool";
            if (mount && mountedReference == null)
            {
                var tool = toolTakenOffByHand ?? UnavailableTools().Select(reference => GetMachineObject(reference)).FirstOrDefault();
                if (tool != null)
                {
                    TestMountToolOnHead(tool, true);
                    toolTakenOffByHand = null;
                }
            }
            else if (!mount && mountedReference != null)
            {
                toolTakenOffByHand = GetMachineObject(mountedReference);
                TestMountToolOnHead(toolTakenOffByHand, false);
            }

            toolControl.SetValue("ToolPresent", toolControl.Children.Any(child => GetMachineObjectDescription(child.DescriptionName).HasCapability("ITool")));
            FireMachineObjectChanged(new MachineObjectEventArgs(toolControl, toolControl.Parent, MachineObjectChangedType.MachineObjectModified));
        }

        private MachineObjectData GetStoredMachineObject(MachineObjectReference reference)
        {
            var machineObject = this._objectDataCache.GetMachineObject(reference.ObjectId) as MachineObjectData;
            if (machineObject == null)
            {
                throw new PalResourceNotAvailableException("Unknown machine object " + reference);
            }

            return machineObject;
        }
    }
}
