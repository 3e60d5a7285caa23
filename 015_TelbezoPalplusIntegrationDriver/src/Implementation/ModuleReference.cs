/*
 * Wraps a machine object reference and exposes its address, names, object id and reference-kind
 * flags as a read-only IModuleReference. Equality and hashing use only the address, so two
 * wrappers built separately around the same Uri compare equal. ToString picks which fields to
 * print from the reference kind. Instances come either from a Uri through FromAddress or, inside
 * the driver, from an existing MachineObjectReference.
 */
using Telbezo.Palplus.Base;
using System;
using System.Text;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    /// <summary>
    /// Reference to a module on the machine.
    /// </summary>
    public class ModuleReference : IModuleReference
    {
        /// <summary>
        /// Builds the inner reference from the Uri; if that yields null, the constructor below
        /// throws ArgumentNullException.
        /// </summary>
        public static ModuleReference FromAddress(Uri uri)
        {
            return new ModuleReference(MachineObjectReference.FromAddress(uri));
        }

        /// <summary>
        /// A null ModuleReference converts to a null Uri instead of throwing.
        /// </summary>
        public static explicit operator Uri(ModuleReference reference)
        {
            return reference?.Address;
        }

        /// <summary>
        /// Never null after construction, which is why every property below reads from it without a
        /// check.
        /// </summary>
        internal readonly MachineObjectReference ReferenceObject;

        internal ModuleReference(MachineObjectReference reference)
        {
            if (reference == null)
            {
                throw new ArgumentNullException("reference");
            }
            ReferenceObject = reference;
        }

        /// <summary>
        /// Gets the machine address (same as uri).
        /// </summary>
        public Uri Address
        {
            get { return ReferenceObject.Address; }
        }

        public string ModuleTypeName
        {
            get { return ReferenceObject.DescriptionName; }
        }

        public bool IsCapabilityReference
        {
            get { return ReferenceObject.IsCapabilityReference; }
        }

        public bool IsDescriptionReference
        {
            get { return ReferenceObject.IsDescriptionReference; }
        }

        public bool IsObjectReference
        {
            get { return ReferenceObject.IsObjectReference; }
        }

        public bool IsUniqueReference
        {
            get { return ReferenceObject.IsUniqueReference; }
        }

        public string CapabilityName
        {
            get { return ReferenceObject.CapabilityName; }
        }

        public string Name
        {
            get { return ReferenceObject.ObjectName; }
        }

        public Guid ObjectId
        {
            get { return ReferenceObject.ObjectId; }
        }


        /// <summary>
        /// Accepts any IModuleReference, not only this class, and compares addresses with
        /// Object.Equals, so two null addresses count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as IModuleReference;
            if (other == null)
            {
                return false;
            }
            return Object.Equals(ReferenceObject.Address, other.Address);
        }

        /// <summary>
        /// Hashes the same address that Equals compares, so equal references get equal hashes; a
        /// null address hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            return ReferenceObject.Address == null ? 0 : ReferenceObject.Address.GetHashCode();
        }

        public override string ToString()
        {
            StringBuilder stringValue = new StringBuilder();
            stringValue.Append("[ModuleReference: ");

            // The object-reference check runs first, so it wins over the capability check if both
            // flags are set; any other kind falls back to the description name.
            if (ReferenceObject.IsObjectReference)
            {
                stringValue.Append("objectName=");
                stringValue.Append(ReferenceObject.ObjectName);
                stringValue.Append(", objectId=");
                stringValue.Append(ObjectId);
                stringValue.Append(", description=");
                stringValue.Append(ReferenceObject.DescriptionName);
            }
            else if (ReferenceObject.IsCapabilityReference)
            {
                stringValue.Append("capability=");
                stringValue.Append(CapabilityName);
            }
            else
            {
                stringValue.Append("description=");
                stringValue.Append(ReferenceObject.DescriptionName);
            }

            stringValue.Append(']');

            return stringValue.ToString();
        }
    }
}
