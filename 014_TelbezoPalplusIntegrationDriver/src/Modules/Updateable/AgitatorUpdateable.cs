using System;
using System.Collections;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects;

namespace Telbezo.Palplus.Integration.Driver.Modules.Updateable
{
    /// <summary>
    /// An updateable module that is used for a module of type <see cref="Agitator"/>.
    /// </summary>
    public class AgitatorUpdateable : UpdateableModule, IEnumerable<AgitatorUpdateableSlot>
    {
        /// <summary>
        /// The instance to which this updateable refers to.
        /// </summary>
        public IModule Agitator
        {
            get { return module; }
        }

        /// <summary>
        /// Validates the commands and creates its sub objects.
        /// </summary>
        protected override void ValidateAndInitializeParameters()
        {
            // Agitators are recognized by their definition name, not by a capability as the other
            // updateables are; any other module throws.
            if (!module.Definition.Name.Equals("AgitatorDescription"))
            {
                throw new ArgumentException("Is not an Agitator");
            }

            // Parameters must be registered before they can be read or written through the
            // indexer.
            RegisterWritableParameter("CoverPlateType");

            // Slot positions run from 1 to MaxIndex inclusive; the parameter names use the same
            // 1-based numbers, for example Pos1VialType.
            for (int i = 1; i <= MaxIndex; i++)
            {
                var vialTypePropertyName = GetVialTypeParameterName(i);
                RegisterWritableParameter(vialTypePropertyName);

                var reservedPropertyName = GetReservedParameterName(i);
                RegisterWritableParameter(reservedPropertyName);
                
                var vialTypeParameter = module.DataObject.GetParameter<MachineObjectReference>(vialTypePropertyName);
                // Slots are added in position order, so the indexer can use position - 1. A vial
                // type with no reference value gives a slot without a vial type.
                slots.Add(new AgitatorUpdateableSlot(i, module.DataObject.GetParameter<bool>(reservedPropertyName).Value, vialTypeParameter.Value == null ? null : ModuleReference.FromAddress(vialTypeParameter.Value.Address)));
            }
        }

        /// <summary>
        /// Gets or sets the cover plate type.
        /// </summary>
        public int? CoverPlateType
        {
            get
            {
                return (int?)this["CoverPlateType"];
            }
            set
            {
                this["CoverPlateType"] = value;
            }
        }

        /// <summary>
        /// Returns the possible values for the <see cref="AgitatorUpdateableSlot.VialType"/> property.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IModule> GetVialtypes()
        {
            // Every position is assumed to accept the same vial types, so the choices are taken
            // from position 1 only.
            return GetMatchingTypes(GetVialTypeParameterName(1));
        }

        /// <summary>
        /// Gets the module at the specified position. Note that the first position is 1.
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public AgitatorUpdateableSlot this[int position]
        {
            // The indexer is 1-based, so position 1 reads slots[0]; position 0 or a value above
            // MaxIndex throws.
            get { return slots[position - 1]; }
        }

        /// <summary>
        /// The number of trays this agitator holds.
        /// </summary>
        public int MaxIndex
        {
            // MaxIndex is read from the module each time it is accessed; the slot list is built
            // only once, during initialization.
            get { return module.Parameters.GetValue<int>("MaxIndex"); }
        }

        string GetVialTypeParameterName(int i)
        {
            return string.Format("Pos{0}VialType", i);
        }

        string GetReservedParameterName(int i)
        {
            return string.Format("Pos{0}Reserved", i);
        }

        /// <summary>
        /// Reserved values for VialTypes etc.
        /// </summary>
        protected override void BeforeSave()
        {
            // Slot edits live only in the slot objects until this point; here they are copied back
            // into the registered parameters so that they get saved.
            foreach (var row in slots)
            {
                var i = row.Position;
                var vialTypePropertyName = GetVialTypeParameterName(i);
                var reservedPropertyName = GetReservedParameterName(i);

                this[reservedPropertyName] = row.Reserved;
                this[vialTypePropertyName] = row.VialType;
            }
        }

        readonly List<AgitatorUpdateableSlot> slots = new List<AgitatorUpdateableSlot>();

        public IEnumerator<AgitatorUpdateableSlot> GetEnumerator()
        {
            return slots.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return slots.GetEnumerator();
        }
    }

    /// <summary>
    /// Updateable type representing a slot on an agitator.
    /// </summary>
    public class AgitatorUpdateableSlot
    {
        /// <summary>
        /// The slots position.
        /// </summary>
        public int Position { get; private set; }
        /// <summary>
        /// Flag wether or not the station is reserved.
        /// </summary>
        public bool Reserved { get; set; }
        /// <summary>
        /// Gets or sets the vial type that can be handled at this station.
        /// </summary>
        public IModuleReference VialType { get; set; }

        internal AgitatorUpdateableSlot(int pos, bool reserved, IModuleReference vialType)
        {
            Position = pos;
            Reserved = reserved;
            VialType = vialType;
        }

        /// <summary>
        /// Returns a string representation of the instance.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (VialType == null)
                return string.Format("{0}:{1}", Position, Reserved);
            else
                return string.Format("{0}:{1} {2}", Position, Reserved, VialType.Name);
        }
    }
}
