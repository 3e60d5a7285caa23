/*
 * Parses vial location strings, checks them against a tray system and represents the result as
 * container and tray references plus a slot number and a bin index. CheckVialPosition runs its
 * checks in order: parse, container, slot, tray type, vial type for racks, then index range. It
 * stops at the first failure and returns a hint or message; on success it returns null and sets
 * the out position. Equality and hashing use the container object id, slot index and index, and
 * ignore the tray reference.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusObjects.Spezialized;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    internal class SamplePosition : IEquatable<SamplePosition>, ISamplePosition
    {
        /// <summary>
        /// The holder is greedy up to a colon, then the slot segment needs at least one
        /// non-digit-run prefix before its digits, then the index after a final colon. For example,
        /// "Tray1:Slot3:12" gives holder "Tray1", slot 3 and index 12, while "Tray1:3:12" does not
        /// match.
        /// </summary>
        private static readonly Regex holderSlotIndexRegex = new Regex(@"^(?<holder>.+):.+?(?<slot>\d+):(?<index>\d+)$", RegexOptions.Compiled);

        internal static bool ParseVialLocation(string vialLocation, out string containerName, out int slotIndex, out int index)
        {
            Match locationMatch = holderSlotIndexRegex.Match(vialLocation);
            // On a failed match, callers must rely on the false return value; the out values are
            // only placeholders.
            if (!locationMatch.Success)
            {
                containerName = null;
                slotIndex = -1;
                index = 1;
                return false;
            }

            containerName = locationMatch.Groups["holder"].Value;
            // The groups are known to be digits, but a digit run too large for int makes int.Parse
            // throw OverflowException instead of returning false.
            slotIndex = int.Parse(locationMatch.Groups["slot"].Value);
            index = int.Parse(locationMatch.Groups["index"].Value);
            return true;
        }

        /// <summary>
        /// A null return means success; any non-null string describes the expected format or the
        /// first problem found.
        /// </summary>
        internal static string CheckVialPosition(TraySystem traySystem, string vialPosition, out ISamplePosition samplePosition)
        {
            samplePosition = null;
            string containerName;
            int slotIndex;
            int index;
            if (!ParseVialLocation(vialPosition, out containerName, out slotIndex, out index))
            {
                return "TrayHolderName:SlotName:Index, Index [1..Max]";
            }

            TrayContainer container = traySystem.GetContainer(containerName);

            if (container == null)
            {
                return string.Format("TrayHolderName:Slot{0}:{1}, Index [1..Max]", slotIndex, index);
            }

            TraySlot samplerSlot = container.GetSlot(slotIndex);

            if (samplerSlot == null)
            {
                // The hint gives the valid slot range, for example "[1..4]" for a container with
                // SlotCount 4.
                return string.Format("{0}:SlotName:{1}, SlotName [1..{2}]", containerName, index, container.SlotCount);
            }

            // A tray with no tray type object, or with fewer than one bin, counts as not
            // configured.
            if (samplerSlot.TrayTypeObject == null || samplerSlot.BinCount < 1)
            {
                return string.Format("The tray type has not been set on the tray containing '{0}'", vialPosition);
            }

            // Only rack trays also need a vial type; other tray kinds pass this check without one.
            if (samplerSlot.TrayKind == TrayKind.Rack && samplerSlot.VialTypeObject == null)
            {
                return string.Format("The vial type has not been set on the tray containing '{0}'", vialPosition);
            }

            // The index is 1-based and inclusive: with BinCount 96, values 1 to 96 pass, while 0
            // and 97 are rejected.
            if (index < 1 || index > samplerSlot.BinCount)
            {
                return string.Format("{0}:Slot{1}:Index, Index [1..{2}]", containerName, slotIndex, samplerSlot.BinCount);
            }

            samplePosition = From(container.ContainerReference, samplerSlot.TrayReference, slotIndex, index);
            return null;
        }

        internal static SamplePosition From(MachineObjectReference container, MachineObjectReference tray, int slotIndex, int index)
        {
            return new SamplePosition
            {
                ContainerObjectReference = container,
                TrayObjectReference = tray,
                SlotIndex = slotIndex,
                Index = index
            };
        }

        internal MachineObjectReference TrayObjectReference { get; set; }

        internal MachineObjectReference ContainerObjectReference { get; set; }

        public Uri TrayAddress
        {
            get
            {
                if (TrayObjectReference == null)
                {
                    return null;
                }
                return TrayObjectReference.Address;
            }
        }

        public IModuleReference Tray
        {
            get
            {
                if (TrayObjectReference == null)
                {
                    return null;
                }
                // Each call wraps the reference in a new ModuleReference; these compare equal by
                // address.
                return new ModuleReference(TrayObjectReference);
            }
        }

        public string ContainerName
        {
            // No null check here or in Location, so the container reference must be set before
            // these are read.
            get { return ContainerObjectReference.ObjectName; }
        }

        public int SlotIndex { get; set; }

        public int Index { get; set; }

        /// <summary>
        /// The slot segment is always printed with the "Slot" prefix, so "Tray1:Pos3:12" is parsed
        /// and then shown as "Tray1:Slot3:12".
        /// </summary>
        public string Location
        {
            get
            {
                StringBuilder stringValue = new StringBuilder();
                stringValue.Append(ContainerObjectReference.ObjectName);
                stringValue.Append(":Slot");
                stringValue.Append(SlotIndex);
                stringValue.Append(':');
                stringValue.Append(Index);

                return stringValue.ToString();
            }
        }

        public override string ToString()
        {
            StringBuilder stringValue = new StringBuilder();
            stringValue.Append("<SamplePosition: ");
            stringValue.Append(Location);
            stringValue.Append('>');
            return stringValue.ToString();
        }

        #region Equality redefinitions

        public bool Equals(SamplePosition other)
        {
            // Delegates to the == operator so that null handling stays in one place.
            return this == other;
        }

        public static bool operator ==(SamplePosition a, SamplePosition b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            // Requires a container reference on both sides; only its ObjectId is compared.
            return a.ContainerObjectReference.ObjectId == b.ContainerObjectReference.ObjectId &&
                   a.SlotIndex == b.SlotIndex &&
                   a.Index == b.Index;
        }

        public static bool operator !=(SamplePosition a, SamplePosition b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            SamplePosition otherObj = other as SamplePosition;
            if (otherObj == null)
            {
                return false;
            }

            return Equals(otherObj);
        }

        public override int GetHashCode()
        {
            // The base (per-instance) hash only survives when there is no container reference;
            // otherwise the container id is combined with the slot and index.
            int hashCode = base.GetHashCode();
            if (ContainerObjectReference != null)
            {
                hashCode = ContainerObjectReference.ObjectId.GetHashCode();
            }
            return hashCode ^ SlotIndex.GetHashCode() ^ Index.GetHashCode();
        }
        #endregion
    }
}
