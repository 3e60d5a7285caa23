/*
 * Identifies one vial position, a tray plus an index, and resolves it on demand to a machine
 * object reference. With only a tray, the reference can never become volatile. With a session, it
 * resolves late by asking the session for a volatile object the first time Source is read. With a
 * session plus a given volatile vial, it is bound at once. Identity and equality rest on a
 * generated ObjectId, while OriginLocationKey records the tray slot; CloneForValidation makes a
 * copy whose source is a synthetic validation reference instead of a machine object.
 */
using System;
using System.Text;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Direct;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Direct
{
    internal class VialReference : IModuleReference, IVialReference
    {
        /// <summary>
        /// Holds ToKey of the tray and index, so references to the same slot share this key even
        /// though their ObjectIds differ.
        /// </summary>
        internal readonly string OriginLocationKey;

        private readonly bool _canActVolatile;

        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        private readonly DirectExecutionSession _session;

        private ModuleReference _source;

        private bool _validationOnly;

        private readonly bool _isLateResolving;

        public int Index { get; private set; }

        public IModuleReference Tray { get; private set; }

        public const string TypeName = "VialDescription";

        internal VialReference(IModuleReference tray, int index)
        {
            if (tray == null)
            {
                throw new ArgumentNullException("tray");
            }
            Index = index;
            Tray = tray;
            OriginLocationKey = ToKey(Tray, index);
            Name = $"VialReference_{Tray.Name}_{Index}";
            ObjectId = Guid.NewGuid();
            _canActVolatile = false;
            _validationOnly = false;
            _isLateResolving = false;
        }

        internal VialReference(DirectExecutionSession session, IModuleReference tray, int index)
            : this(tray, index)
        {
            if (session == null)
            {
                throw new ArgumentNullException("session");
            }
            _session = session;
            _canActVolatile = true;
            _validationOnly = false;
            _isLateResolving = true;
        }

        internal VialReference(DirectExecutionSession session, MachineObjectReference volatileVial, IModuleReference tray, int index)
            : this(tray, index)
        {
            if (session == null)
            {
                throw new ArgumentNullException("session");
            }
            if (volatileVial == null)
            {
                throw new ArgumentNullException("volatileVial");
            }
            _session = session;
            _source = new ModuleReference(volatileVial);
            _canActVolatile = true;
            _validationOnly = false;
            _isLateResolving = false;
        }

        /// <summary>
        /// Joins the tray's ObjectId and the index with a colon; index 3 on a tray whose ObjectId
        /// is G gives "G:3".
        /// </summary>
        public static string ToKey(IModuleReference trayReference, int index)
        {
            return trayReference.ObjectId + ":" + index;
        }

        /// <summary>
        /// A null reference converts to null; otherwise the conversion reads Address, which goes
        /// through Source and so may create a volatile source or throw.
        /// </summary>
        public static explicit operator Uri(VialReference reference)
        {
            if (reference == null)
            {
                return null;
            }
            return reference.Address;
        }

        private void CreateVolatileVialSource()
        {
            if (_session == null)
            {
                throw new ArgumentException("Cannot create VialReference for NoneVolatile Vial [" + Name + "] !");
            }
            // A null result from the session is turned into DriverOperationFailedException rather
            // than leaving the source unset.
            MachineObjectReference machineObjectReference = _session.CreateVolatileObjectReference(Tray, Index);
            if (machineObjectReference != null)
            {
                _source = new ModuleReference(machineObjectReference);
                logger.Trace("Aquired VialSource [{0}] from Session:[{2}] for : New Source={1} ", Name, _source, _session.Name);
                return;
            }
            throw new DriverOperationFailedException("Cannot create VialReference for [" + Name + "]!");
        }

        public IModuleReference Source
        {
            get
            {
                // The lock keeps two readers from both creating a source for the same vial; the
                // first stores it and later reads return that one.
                lock (this)
                {
                    if (_source == null && _session != null)
                    {
                        // Validation copies never ask the session; they get a fresh synthetic
                        // reference named after the vial, with a new Guid.
                        if (_validationOnly)
                        {
                            MachineObjectReference referenceObject = MachineObjectReference.FromObject(TypeName, "Validation_" + Name, Guid.NewGuid());
                            _source = new ModuleReference(referenceObject);
                            return _source;
                        }
                        CreateVolatileVialSource();
                    }
                }
                // Reached with no source only when there is no session, as with the tray-only
                // constructor.
                if (_source == null)
                {
                    throw new DriverResourceException($"The [{Tray.Name}] does not support volatile objects!");
                }
                return _source;
            }
        }

        internal MachineObjectReference ReferenceObject => ((ModuleReference)Source).ReferenceObject;

        /// <summary>
        /// True once a source is set, so reading Source on a late-resolving reference turns this
        /// from false to true.
        /// </summary>
        public bool IsVolatile => _source != null;

        public bool IsLateResolvingSource => _isLateResolving;

        public bool CanActVolatile => _canActVolatile;

        public Uri Address => Source.Address;

        public string Name { get; private set; }

        public Guid ObjectId { get; private set; }

        public string ModuleTypeName => TypeName;

        public bool IsCapabilityReference => false;

        public bool IsDescriptionReference => false;

        public bool IsObjectReference => true;

        public bool IsUniqueReference => true;

        public override bool Equals(object obj)
        {
            IVialReference vialReference = obj as IVialReference;
            if (vialReference == null)
            {
                return false;
            }
            // Compares ObjectId only, so a validation clone, which gets a new ObjectId, never
            // equals its original.
            return object.Equals(ObjectId, vialReference.ObjectId);
        }

        public override int GetHashCode()
        {
            return ObjectId.GetHashCode();
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("[VialReference: ");
            if (_validationOnly)
            {
                stringBuilder.Append("<Validation>");
            }
            stringBuilder.Append("(");
            if (IsVolatile)
            {
                stringBuilder.Append("$VOT");
            }
            if (IsLateResolvingSource)
            {
                stringBuilder.Append("$LRS");
            }
            if (CanActVolatile)
            {
                stringBuilder.Append("$CAV");
            }
            stringBuilder.Append(")");
            stringBuilder.Append(" id=");
            stringBuilder.Append(ObjectId);
            stringBuilder.Append("tray=");
            stringBuilder.Append(Tray);
            stringBuilder.Append(" index=");
            stringBuilder.Append(Index);
            if (CanActVolatile)
            {
                // Source is read only when already set, so printing a late-resolving reference
                // does not trigger its creation.
                if (IsVolatile)
                {
                    stringBuilder.Append(" <VolatileSource=");
                    stringBuilder.Append(Source);
                    stringBuilder.Append(">");
                }
                else if (IsLateResolvingSource)
                {
                    stringBuilder.Append(" <Late binding Volatile>");
                }
            }
            else
            {
                stringBuilder.Append(" <Not Volatile>!");
            }
            stringBuilder.Append(']');
            return stringBuilder.ToString();
        }

        public VialReference CloneForValidation()
        {
            // The shallow copy shares the tray, session and OriginLocationKey with the original.
            VialReference obj = (VialReference)MemberwiseClone();
            obj._validationOnly = true;
            obj.ObjectId = Guid.NewGuid();
            // A bound source is replaced by a synthetic one carrying the clone's ObjectId. An
            // unbound one stays null, and the Source getter builds a validation reference later if
            // a session is present.
            if (obj._source != null)
            {
                MachineObjectReference referenceObject = MachineObjectReference.FromObject(TypeName, "Validation_" + Name, obj.ObjectId);
                obj._source = new ModuleReference(referenceObject);
            }
            obj.Name = $"VialReference<Validate>_{Tray.Name}_{Index}";
            return obj;
        }
    }
}
