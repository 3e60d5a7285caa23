using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Modules;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// The <see cref="TraySystemChangeEventArgs" /> class represents the event data passed with a tray system change notification. It
    /// contains information describing what change occurred and in what tray system.
    /// </summary>
    /// <remarks><b>Note:</b>
    /// The tray system change event is always followed by a more specific tray system change event. However,
    /// this class captures information common to all tray systems that have changed.</remarks>
    /// <seealso cref="IPalPlusConfigurationService.TraySystemChanged"/>
    /// <seealso cref="PalPlusConfigurationServiceLocatorExtension"/>
    public class TraySystemChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TraySystemChangeEventArgs" /> class.
        /// </summary>
        public TraySystemChangeEventArgs()
        {
            // The public constructor describes a modification of the whole system, so Location
            // returns an empty string for this default.
            ChangeType = ModuleDataChangeType.Modified;
            AffectedPart = TraySystemAffectedPart.System;
        }

        internal TraySystemChangeEventArgs(MachineObjectChangedType palPlusChangeType, TraySystemAffectedPart affectedPart)
        {
            AffectedPart = affectedPart;

            // A change type that is none of Created, Modified or Deleted is reported as Modified,
            // so ChangeType is always one of those three values.
            switch (palPlusChangeType)
            {
                case MachineObjectChangedType.MachineObjectCreated:
                    ChangeType = ModuleDataChangeType.Created;
                    break;
                case MachineObjectChangedType.MachineObjectModified:
                    ChangeType = ModuleDataChangeType.Modified;
                    break;
                case MachineObjectChangedType.MachineObjectDeleted:
                    ChangeType = ModuleDataChangeType.Deleted;
                    break;
                default:
                    ChangeType = ModuleDataChangeType.Modified;
                    break;
            }
        }

        /// <summary>
        /// Gets the phrase that describes the tray or tray holding container affected by the change.
        /// </summary>
        /// <value>A string that describes the tray or tray holding container that was affected by a change.</value>
        /// <remarks><b>Note:</b>
        /// The phrase will contain information about deeper physical layers of the tray system than necessary for
        /// even the sample rack level of objects. This is because this event shares a common concept of location
        /// for all the changes passed out this event.</remarks>
        public string ContainerName { get; internal set; }

        /// <summary>
        /// Gets the phrase that describes the tray or slot within a tray that is affected by this change.
        /// </summary>
        /// <value>A string that describes the tray or slot within a tray that is affected by this change.</value>
        public string Location
        {
            get
            {
                // A system-wide change has no container, so the location is empty instead of
                // holding only a separator.
                if (AffectedPart == TraySystemAffectedPart.System)
                {
                    return string.Empty;
                }

                var result = new System.Text.StringBuilder();

                result.Append(ContainerName);

                // Only tray-level changes add the slot; for example, container "Rack1" with slot 3
                // gives "Rack1:Slot3". Every other part that is not System gives only the
                // container name.
                if (AffectedPart == TraySystemAffectedPart.Tray)
                {
                    result.Append(":Slot");
                    result.Append(SlotIndex);
                }

                return result.ToString();
            }
        }

        /// <summary>
        /// Gets the index of the slot if the affected tray part is a "slot".
        /// </summary>
        /// <value>The slot index.</value>
        public int SlotIndex { get; internal set; }

        /// <summary>
        /// Gets the tray that was affected by this change or <see langword="null" /> if the affected portion is not a specific tray.
        /// </summary>
        /// <value>The tray or null;</value>
        public ITray Tray { get; internal set; }

        /// <summary>
        /// <para>Gets the change type that was made to the affected tray system part.</para>
        /// </summary>
        public ModuleDataChangeType ChangeType { get; internal set; }

        /// <summary>
        /// Gets the portion of the <see cref="ITraySystem" /> that was affected by this change.
        /// </summary>
        public TraySystemAffectedPart AffectedPart { get; internal set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Location may be empty and Tray may be null; string.Format writes both as empty text,
            // so this never throws for them.
            return string.Format("<TraySystem_{0} [{1}] {2}>", AffectedPart, Location, Tray);
        }
    }

    /// <summary>
    /// The <see cref="ModuleDataUpdateEventArgs" /> class represents the event data passed with a notification that a module received updated data.
    /// It contains <see cref="IModule"/>memory object information about the module being updated and the parameter name and value.
    /// </summary>
    public class ModuleDataUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleDataUpdateEventArgs" /> class.
        /// </summary>
        public ModuleDataUpdateEventArgs()
        {
            ChangeType = ModuleDataChangeType.Modified;
        }

        internal ModuleDataUpdateEventArgs(MachineObjectChangedType palPlusChangeType)
        {
            // This uses the same mapping as TraySystemChangeEventArgs: any change type that is not
            // recognised is reported as Modified.
            switch (palPlusChangeType)
            {
                case MachineObjectChangedType.MachineObjectCreated:
                    ChangeType = ModuleDataChangeType.Created;
                    break;
                case MachineObjectChangedType.MachineObjectModified:
                    ChangeType = ModuleDataChangeType.Modified;
                    break;
                case MachineObjectChangedType.MachineObjectDeleted:
                    ChangeType = ModuleDataChangeType.Deleted;
                    break;
                default:
                    ChangeType = ModuleDataChangeType.Modified;
                    break;
            }
        }

        /// <summary>
        /// Gets the global unique identifier of the module parameter that has updated data.
        /// </summary>
        public Guid ObjectId { get; internal set; }

        /// <summary>
        /// <para>Gets the module that updated data.</para>
        /// </summary>
        public IModule Module { get; internal set; }

        /// <summary>
        /// <para>Gets the module parameter update change type.</para>
        /// </summary>
        public ModuleDataChangeType ChangeType { get; internal set; }

        /// <summary>
        /// <para>Gets the parameter name of the module that updated data.</para>
        /// </summary>
        public string ParameterName { get; internal set; }

        /// <summary>
        /// <para>Gets the old parameter value for the object.</para>
        /// </summary>
        public object OldValue { get; internal set; }

        /// <summary>
        /// <para>Gets the updated parameter value for the object.</para>
        /// </summary>
        public object NewValue { get; internal set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            var result = new System.Text.StringBuilder();
            // A null module is printed as an empty name, so ToString is safe to call before Module
            // is assigned.
            var moduleName = Module != null ? Module.Name : string.Empty;

            result.AppendFormat("<{0} {1}.{2}={3}>", this.ChangeType, moduleName, ParameterName, NewValue);

            return result.ToString();
        }
    }

    /// <summary>
    /// The <see cref="ModuleDataToolStatusUpdateEventArgs" /> class represents the event data passed with a notification that a module received updated data.
    /// It contains <see cref="PalPlusApi.IMachineObjectDescriptionData"/> object information about the module being updated and the parameter name and value.
    /// </summary>
    public class ModuleDataToolStatusUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleDataToolStatusUpdateEventArgs" /> class.
        /// </summary>
        public ModuleDataToolStatusUpdateEventArgs()
        {
            ChangeType = ModuleDataChangeType.Modified;
        }

        internal ModuleDataToolStatusUpdateEventArgs(MachineObjectChangedType palPlusChangeType)
        {
            // This uses the same mapping as the other event data classes; any change type that is
            // not recognised is reported as Modified.
            switch (palPlusChangeType)
            {
                case MachineObjectChangedType.MachineObjectCreated:
                    ChangeType = ModuleDataChangeType.Created;
                    break;
                case MachineObjectChangedType.MachineObjectModified:
                    ChangeType = ModuleDataChangeType.Modified;
                    break;
                case MachineObjectChangedType.MachineObjectDeleted:
                    ChangeType = ModuleDataChangeType.Deleted;
                    break;
                default:
                    ChangeType = ModuleDataChangeType.Modified;
                    break;
            }
        }

        /// <summary>
        /// Gets the global unique identifier of the module parameter that has updated data.
        /// </summary>
        public Guid ObjectId { get; internal set; }

        /// <summary>
        /// <para>Gets the tool module that updated data.</para>
        /// </summary>
        public IModule Module { get; internal set; }

        /// <summary>
        /// <para>Gets the module parameter update change type.</para>
        /// </summary>
        public ModuleDataChangeType ChangeType { get; internal set; }

        /// <summary>
        /// Gets the module description obtained from the alarm data provider of the module.
        /// </summary>
        public PalPlusApi.IMachineObjectDescriptionData ModuleDescription { get; internal set; }

        /// <summary>
        /// <para>Gets the "status" parameter name of the tool module that updated data.</para>
        /// </summary>
        public string ParameterName { get; internal set; }

        /// <summary>
        /// <para>Gets the old parameter value for the object.</para>
        /// </summary>
        public object OldValue { get; internal set; }

        /// <summary>
        /// <para>Gets the updated parameter value for the object.</para>
        /// </summary>
        public object NewValue { get; internal set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            var result = new System.Text.StringBuilder();
            // A null module is printed as an empty name, as in ModuleDataUpdateEventArgs.
            var moduleName = Module != null ? Module.Name : string.Empty;

            result.AppendFormat("<{0} {1}.{2}={3}>", this.ChangeType, moduleName, ParameterName, NewValue);

            return result.ToString();
        }
    }

    /// <summary>
    /// The <see cref="ToolChangeEventArgs" /> class represents an event fired when an head or station tool has changed.
    /// It contains information about the tool that changed.
    /// <para>In addition for a <see cref="HeadToolChangeEventArgs" />, the head the tool was installed or removed from.</para>
    /// <para>In addition for a <see cref="ParkStationToolChangeEventArgs" />, the station the tool was installed or removed from, along with what slot on the station.</para>
    /// </summary>
    public abstract class ToolChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the unique object identifier of the tool that changed.
        /// </summary>
        public Guid ObjectId { get; internal set; }

        /// <summary>
        /// <para>Gets the tool that changed.</para>
        /// </summary>
        /// <value>The tool.</value>
        public ITool Tool { get; internal set; }
    }

    /// <summary>
    /// The <see cref="HeadToolChangeEventArgs" /> class represents an event fired when an head tool has changed. It
    /// contains information about the tool that changed and the head the tool was installed or removed from.
    /// </summary>
    /// <remarks>
    /// <para>This executes whenever a tool is installed on a head and whenever a tool is taken off a head.</para>
    /// </remarks>
    public class HeadToolChangeEventArgs : ToolChangeEventArgs
    {
        /// <summary>
        /// <para>Gets the head the tool was installed or removed from.</para>
        /// </summary>
        /// <value>The head.</value>
        public PalPlusResourceType Head { get; internal set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // When no tool is set, "None" is printed in its place, so events without a tool still
            // format.
            var toolname = "None";

            if (Tool != null)
            {
                toolname = Tool.Name;
            }

            return string.Format("HeadToolChangeEvent: Head={0} Tool={1}", Head, toolname);
        }
    }

    /// <summary>
    /// The <see cref="ParkStationToolChangeEventArgs" /> class represents an event fired when an head tool has changed. It
    /// contains information about the tool that changed, the station the tool was installed or removed from, along with what slot on the station
    /// </summary>
    /// <remarks>
    /// <para>This executes both when a tool is installed in the park station and when a tool is removed from the park station.</para>
    /// </remarks>
    public class ParkStationToolChangeEventArgs : ToolChangeEventArgs
    {
        /// <summary>
        /// <para>Gets the park station unique name.</para>
        /// </summary>
        /// <value>The name of the park station.</value>
        public string ParkStation { get; internal set; }

        /// <summary>
        /// <para>Gets the park station slot.</para>
        /// </summary>
        /// <value>The park station slot.</value>
        public IParkSlot ParkSlot { get; internal set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            var toolname = "None";
            if (Tool != null)
            {
                toolname = Tool.Name;
            }

            // A missing slot is printed as an empty name, unlike a missing tool, which is printed
            // as "None".
            var parkSlotName = "";
            if (ParkSlot != null)
            {
                parkSlotName = ParkSlot.Name;
            }

            return string.Format("ParkStationToolChange: Tool={0} Station={1} Slot={2}", toolname, ParkStation, parkSlotName);
        }
    }

    /// <summary>
    /// The <see cref="SmartUsageDataParameterChangeEventArgs" /> class represents an event fired when an smart tool module has various data parameters updates.
    /// It contains information about the tool that changed, the SmartTool module that these parameters are kept within as well as the name, old and new values of the parameter value.
    /// </summary>
    /// <example>Examples of SmartTool usage parameters are "<b>Parking Status</b>", indicating whether the tool is in a crossblock parking slot,
    /// "<b>Installation Status</b>", indicating whether the tool is installed on the gantry head, or the "<b>Column Installed</b>" parameter which contains the column serial number when a chromatography column is installed as a tool.</example>
    public class SmartUsageDataParameterChangeEventArgs : ModuleDataUpdateEventArgs
    {
        /// <summary>
        /// <para>Gets the tool that changed.</para>
        /// </summary>
        /// <value>The tool.</value>
        public ITool Tool { get; internal set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            var msg = new System.Text.StringBuilder();
            // Unlike the base class, this version does not check for null; if Tool or Module is
            // null, ToString throws NullReferenceException.
            msg.AppendFormat("SmartObjectChangeEventArgs: Tool={0}, SmartModule={1}, ParameterName={2}, ParameterValue={3}", Tool.Name, Module.Name, ParameterName, NewValue);
            return msg.ToString();
        }
    }

    /// <summary>
    /// The <see cref="SwitchValveStatusChangedEventArgs"/> class represents the event data passed with a <see cref="SwitchingValveModule.StatusChanged"/> event.
    /// It contains the module that raised the event and the status of the valve.
    /// </summary>
    public class SwitchValveStatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SwitchValveStatusChangedEventArgs" /> class.
        /// </summary>
        /// <param name="module">The switching valve module that changed status.</param>
        /// <param name="status">The valve status.</param>
        public SwitchValveStatusChangedEventArgs(IModule module, int status)
        {
            Module = module;
            // The integer is converted to its invariant-culture text and parsed as the enum. A
            // value with no named member still parses and is kept as that number, so Status may
            // hold a value outside the defined names.
            Status = (PalPlusValveDriveStatusType)Enum.Parse(typeof(PalPlusValveDriveStatusType), status.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the switching valve module that generated this event.
        /// </summary>
        public IModule Module
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the status of the switching valve.
        /// </summary>
        public PalPlusValveDriveStatusType Status
        {
            get;
            private set;
        }
    }

    /// <summary>
    /// The <see cref="SelectorValvePortChangedEventArgs"/> class represents the event data passed with a <see cref="SelectorValveModule.PortChanged"/> event.
    /// It contains the module that raised the event and the port number of the valve.
    /// </summary>
    public class SelectorValvePortChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SelectorValvePortChangedEventArgs" /> class.
        /// </summary>
        /// <param name="module">The selector valve module that changed status.</param>
        /// <param name="port">The selector valve port.</param>
        public SelectorValvePortChangedEventArgs(IModule module, int port)
        {
            Module = module;
            Port = port;
        }

        /// <summary>
        /// Gets the selector valve module that generated this event.
        /// </summary>
        public IModule Module
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the port of the selector valve.
        /// </summary>
        public int Port
        {
            get;
            private set;
        }
    }
}
