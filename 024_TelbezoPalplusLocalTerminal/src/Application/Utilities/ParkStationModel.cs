/*
 * Builds an in-memory picture of the machine's park stations, their slots and any tools parked in
 * them, and answers lookups from it. ReloadInternal clears and refills the shared state from the
 * machine data service: a list of station/slot/tool triples, a map from each parked tool to the
 * arms its slot serves, and a teach point per station. Most query methods read these caches, and
 * several return nothing unless the last reload set IsValid. SetParkStationEnabled instead writes
 * a changed copy of a station back through the data service.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Base.Mathematics;
namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    public class ParkStationModel : BulkyProxy
    {
        /// <summary>
        /// Parameter names read from a tool in GetCalibratedTool, whose integer values are compared
        /// with a requested reference point id.
        /// </summary>
        private const string ReferencePointIdLeftHead = "ReferencePointIdLeftHead";
        private const string ReferencePointIdRightHead = "ReferencePointIdRightHead";

        private readonly IMachineDataService dataService;

        /// <summary>
        /// One entry per slot found by the last reload, kept in data service order. GetTool relies
        /// on this order to turn a Slot value into a position within a station.
        /// </summary>
        private readonly IList<ToolSlotModel> toolSlotModel = new List<ToolSlotModel>();
        /// <summary>
        /// Filled only for tools parked at non-passive stations. Each value holds the LeftHead
        /// and/or RightHead flags of the slot the tool sits in.
        /// </summary>
        private readonly IDictionary<IMachineObjectData,RobotResources> tools = new Dictionary<IMachineObjectData,RobotResources>();
        /// <summary>
        /// The last empty slot seen during reload that is usable by both arms; a later such slot
        /// overwrites an earlier one.
        /// </summary>
        private ParkSlot parkSlotLHRH;
        /// <summary>
        /// First parked tool met during reload, kept by SetNextAvailableTool.
        /// </summary>
        private IMachineObjectData nextAvailableTool;

        /// <summary>
        /// Per-station X/Y position that GetParkstationAtPosition compares against; stations
        /// without a usable position have no entry.
        /// </summary>
        private readonly IDictionary<IMachineObjectData,Vector> parkStationsAndTeachPoints = new Dictionary<IMachineObjectData,Vector>();

        private bool isTaught;

        /// <summary>
        /// Set true by reload when any passive station exists or any tool is found parked.
        /// </summary>
        public bool IsToolAvailable { get; private set; }

        /// <summary>
        /// Throws on a null service, then rebuilds the caches at once, so a new instance is already
        /// filled.
        /// </summary>
        public ParkStationModel(IMachineDataService dataService) : base()
        {
            logger = NLog.LogManager.GetLogger(GetType().FullName);
            if (dataService == null)
            {
                throw new ArgumentNullException("dataService");
            }
            this.dataService = dataService;
            Reload();
        }

        public bool IsTaught
        {
            get { return isTaught; }
            private set { isTaught = value; }
        }

        public bool IsValid { get; private set; }

        public IMachineObjectData GetAvailableTool()
        {
            return nextAvailableTool;
        }

        public IMachineObjectData GetFreeChangeSlot()
        {
            return parkSlotLHRH;
        }

        /// <summary>
        /// Filters the triples of the given station in list order and uses the enum value as an
        /// index, e.g. Slot2 becomes index 1 and needs at least two slots at that station. Empty
        /// slots are included, so the result can be null even when the index exists.
        /// </summary>
        public IMachineObjectData GetTool(IMachineObjectData parkStation, Slot slot)
        {
            if (IsValid)
            {
                List<IMachineObjectData> toolAtStation = toolSlotModel.Where(toolStationModel => toolStationModel.ToolStation.ObjectId == parkStation.ObjectId).Select(toolStationModel => toolStationModel.Tool).ToList();
                if (toolAtStation.Count > (int)slot) 
                    return toolAtStation.ElementAt((int)slot);
            }
            return null;
        }

        public IEnumerable<IMachineObjectData> GetTools()
        {
            if (IsValid)
            {
                return tools.Keys;
            }
            return new List<IMachineObjectData>();
        }

        /// <summary>
        /// The query is deferred over the tools map. With a combined flag, HasFlag requires every
        /// bit, so LeftHead|RightHead matches only tools in slots usable by both arms.
        /// </summary>
        public IEnumerable<IMachineObjectData> GetToolsToBeCalibrated(RobotResources robotResource)
        {
            if (IsValid)
            {
                return tools.Keys.Where(key => tools[key].HasFlag(robotResource));
            }
            return new List<IMachineObjectData>();
        }

        /// <summary>
        /// An id of 0 means no reference point and yields null. A tool matches if either head
        /// parameter equals the id. Unlike the other tool lookups, this does not check IsValid.
        /// </summary>
        public IMachineObjectData GetCalibratedTool(int referencePointId)
        {
            if (referencePointId == 0)
            {
                return null;
            }
            return tools.Keys.FirstOrDefault(calibratedTool => referencePointId == (int)calibratedTool.GetParameter(ReferencePointIdLeftHead).Value || referencePointId == (int)calibratedTool.GetParameter(ReferencePointIdRightHead).Value);
        }

        /// <summary>
        /// The Where filter is deferred, so it sees stations already added while iterating. Each
        /// station is therefore returned once, in order of first appearance.
        /// </summary>
        public IEnumerable<IMachineObjectData> GetAllParkStations()
        {
            List<IMachineObjectData> parkstations = new List<IMachineObjectData>();
            foreach (ToolSlotModel item in toolSlotModel.Where(stationAndSlot => !parkstations.Contains(stationAndSlot.ToolStation)))
            {
                parkstations.Add(item.ToolStation);    
            }
            return parkstations;
        }

        /// <summary>
        /// The result is deferred and reflects the triples as they are when it is enumerated, not
        /// when this method is called.
        /// </summary>
        public IEnumerable<IMachineObjectData> GetParkSlots(IMachineObjectData parkstation)
        {
            if (parkstation == null)
            {
                throw new ArgumentNullException("parkstation");
            }
            return toolSlotModel.Where(stationAndSlot => stationAndSlot.ToolStation.ObjectId == parkstation.ObjectId).Select(stationAndSlot => stationAndSlot.ToolSlot);
        }

        /// <summary>
        /// True when the id belongs to any cached tool, slot or station, so a change to any of them
        /// concerns this model.
        /// </summary>
        public override bool IsConcerned(Guid objectId)
        {
            foreach (ToolSlotModel item in toolSlotModel)
            {
                if ((item.Tool!= null && item.Tool.ObjectId.Equals(objectId)) || item.ToolSlot.ObjectId.Equals(objectId) ||
                    item.ToolStation.ObjectId.Equals(objectId))
                {
                    return true;
                }
            }
            return false;
        }

        #region implemented abstract members of BulkyProxy

        /// <summary>
        /// Every cache is reset before the data service is read. If a PalException stops the
        /// rebuild, IsValid is false but whatever was already added stays in the collections.
        /// </summary>
        protected override void ReloadInternal()
        {
            try
            {
                IsValid = false;
                tools.Clear();
                nextAvailableTool = null;
                parkSlotLHRH = null;
                IsToolAvailable = false;
                parkStationsAndTeachPoints.Clear();
                toolSlotModel.Clear();

                // Counts arm-usable positions across all stations; a slot usable by both arms adds
                // 2.
                int availableToolSlots = 0;
                foreach (IParkStation parkStation in dataService.GetMachineObjects(MachineObjectReference.FromCapability(typeof(IParkStation).Name), ParameterFragment.All).Select(m => m.ToModelObject<IParkStation>()).ToList())
                {
                    // Passive stations hold change slots that are recorded without a tool and add
                    // nothing to the tools map.
                    if (parkStation is IPassiveParkStation)
                    {
                        IsToolAvailable = true;
                        foreach (MachineObjectReference reference in parkStation.Children)
                        {
                            ChangeSlot parkSlot = dataService.GetMachineObject(reference, ParameterFragment.All).ToModelObject<ChangeSlot>();
                            toolSlotModel.Add(new ToolSlotModel(parkStation, parkSlot, null));
                            // Only the first child sets the teach point of a passive station.
                            if (!parkStationsAndTeachPoints.ContainsKey(parkStation))
                            {
                                parkStationsAndTeachPoints.Add(parkStation,parkSlot.DockingPositionLeftHead.Value);
                            }
                            if (parkSlot.UsableWithLeftArm())
                            {
                                availableToolSlots++;
                            }
                            if (parkSlot.UsableWithRightArm())
                            {
                                availableToolSlots++;
                            }
                        }
                    }
                    else
                    {
                        // Starts at Y = 0, so only slots whose left-head docking Y is positive can
                        // become the station's teach point.
                        Vector lastVector = new Vector(0, 0, 0, "m");
                        foreach (MachineObjectReference reference in parkStation.Children)
                        {
                            ParkSlot parkSlot = dataService.GetMachineObject(reference, ParameterFragment.All).ToModelObject<ParkSlot>();
                            if (parkSlot != null && parkSlot.Children != null)
                            {
                                MachineObjectReference toolreference = parkSlot.Children.FirstOrDefault();
                                logger.Trace("Parkstation {0}, Parkslot {1}, Toolreference {2}", parkStation, parkSlot, toolreference);
                                IMachineObjectData tool = null;
                                if (toolreference != null)
                                {
                                    tool = dataService.GetMachineObject(parkSlot.Children.FirstOrDefault(), ParameterFragment.All);
                                }
                                toolSlotModel.Add(new ToolSlotModel(parkStation, parkSlot, tool));
                                
                                // The comparison is strict, so among slots with equal highest Y
                                // the first one is kept.
                                if (parkSlot.DockingPositionLeftHead.Value.QuantityY > lastVector.QuantityY)
                                {
                                    lastVector = parkSlot.DockingPositionLeftHead.Value;
                                }
                                RobotResources availableResources = 0;
                                if (parkSlot.UsableWithLeftArm())
                                {
                                    availableResources |= RobotResources.LeftHead;
                                    availableToolSlots++;
                                }
                                if (parkSlot.UsableWithRightArm())
                                {
                                    availableResources |= RobotResources.RightHead;
                                    availableToolSlots++;
                                }
                                // The tool is read from the data service a second time here, and
                                // only a non-null result is recorded as parked.
                                if (parkSlot.Children.FirstOrDefault() != null)
                                {
                                    IMachineObjectData parkedTool = dataService.GetMachineObject(parkSlot.Children.FirstOrDefault(), ParameterFragment.All);
                                    if (parkedTool != null)
                                    {
                                        SetNextAvailableTool(parkedTool);
                                        tools.Add(parkedTool, availableResources);
                                    }
                                }
                                else
                                {
                                    // Only empty slots serving both arms qualify as the free
                                    // change slot.
                                    if (availableResources.HasFlag(RobotResources.LeftHead) && availableResources.HasFlag(RobotResources.RightHead))
                                    {
                                        parkSlotLHRH = parkSlot;
                                    }
                                }
                            }
                        }
                        // A station whose slots all have Y <= 0 gets no teach point and cannot be
                        // found by position.
                        if (lastVector.QuantityY.ValueSI > 0)
                        {
                            parkStationsAndTeachPoints.Add(parkStation, lastVector);
                        }

                    }
                    // Recomputed after each station from running totals. For example, 3 slots each
                    // usable by one arm give 3 <= 3, which counts as taught; a slot usable by
                    // neither arm makes the count fall short. With no stations at all, IsValid
                    // stays false.
                    IsTaught = toolSlotModel.Count <= availableToolSlots;
                    IsValid = true;
                }

            }
            catch (PalException)
            {
                IsValid = false;
            }

        }

        #endregion

        /// <summary>
        /// Availability is marked for every parked tool, but only the first one is kept as the next
        /// available tool.
        /// </summary>
        private void SetNextAvailableTool(IMachineObjectData tool)
        {
            IsToolAvailable = true;
            if (nextAvailableTool == null)
            {
                nextAvailableTool = tool;
            }
        }

        public void SetParkStationsEnabled(bool enable)
        {
            foreach (IMachineObjectData parkstation in GetAllParkStations())
            {
                SetParkStationEnabled(parkstation, enable);
            }
        }

        /// <summary>
        /// The change is made on an update copy and saved. Stations that are not active park
        /// stations are skipped and still return true. A failed save is logged and returns false.
        /// </summary>
        public bool SetParkStationEnabled(IMachineObjectData parkStation, bool enabled)
        {
            bool result = true;
            IMachineObjectData parkstation = parkStation.CreateUpdateObject();
            IActiveParkStation parkStationObject = parkstation.ToModelObject<IActiveParkStation>();
            if (parkStationObject != null)
            {
                try
                {
                    parkstation.SetValue(parkStationObject.ToolEepromAccess.Name, enabled);
                    dataService.SaveMachineObject(parkstation);
                }
                catch (PalException)
                {
                    logger.Info(CultureInfo.InvariantCulture, "ToolEepromAccess of Parkstation {0} could not be set to {1}", parkStation.Name, enabled.ToString(CultureInfo.InvariantCulture));
                    result = false;
                }
            }
            return result;
        }

        public IMachineObjectData GetParkStationOfParkSlot(IMachineObjectData parkslot)
        {
            return toolSlotModel.Where(stationAndSlot => stationAndSlot.ToolSlot.ObjectId == parkslot.ObjectId).Select(stationAndSlot => stationAndSlot.ToolStation).FirstOrDefault();
        }

        /// <summary>
        /// The tolerance is 5 mm on each side with exclusive bounds. For a teach X of 1.000 m,
        /// 1.004 m matches but 1.005 m does not. The first match in dictionary enumeration order
        /// wins.
        /// </summary>
        public IMachineObjectData GetParkstationAtPosition(Quantity xPos)
        {
            Quantity supportPosError = new Quantity(5, "mm");

            foreach (var item in parkStationsAndTeachPoints)
            {
                double lowerBoarder = item.Value.QuantityX.ValueSI - supportPosError.ValueSI;
                double upperBoarder = item.Value.QuantityX.ValueSI + supportPosError.ValueSI;
                if (xPos.ValueSI < upperBoarder && xPos.ValueSI > lowerBoarder)
                {
                    return item.Key;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches by slot ObjectId and returns null both for an unknown slot and for an empty one.
        /// </summary>
        public IMachineObjectData GetToolInParkSlot(ParkSlot parkSlot)
        {
            return toolSlotModel.Where(slotModel => slotModel.ToolSlot.ObjectId.Equals(parkSlot.ObjectId)).Select(slotModel => slotModel.Tool).FirstOrDefault();
        }

        /// <summary>
        /// Both outputs stay null if no cached slot holds the tool; otherwise the first matching
        /// triple is used.
        /// </summary>
        public void FindToolInParkstation(IMachineObjectData tool, out IMachineObjectData parkStation, out IMachineObjectData parkSlot)
        {
            parkStation = null;
            parkSlot = null;
            foreach (ToolSlotModel stationAndSlot in toolSlotModel)
            {
                if (stationAndSlot.Tool != null && stationAndSlot.Tool.ObjectId == tool.ObjectId)
                {
                    parkStation = stationAndSlot.ToolStation;
                    parkSlot = stationAndSlot.ToolSlot;
                    return;
                }
            }
        }

        /// <summary>
        /// Values 0, 1 and 2 are used directly as indexes into a station's slots in GetTool.
        /// </summary>
        public enum Slot
        {
            Slot1,
            Slot2,
            Slot3
        }
    }

    /// <summary>
    /// Immutable triple of station, slot and optional tool; station and slot must not be null.
    /// </summary>
    class ToolSlotModel
    {
        public ToolSlotModel(IMachineObjectData toolStation, IMachineObjectData toolSlot, IMachineObjectData tool)
        {
            if (toolStation == null)
            {
                throw new ArgumentNullException("toolStation");
            }
            if (toolSlot == null)
            {
                throw new ArgumentNullException("toolSlot");
            }
            Tool = tool;
            ToolSlot = toolSlot;
            ToolStation = toolStation;
        }

        public IMachineObjectData Tool { get; private set; }
        public IMachineObjectData ToolStation { get; private set; }
        public IMachineObjectData ToolSlot { get; private set; }


    }

}
