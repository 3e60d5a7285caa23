/*
 * Typed wrapper, registered as GSTmVAPHeadDescription and implementing IAttachable, over a
 * machine-object record. Its only declared parameters are an integer MaxIndex and a double Height,
 * each reached through a new ParameterAccessor on every get.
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

	
    [ModelObject(ModelObjectType.MachineObject, "GSTmVAPHeadDescription")]
    public class GSTmVAPHead : MachineObjectData, IAttachable
    {
        public const string TypeName = "GSTmVAPHeadDescription";

        internal GSTmVAPHead(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        #region Model Object Methods

        /// <summary>
        /// Hides the base method, so only callers typed as GSTmVAPHead get the converted result.
        /// </summary>
        public new GSTmVAPHead CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<GSTmVAPHead>();
        }

        #endregion

        #region ModelObject Metadata

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Throws IndexOutOfRangeException if the attribute is not declared on this exact
                // type.
                return typeof(GSTmVAPHead).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }


        #endregion

        public ParameterAccessor<int> MaxIndex
        {
            get
            {
                return new ParameterAccessor<int>(this, "MaxIndex");
            }
        }

        /// <summary>
        /// Double parameter; no unit or bound is applied in this class.
        /// </summary>
        public ParameterAccessor<double> Height
        {
            get
            {
                return new ParameterAccessor<double>(this, "Height");
            }
        }
    }
}
