/*
 * Typed wrapper for the "AspirateTipWithLiquidClass" activity. It holds a target machine object
 * and integer index, a double volume, and three flags named UseLLD, DoDetection and CheckVolume.
 * Unlike AspirateTip it has no flow rate or delay of its own. Each getter builds a fresh accessor
 * over this instance with a key equal to the property name.
 */
using System;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "AspirateTipWithLiquidClass")]
    public class AspirateTipWithLiquidClass : ActivityData
    {
        internal AspirateTipWithLiquidClass(ActivityData dataObject)
            : base(dataObject)
        {
        }

        public AspirateTipWithLiquidClass()
        {
        }

        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        /// <summary>
        /// Index zero of the attribute array is read directly, so the ModelObject attribute on this
        /// class must stay in place for TypeName to work.
        /// </summary>
        static ModelObjectAttribute Metadata
        {
            get
            {
                return typeof(AspirateTipWithLiquidClass).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> Target
        {
            get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); }
        }

        public ParameterAccessor<int> Index
        {
            get { return new ParameterAccessor<int>(this, "Index"); }
        }

        public ParameterAccessor<Double> Volume
        {
            get { return new ParameterAccessor<Double>(this, "Volume"); }
        }

        public ParameterAccessor<bool> UseLLD
        {
            get { return new ParameterAccessor<bool>(this, "UseLLD"); }
        }

        public ParameterAccessor<bool> DoDetection
        {
            get { return new ParameterAccessor<bool>(this, "DoDetection"); }
        }

        public ParameterAccessor<bool> CheckVolume
        {
            get { return new ParameterAccessor<bool>(this, "CheckVolume"); }
        }
    }
}
