#pragma warning disable 1591
#pragma warning disable 1573
#pragma warning disable 1572
#region Using Directives

using Telbezo.Palplus.Integration.Driver.Entities;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;


#endregion

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    #region Implementation

    /// <summary>
    /// Description of the Harvard type 57 liquid syringe, module: HarvardD7Liquids.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "SyringeTypeLiquidD7_57Description")]
    public class SyringeTypeLiquidD7_57 : DynamicModule
    {
        /// <summary>
        /// Internal, so instances can be created only by code in this assembly; the empty body adds
        /// nothing to the DynamicModule state that the getters read.
        /// </summary>
        internal SyringeTypeLiquidD7_57()
        {
        }

        /// <summary>
        /// The type name of the module.
        /// </summary>
        public static string TypeName
        {
            get
            {
                // Kept identical to the second argument of the DriverModelObject attribute on the
                // class; changing one without the other leaves the static name and the attribute
                // disagreeing.
                return "SyringeTypeLiquidD7_57Description";
            }
        }

        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                // Reads attributes declared on this exact type, ignoring inherited ones, and takes
                // the first match; the [0] index throws if the attribute is removed from the
                // class, while the as cast gives null instead of throwing when the element is of
                // another type.
                return
                    typeof(SyringeTypeLiquidD7_57).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as
                    DriverModelObjectAttribute;
            }
        }

        /// <summary>
        /// Is this module immutable?
        /// </summary>
        public bool? IsImmutable
        {
            get
            {
                bool result;
                // The key is a literal kept apart from the property name, so renaming the property
                // does not change which stored value is read.
                if (TryGetValue<bool>("IsImmutable", out result))
                {
                    return result;
                }

                // Returning null rather than false lets callers tell a setting that was never
                // stored apart from one stored as false.
                return null;
            }
        }

        /// <summary>
        /// Is this module provided as embedded resource file?
        /// </summary>
        public bool? IsEmbeddedResource
        {
            get
            {
                bool result;
                // Same tri-state pattern as IsImmutable: true, false, or null when the lookup
                // fails.
                if (TryGetValue<bool>("IsEmbeddedResource", out result))
                {
                    return result;
                }

                // A missing flag surfaces as null, so a plain if (IsEmbeddedResource) will not
                // compile; callers must pick a default, for example with ?? false.
                return null;
            }
        }

        /// <summary>
        /// Maximum syringe volume.
        /// </summary>
        public Quantity SyringeVolume
        {
            // No field caches the result, so every read repeats the TryGetValue call and reflects
            // whatever the base holds at that moment.
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("SyringeVolume", out result))
                {
                    return result;
                }

                // On failure the out value is dropped and null is returned, so nothing the lookup
                // may have left in result reaches the caller.
                return null;
            }
        }

        /// <summary>
        /// Length of syringe needle.
        /// </summary>
        public Quantity NeedleLength
        {
            get
            {
                Quantity result;
                // NeedleLength is read independently of ScaleLength; no sum or comparison between
                // the two lengths is made here.
                if (TryGetValue<Quantity>("NeedleLength", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Type of syringe needle's tip design.
        /// </summary>
        public string PointStyle
        {
            get
            {
                string result;
                // A value found by the lookup is passed through unchanged, with no trimming,
                // casing or validation; null comes back when TryGetValue reports failure.
                if (TryGetValue<string>("PointStyle", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Plunger Tip style.
        /// </summary>
        public string PlungerTip
        {
            get
            {
                string result;
                if (TryGetValue<string>("PlungerTip", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Total length of syringe.
        /// </summary>
        public Quantity ScaleLength
        {
            get
            {
                Quantity result;
                // No unit conversion happens here; the Quantity is returned exactly as the lookup
                // produced it.
                if (TryGetValue<Quantity>("ScaleLength", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// An indication of the needle diameter size.
        /// </summary>
        public string Gauge
        {
            get
            {
                string result;
                // Gauge is read as text rather than a number, so no parsing or range check applies
                // to it.
                if (TryGetValue<string>("Gauge", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Syringe needle outer diameter.
        /// </summary>
        public Quantity NeedleOutDia
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("NeedleOutDia", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Syringe needle inner diameter.
        /// </summary>
        public Quantity NeedleInnerDia
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("NeedleInnerDia", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Maximum Pen Depth.
        /// </summary>
        public Quantity PenDepthMax
        {
            get
            {
                Quantity result;
                // The maximum and default Pen values are separate keys; nothing in this class
                // checks that PenVelDef stays within PenVelMax or that any of them is positive.
                if (TryGetValue<Quantity>("PenDepthMax", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Maximum Pen Velocity.
        /// </summary>
        public Quantity PenVelMax
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("PenVelMax", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Default Pen Velocity.
        /// </summary>
        public Quantity PenVelDef
        {
            get
            {
                Quantity result;
                // If only PenVelMax is stored, this returns null rather than falling back to the
                // maximum.
                if (TryGetValue<Quantity>("PenVelDef", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Pen Maximum Force.
        /// </summary>
        public Quantity PenForceMax
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("PenForceMax", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Whether to sense the bottom of the syringe em (Is syringe intelligent?).
        /// </summary>
        public bool? BottomSense
        {
            get
            {
                bool result;
                // Stored as a bool, but read through bool? so an absent key yields null instead of
                // false.
                if (TryGetValue<bool>("BottomSense", out result))
                {
                    return result;
                }

                // Callers that need a decision must choose what null means, since this getter
                // makes no assumption about the absent case.
                return null;
            }
        }

        /// <summary>
        /// Maximum aspirate volume.
        /// </summary>
        public Quantity AspirateMax
        {
            get
            {
                Quantity result;
                // Upper bound for aspiration, read on its own with no link to SyringeVolume.
                if (TryGetValue<Quantity>("AspirateMax", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Default aspirate volume.
        /// </summary>
        public Quantity AspirateDef
        {
            get
            {
                Quantity result;
                // Read independently of AspirateMax; a stored default of 50 with a maximum of 20
                // would be returned as both values without complaint.
                if (TryGetValue<Quantity>("AspirateDef", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Default aspirate acceleration.
        /// </summary>
        public Quantity AspirateAccDef
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("AspirateAccDef", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Default aspirate delay.
        /// </summary>
        public Quantity AspirateDelayDef
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("AspirateDelayDef", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Maximum dispense volume.
        /// </summary>
        public Quantity DispenseMax
        {
            get
            {
                Quantity result;
                // Like AspirateMax, a missing key gives null and not a zero Quantity.
                if (TryGetValue<Quantity>("DispenseMax", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Default dispense volume.
        /// </summary>
        public Quantity DispenseDef
        {
            get
            {
                Quantity result;
                // No fallback to DispenseMax or AspirateDef when this key is missing; the result
                // is simply null.
                if (TryGetValue<Quantity>("DispenseDef", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Default dispense acceleration.
        /// </summary>
        public Quantity DispenseAccDef
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("DispenseAccDef", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Default dispense delay.
        /// </summary>
        public Quantity DispenseDelayDef
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("DispenseDelayDef", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Maximum Syringe Fill Strokes aspirate volume.
        /// </summary>
        public Quantity FillStrokesAspMax
        {
            get
            {
                Quantity result;
                // The Fill Strokes values use their own keys, so they are not derived from the
                // Aspirate or Dispense settings above.
                if (TryGetValue<Quantity>("FillStrokesAspMax", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Default Syringe Fill Strokes aspirate volume.
        /// </summary>
        public Quantity FillStrokesAspDef
        {
            get
            {
                Quantity result;
                // Returned as stored, with no check against FillStrokesAspMax.
                if (TryGetValue<Quantity>("FillStrokesAspDef", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Maximum Syringe Fill Strokes dispense volume.
        /// </summary>
        public Quantity FillStrokesDispMax
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("FillStrokesDispMax", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Default Syringe Fill Strokes dispense volume.
        /// </summary>
        public Quantity FillStrokesDispDef
        {
            get
            {
                Quantity result;
                if (TryGetValue<Quantity>("FillStrokesDispDef", out result))
                {
                    return result;
                }

                return null;
            }
        }

        /// <summary>
        /// Default Syringe Fill Strokes strokes count.
        /// </summary>
        public int? FillStrokesCountDef
        {
            get
            {
                int result;
                // Read as int so the stroke count stays a whole number, then lifted to int? by the
                // return.
                if (TryGetValue<int>("FillStrokesCountDef", out result))
                {
                    return result;
                }

                // Null, not 0, when the key is missing; a stored count of 0 comes back as 0, so
                // the two cases stay distinct.
                return null;
            }
        }

        /// <summary>
        /// Default Syringe Fill Strokes volume.
        /// </summary>
        public Quantity FillStrokesVolDef
        {
            get
            {
                Quantity result;
                // No product of FillStrokesCountDef and a per-stroke volume is computed here; this
                // is a separately stored value.
                if (TryGetValue<Quantity>("FillStrokesVolDef", out result))
                {
                    return result;
                }

                return null;
            }
        }

#pragma warning disable 1591
    }

    #endregion
}
