/*
 * Typed wrapper registered as GSTmVAPHeadSlotDescription and implementing IComposite. It declares
 * no parameter accessors, so its data is reached only through members inherited from
 * MachineObjectData.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using System;
    using System.Xml.Serialization;
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.Base.Mathematics;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects;

	
    [ModelObject(ModelObjectType.MachineObject, "GSTmVAPHeadSlotDescription")]
    public class GSTmVAPHeadSlot : MachineObjectData, IComposite
    {
        public const string TypeName = "GSTmVAPHeadSlotDescription";

        internal GSTmVAPHeadSlot(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        #region Model Object Methods

        /// <summary>
        /// Declared with new, so a call through a MachineObjectData reference runs the base version
        /// instead.
        /// </summary>
        public new GSTmVAPHeadSlot CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<GSTmVAPHeadSlot>();
        }

        #endregion

        #region ModelObject Metadata

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 needs the attribute on this exact type, because inheritance is not
                // searched.
                return typeof(GSTmVAPHeadSlot).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }


        #endregion
    }
}
