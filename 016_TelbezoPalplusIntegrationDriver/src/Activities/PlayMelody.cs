using System;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Activities;

namespace Telbezo.Palplus.Integration.Driver.Activities
{
    #region Activity Object

    /// <summary>
    /// The attribute's name string is what ties this class to the device command, so it must stay
    /// equal to TypeName; Metadata reads this attribute back at index 0.
    /// </summary>
    [DriverModelObjectAttribute(DriverModelObjectType.Activity, "PlayMelody")]
    public class PlayMelody : Activity
    {
        #region Constructor

        /// <summary>
        /// Creates a new PlayMelody activity instance by supplying an execution context.
        /// </summary>
        /// <param name="directExecutionSession">the executional context, e.g. Workcell.ActiveDirectExecutionSession </param>
        public PlayMelody(Direct.IDirectExecutionSession directExecutionSession) : base(directExecutionSession)
        {
        }

        /// <summary>
        /// Internal constructor for instantiating an object model object
        /// from the existing ActivityData source.
        /// </summary>
        /// <param name="dataObject">source</param>
        internal PlayMelody(Telbezo.Palplus.PalPlusApi.ActivityData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Constructor for instantiating an object model object
        /// </summary>
        public PlayMelody() : base()
        {
        }

        #endregion

        #region TypeName

        /// <summary>
        /// Static property to get the type name.
        /// </summary>
        public static string TypeName
        {
            get
            {
                // Must match the name in the attribute above; the two are not tied together by the
                // compiler.
                return "PlayMelody";
            }
        }

        /// <summary>
        /// Metadata for this type
        /// </summary>
        private static DriverModelObjectAttribute Metadata
        {
            get
            {
                // Throws IndexOutOfRangeException if the attribute is removed, because index 0 is
                // read without a length check.
                return typeof(PlayMelody).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;
            }
        }

        #endregion

        #region Parameter: MelodyName - The melody name to be played (Info/Melody1...8/Spare-Error)

        /// <summary>
        /// Gets or sets the MelodyName method parameter.
        /// 
        /// The melody name to be played (Info/Melody1...8/Spare-Error) (string)
        /// </summary>
        public string MelodyName
        {
            get
            {
                string value;
                // Returns null when the parameter is unset or cannot be read as a string, so
                // callers cannot tell an unset name from a rejected one.
                return TryGetValue<string>("MelodyName", out value) ? value : null;
            }
            set
            {
                this["MelodyName"] = value;
            }
        }

        public IParameterDefinition MelodyName_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("MelodyName");
            }
        }

        #endregion

        #region Parameter: BeatFactor - The time base adjusting factor of all melody beats, will be determined by All Beat type melodies - 1 by default (double)

        /// <summary>
        /// Gets or sets the BeatFactor method parameter.
        /// 
        /// The time base adjusting factor of all melody beats, will be determined by All Beat type melodies - 1 by default (double)
        /// </summary>
        public double? BeatFactor
        {
            get
            {
                double value;
                // Null means the parameter was never set or is not stored as a double; it is not
                // replaced by the documented default of 1.
                return TryGetValue<double>("BeatFactor", out value) ? (double?)value : null;
            }
            set
            {
                // Assigning null stores null under the key rather than restoring the default
                // factor.
                this["BeatFactor"] = value;
            }
        }

        public IParameterDefinition BeatFactor_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("BeatFactor");
            }
        }

        #endregion

        #region Parameter: PlaybackMode - The playback mode, default value 'WaitForCompletion' = 0 (int)

        /// <summary>
        /// Gets or sets the PlaybackMode method parameter.
        /// 
        /// The playback mode, default value 'WaitForCompletion' = 0 (int)
        /// </summary>
        public PlaybackModeOptions PlaybackMode_Enum
        {
            get
            {
                // Goes through the string form of the int, with an unset PlaybackMode read as
                // WaitForCompletion. A number with no member, such as 5,
                // parses without error and yields an undefined enum value.
                return (PlaybackModeOptions)Enum.Parse(typeof(PlaybackModeOptions), (PlaybackMode ?? (int)PlaybackModeOptions.WaitForCompletion).ToString());
            }
            set
            {
                // Stores the underlying int, so the enum and PlaybackMode always share one stored
                // value.
                PlaybackMode = (int)value;
            }
        }

        /// <summary>
        /// Enumeration for PlaybackMode  (WaitForCompletion/PlayAndProceed)
        /// </summary>
        public enum PlaybackModeOptions
        {
            /// <summary>
            /// These numbers are the values sent to the device; renumbering changes the meaning of
            /// saved activities.
            /// </summary>
            WaitForCompletion = 0,
            PlayAndProceed = 1,
        }

        /// <summary>
        /// Gets or sets the PlaybackMode method parameter.
        /// 
        /// The playback mode, default value 'WaitForCompletion' = 0 (int)
        /// </summary>
        public int? PlaybackMode
        {
            get
            {
                int value;
                // Null means unset. The getter does not supply the documented default of 0
                // (WaitForCompletion).
                return TryGetValue<int>("PlaybackMode", out value) ? (int?)value : null;
            }
            set
            {
                this["PlaybackMode"] = value;
            }
        }

        public IParameterDefinition PlaybackMode_Definition
        {
            get
            {
                return this.Definition.GetParameterDefinition("PlaybackMode");
            }
        }

        #endregion

        #region SubActivities
        #endregion
        #region ResultVariables
        #endregion
        #region Actions
        #endregion
    }

    #endregion
}
