/*
 * Presents a passive wash liner module as read-only, nullable getters over values held by the
 * DynamicModule base, next to the IMoveTarget and IWashSource interfaces it declares. Each getter
 * reads one fixed key through TryGetValue and returns null when that lookup fails. No fields,
 * setters or checks are added.
 */
using System;
using System.Linq;

using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Exceptions;

using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;
using Telbezo.Palplus.Integration.Driver.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{

    /// <summary>
    /// TypeName returns the same string as this attribute, and Metadata reads the attribute back by
    /// reflection on each access.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "DRANONOMagnPassiveWashLinerDescription")]
    public class DRANONOMagnPassiveWashLiner : DynamicModule, IMoveTarget, IWashSource
    {
        internal DRANONOMagnPassiveWashLiner()
        {
        }

        public static string TypeName { get { return "DRANONOMagnPassiveWashLinerDescription"; } }

        static DriverModelObjectAttribute Metadata { get { return typeof(DRANONOMagnPassiveWashLiner).GetCustomAttributes(typeof(DriverModelObjectAttribute), false).First() as DriverModelObjectAttribute; } }

        public int? MaxIndex { get { int value_; if (TryGetValue("MaxIndex", out value_)) return value_; else return null; } }

        /// <summary>
        /// Index and MaxIndex are read independently and never compared here, so either can be null
        /// while the other has a value.
        /// </summary>
        public int? Index { get { int value_; if (TryGetValue("Index", out value_)) return value_; else return null; } }

        public Quantity VoidDistance { get { Quantity value_; if (TryGetValue("VoidDistance", out value_)) return value_; else return null; } }

        public Quantity Volume { get { Quantity value_; if (TryGetValue("Volume", out value_)) return value_; else return null; } }

        public Quantity ZTolerance { get { Quantity value_; if (TryGetValue("ZTolerance", out value_)) return value_; else return null; } }

        public Quantity PenetrationSpeed { get { Quantity value_; if (TryGetValue("PenetrationSpeed", out value_)) return value_; else return null; } }

        public Quantity DepenetrationSpeed { get { Quantity value_; if (TryGetValue("DepenetrationSpeed", out value_)) return value_; else return null; } }

        public Quantity MaxNdlPenetrDepth { get { Quantity value_; if (TryGetValue("MaxNdlPenetrDepth", out value_)) return value_; else return null; } }

        /// <summary>
        /// Returned as stored; this class does not limit the default depth to MaxNdlPenetrDepth.
        /// </summary>
        public Quantity DefNdlPenetrDepth { get { Quantity value_; if (TryGetValue("DefNdlPenetrDepth", out value_)) return value_; else return null; } }

    }
}
