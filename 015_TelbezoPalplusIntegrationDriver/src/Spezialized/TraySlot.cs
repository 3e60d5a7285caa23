using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Spezialized
{
    /// <summary>
    /// A slot of a <see cref="TrayContainer"/> and the tray placed in it.
    /// </summary>
    internal class TraySlot
    {
        internal TraySlot(TrayContainer container, IMachineObjectData slotObject, int index)
        {
            TrayContainer = container;
            SlotReference = slotObject.GetReference();
            Index = index;
        }

        /// <summary>
        /// 1 based index of the slot in its container.
        /// </summary>
        internal int Index { get; private set; }

        internal TrayContainer TrayContainer { get; private set; }

        internal MachineObjectReference SlotReference { get; private set; }

        internal IMachineObjectData TrayObject { get; private set; }

        internal MachineObjectReference TrayReference
        {
            get { return TrayObject != null ? TrayObject.GetReference() : null; }
        }

        internal bool HasTray
        {
            get { return TrayObject != null; }
        }

        internal IMachineObjectData TrayTypeObject { get; set; }

        internal IMachineObjectData VialTypeObject { get; set; }

        internal TrayKind TrayKind
        {
            get { return TraySystem.GetTrayKind(TrayTypeObject != null ? TrayTypeObject.GetReference() : null); }
        }

        /// <summary>
        /// Number of vial positions of the tray (rows x columns of its type, else its position count).
        /// </summary>
        internal int BinCount
        {
            get
            {
                int rows, columns, count;
                if (TrayTypeObject != null && TrayTypeObject.TryGetValue("Rows", out rows) && TrayTypeObject.TryGetValue("Columns", out columns))
                {
                    return rows * columns;
                }
                if (TrayObject != null && TrayObject.TryGetValue("PositionCount", out count))
                {
                    return count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Reads the tray of the slot with its tray and vial type.
        /// </summary>
        internal void Load(IMachineDataService dataService, IEnumerable<IMachineObjectData> trayTypes, IEnumerable<IMachineObjectData> vialTypes)
        {
            var slotObject = dataService.GetMachineObject(SlotReference, ParameterFragment.All);
            foreach (var child in slotObject.Children ?? Enumerable.Empty<MachineObjectReference>())
            {
                var childObject = dataService.GetMachineObject(child, ParameterFragment.All);
                if (childObject != null && childObject.MachineObjectDescription.HasCapability("ITray"))
                {
                    TrayObject = childObject;
                    break;
                }
            }
            if (TrayObject == null)
            {
                return;
            }
            foreach (var parameter in TrayObject.Parameters)
            {
                var reference = parameter.Value as MachineObjectReference;
                if (reference == null)
                {
                    continue;
                }
                var trayType = trayTypes.FirstOrDefault(t => Equals(t.GetReference(), reference));
                if (trayType != null)
                {
                    TrayTypeObject = trayType;
                }
                var vialType = vialTypes.FirstOrDefault(t => Equals(t.GetReference(), reference));
                if (vialType != null)
                {
                    VialTypeObject = vialType;
                }
            }
        }

        /// <summary>
        /// The reference parameter of a tray (description) that takes the given tray type: one of
        /// its allowed references refers to the type. Null when the tray takes no such type.
        /// </summary>
        internal static string GetTypeParameterName(IParameterContainer tray, IMachineObjectData trayType)
        {
            return GetTypeParameterName(tray.DescriptionContainer, trayType);
        }

        internal static string GetTypeParameterName(IParameterDescriptionContainer trayDescription, IMachineObjectData trayType)
        {
            var parameter = trayDescription.ParameterDescriptions.FirstOrDefault(p =>
                p.EnumValues != null && p.EnumValues.EnumValues.OfType<MachineObjectReference>().Any(trayType.IsReferenced));
            return parameter != null ? parameter.Name : null;
        }

        /// <summary>
        /// The reference parameter of a tray that takes the vial type, or null.
        /// </summary>
        internal static string GetVialTypeParameterName(IParameterDescriptionContainer trayDescription)
        {
            var parameter = trayDescription.ParameterDescriptions.FirstOrDefault(p =>
                p.EnumValues != null && p.EnumValues.EnumValues.Contains(MachineObjectReference.FromCapability("IRackItemType")));
            return parameter != null ? parameter.Name : null;
        }
    }
}
