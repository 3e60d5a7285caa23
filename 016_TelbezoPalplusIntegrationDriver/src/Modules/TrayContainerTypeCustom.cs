/*
 * Describes a kind of tray holder through four read-only properties looked up by key in the
 * inherited DynamicModule store: two flags, a teach-position offset and an obstacle cuboid. Every
 * getter returns null when base.TryGetValue reports no value. Because the flags are Boolean?, a
 * missing IsImmutable is distinct from false. The vector and cuboid are reference types and also
 * read as null when unset.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{

    /// <summary>
    /// Represents a general tray container type (i.e. a type of tray holder), and configurable from the config file.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Module, "TrayContainerTypeCustomDescription")]
	public class TrayContainerTypeCustom : DynamicModule
    {

        #region Constructors

        /// <summary>
        /// Internal, so instances are created only inside this assembly. No fields are added here.
        /// </summary>
        internal TrayContainerTypeCustom() { }

        #endregion

        #region Attributes

        /// <summary>
        /// Same literal as the name argument of the DriverModelObjectAttribute on this class.
        /// </summary>
        public static String TypeName { get { return "TrayContainerTypeCustomDescription"; } }

        /// <summary>
        /// Fetches the attribute declared on this exact class, ignoring inherited ones, and returns
        /// the first entry. Nothing is cached, so reflection runs each time.
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        { get { return (typeof(TrayContainerTypeCustom).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute); } }

        /// <summary>True if tray cannot be trashed by the tray handling, and can only be moved to another tray holder.
        /// Available from version 1.1.
        /// </summary>
        public Boolean? IsImmutable
        { get { Boolean val; if (base.TryGetValue<Boolean>("IsImmutable", out val)) return val; return null; } }
        /// <summary>
        /// Available from version 1.1.
        /// </summary>
        public Boolean? IsEmbeddedResource
        { get { Boolean val; if (base.TryGetValue<Boolean>("IsEmbeddedResource", out val)) return val; return null; } }
        /// <summary>Value of the OffsetTeachPosition1 property.
        /// Available from version 2.0.
        /// </summary>
        public EuclideanVector OffsetTeachPosition1
        { get { EuclideanVector val; if (base.TryGetValue<EuclideanVector>("OffsetTeachPosition1", out val)) return val; return null; } }
        /// <summary>Defines the area occupied by this object beyond the confines of the rotation point coordinate.
        /// Available from version 2.0.
        /// </summary>
        public EuclideanCuboid Obstacle
        { get { EuclideanCuboid val; if (base.TryGetValue<EuclideanCuboid>("Obstacle", out val)) return val; return null; } }

        #endregion
        

    }

}
