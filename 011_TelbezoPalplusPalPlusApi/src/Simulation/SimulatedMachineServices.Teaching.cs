using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi.Offline;

namespace Telbezo.Palplus.PalPlusApi.Simulation
{
    /// <summary>
    /// Teaching on the simulated machine: the teaching adapter of tools taught with one, the park
    /// slot that senses the tool the head holds in it, and the backups on the USB disk.
    /// </summary>
    partial class SimulatedMachineServices
    {
        private const string BackupFolder = "Backup";

        /// <summary>
        /// The user mounts or removes the teaching adapter on the tool: the tool reports the
        /// adapter as mounted once it is installed and as not mounted once it is removed; the
        /// preparing steps leave it as it is.
        /// </summary>
        public override void ExecuteToolTeachingAdapterAction(MachineObjectReference machineObjectReference, ToolTeachingAdapterAction action)
        {
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }

            var tool = GetStoredMachineObject(machineObjectReference);
            if (!tool.MachineObjectDescription.HasCapability("IToolTeachingStrategy"))
            {
                throw new PalInvalidOperationException(tool.Name + " is not taught with a teaching adapter");
            }

            if (action == ToolTeachingAdapterAction.Installed || action == ToolTeachingAdapterAction.Removed)
            {
                tool.SetValue("TeachingAdapterMounted", action == ToolTeachingAdapterAction.Installed);
                FireMachineObjectChanged(new MachineObjectEventArgs(tool, tool.Parent, MachineObjectChangedType.MachineObjectModified));
            }
        }

        /// <summary>
        /// The backup files in the USB disk's backup folder (where CopyBackup writes them).
        /// </summary>
        private IEnumerable<string> ExternalBackupFiles()
        {
            var folder = Path.Combine(UsbDiskPath, BackupFolder);
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.xml").OrderBy(file => file).ToList() : new List<string>();
        }

        /// <summary>
        /// Loads the machine configuration of the backup file on the USB disk into the machine.
        /// </summary>
        private void RestoreExternalBackup(string fileName)
        {
            var file = Path.Combine(UsbDiskPath, BackupFolder, fileName + ".xml");
            if (!File.Exists(file))
            {
                throw new PalResourceNotAvailableException("No backup " + fileName + " on the USB disk.");
            }

            using (var provider = new FilePalPlusDataProvider(file))
            {
                ReadConfiguration(provider);
            }
        }

        /// <summary>
        /// Distance (m) within which a tool held by the head sits in a park slot and the slot's
        /// contacts report it.
        /// </summary>
        private static readonly double DockingToleranceSI = 0.005;

        /// <summary>
        /// The arm was guided by hand and stands still: when its head holds a tool at the docking
        /// position of a park slot (for this head), the slot's contacts report the tool in the slot.
        /// </summary>
        private void DockToolInParkSlot(MachineObjectReference robotArm)
        {
            var tool = ToolOnHead(robotArm);
            if (tool == null)
            {
                return;
            }

            var head = GetHeadPosition(robotArm);
            string dockingPosition = DockingPositionOf(robotArm);
            foreach (var slot in GetMachineObjects(MachineObjectReference.FromCapability("IParkSlot")).Where(slot => !slot.Children.Any()))
            {
                var docking = slot.IsSet(dockingPosition) ? slot.GetValue(dockingPosition) as Vector? : null;
                if (docking.HasValue && Math.Abs(docking.Value.QuantityX.ValueSI - head.QuantityX.ValueSI) <= DockingToleranceSI
                    && Math.Abs(docking.Value.QuantityY.ValueSI - head.QuantityY.ValueSI) <= DockingToleranceSI
                    && Math.Abs(docking.Value.QuantityZ.ValueSI - head.QuantityZ.ValueSI) <= DockingToleranceSI)
                {
                    SetToolInSlot(slot.GetReference(), tool, true);
                    return;
                }
            }
        }

        /// <summary>
        /// The arm is moved again: a slot that reported the tool of its head no longer does.
        /// </summary>
        private void UndockToolFromParkSlot(MachineObjectReference robotArm)
        {
            var tool = ToolOnHead(robotArm);
            if (tool == null)
            {
                return;
            }

            foreach (var slot in GetMachineObjects(MachineObjectReference.FromCapability("IParkSlot")).Where(slot => slot.Children.Contains(tool)).ToList())
            {
                SetToolInSlot(slot.GetReference(), tool, false);
            }
        }

        /// <summary>
        /// The arms move for an activity: no slot reports the tool of a head any more.
        /// </summary>
        private void UndockToolsFromParkSlots()
        {
            foreach (var robotArm in GetMachineObjects(MachineObjectReference.FromCapability("IRobotArm")).ToList())
            {
                UndockToolFromParkSlot(robotArm.GetReference());
            }
        }

        /// <summary>
        /// The arm of the head moves its tool to the target's teach position (an index into the
        /// target's teach points for that head).
        /// </summary>
        private void MoveToTeachPosition(RobotResources head, MachineObjectReference target, int teachPosition)
        {
            var robotArm = GetMachineObjects(MachineObjectReference.FromCapability("IRobotArm")).FirstOrDefault(arm => Convert.ToInt32(arm.GetValue("Identification")) == (int)head);
            if (robotArm != null)
            {
                SetHeadPosition(robotArm.GetReference(), GetMachineObject(target).GetTeachPoints(head).ElementAt(teachPosition));
            }
        }

        /// <summary>
        /// The park slot parameter holding the docking position for the arm's head.
        /// </summary>
        private string DockingPositionOf(MachineObjectReference robotArm)
        {
            return Convert.ToInt32(GetMachineObject(robotArm).GetValue("Identification")) == (int)RobotResources.RightHead ? "DockingPositionRightHead" : "DockingPositionLeftHead";
        }

        /// <summary>
        /// The tool held by the head of the arm (in its tool or adapter control), or null.
        /// </summary>
        private MachineObjectReference ToolOnHead(MachineObjectReference robotArm)
        {
            if (robotArm == null || !HasMachineObject(robotArm))
            {
                return null;
            }

            return GetMachineObject(robotArm).Children.Where(HasMachineObject).SelectMany(control => GetMachineObject(control).Children)
                .FirstOrDefault(child => GetMachineObjectDescription(child.DescriptionName).HasCapability("ITool"));
        }

        private void SetToolInSlot(MachineObjectReference slotReference, MachineObjectReference tool, bool present)
        {
            var slot = GetStoredMachineObject(slotReference);
            if (present)
            {
                slot.AddChild(tool);
            }
            else
            {
                slot.RemoveChild(tool);
            }

            slot.SetValue("ToolPresent", present);
            TestEmitToolPresent(slot.ObjectId, present);
            FireMachineObjectChanged(new MachineObjectEventArgs(slot, slot.Parent, MachineObjectChangedType.MachineObjectModified));
        }
    }
}
