/*
 * Typed wrapper for the "AspirateSyringe" activity with four double parameters: volume, flow rate,
 * overfill rate and pull-up delay. Each is reached through a new accessor keyed by its name.
 */
using System;

using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "AspirateSyringe")]
    public class AspirateSyringe : ActivityData
    {
        internal AspirateSyringe(ActivityData dataObject)
            : base(dataObject)
        {
        }

        public AspirateSyringe()
        {
        }

        /// <summary>
        /// TypeName is static and needs no instance. It returns the Name of the ModelObject
        /// attribute, here "AspirateSyringe", fetched by reflection on each read.
        /// </summary>
        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        static ModelObjectAttribute Metadata
        {
            get
            {
                return typeof(AspirateSyringe).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>
        /// Values are Double, and this class does not fix their units.
        /// </summary>
        public ParameterAccessor<Double> Volume
        {
            get { return new ParameterAccessor<Double>(this, "Volume"); }
        }

        public ParameterAccessor<Double> FlowRate
        {
            get { return new ParameterAccessor<Double>(this, "FlowRate"); }
        }

        public ParameterAccessor<Double> OverfillRate
        {
            get { return new ParameterAccessor<Double>(this, "OverfillRate"); }
        }

        public ParameterAccessor<Double> PullupDelay
        {
            get { return new ParameterAccessor<Double>(this, "PullupDelay"); }
        }
    }
}
