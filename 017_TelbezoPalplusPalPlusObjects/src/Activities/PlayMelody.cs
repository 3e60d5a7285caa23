using System.Linq;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Sends a request to the Melody Player service to play a series of notes at the speaker
    /// of the robot state machine.  Melodies can be stored as a JSON object in the /Telbezo/Melodies
    /// directory where the user can specify REST or REPEAT based playback.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "PlayMelody")]
    public class PlayMelody : ActivityData
    {
        #region Constructors
        /// <summary>
        /// Wraps an existing activity object; PlaybackMode is stored as an int rather than as a
        /// MelodyPlaybackMode value.
        /// </summary>
        internal PlayMelody(ActivityData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Set the default value for the provided parameters.
        /// </summary>
        public PlayMelody()
        {
        }
        #endregion

        #region Public Members

        /// <summary>
        /// Returns the type name of this class
        /// </summary>
        public static string TypeName { get { return Metadata.Name; } }

        #endregion

        #region Private Members

        /// <summary>
        /// Get model object attribute information that identifies the model element
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            // The lookup searches only this class's own attributes.
            get
            {
                // Returns the attribute named "PlayMelody".
                return typeof(PlayMelody).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }

        /// <summary>Name of Melody in /Telbezo/Melodies</summary>
        public ParameterAccessor<string> MelodyName { get { return new ParameterAccessor<string>(this, "MelodyName"); } }

        /// <summary>1.0 plays the melody with a tempo of 132 BPM; accetpts value from 0.0 (no notes played) to 3.0 (3x as fast as 132 BPM).</summary>
        public ParameterAccessor<double> BeatFactor { get { return new ParameterAccessor<double>(this, "BeatFactor"); } }

        /// <summary>MelodyPlaybackMode.Rest will insert silence after the melody plays;  MelodyPlaybackMode.Repeat will repeat the melody until the state ends.</summary>
        public ParameterAccessor<int> PlaybackMode { get { return new ParameterAccessor<int>(this, "PlaybackMode"); } }
        #endregion
    }
}
