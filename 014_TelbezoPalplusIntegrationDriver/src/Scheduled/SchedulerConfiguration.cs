using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.Integration.Driver.Scheduled
{
    /// <summary>
    /// Configuration of the Driver's Scheduler instance(s).
    /// </summary>
    public class SchedulerConfiguration : ParameterCollection
    {
        /// <summary>
        /// The parameterless constructor runs first and sets the defaults, then SetValues
        /// overwrites them with whatever the base collection holds.
        /// </summary>
        internal SchedulerConfiguration(ParameterCollection baseCollection)
            : this()
        {
            SetValues(baseCollection);
        }

        /// <summary>
        /// Creates a new instance witrh default values for any parameter not otherwise specified.
        /// </summary>
        public SchedulerConfiguration()
        {
            // Default buffer time of 30 seconds; the setter stores it as a Quantity in seconds.
            BufferTime = 30;
            ErrorReactionMode = ErrorReactionMode.OnErrorAbortAllSamples;
        }

        /// <summary>
        /// Enables / disables automatic resets if a sample aborts.
        /// </summary>
        [System.ComponentModel.Category("Scheduler")]
        [System.ComponentModel.DisplayName("Automatic Reset on Abort")]
        [System.ComponentModel.Description("Enables / disables automatic reset if a sample aborts.")]
        public bool? AutomaticResetOnAbort
        {
            get { return (bool?)this["AutomaticResetOnAbort"]; }
            set { this["AutomaticResetOnAbort"] = value; }
        }

        /// <summary>
        /// Enables / disables automatic resets if a runtime error occours.
        /// </summary>
        [System.ComponentModel.Category("Scheduler")]
        [System.ComponentModel.DisplayName("Automatic Reset on Error")]
        [System.ComponentModel.Description("Enables / disables automatic reset on an error.")]
        public bool? AutomaticResetOnError
        {
            get { return (bool?)this["AutomaticResetOnError"]; }
            set { this["AutomaticResetOnError"] = value; }
        }

        /// <summary>
        /// Enables / disables the automatic resets of the robot when the sample list is processed successfully.
        /// </summary>
        [System.ComponentModel.Category("Scheduler")]
        [System.ComponentModel.DisplayName("Reset Robot when going Idle")]
        [System.ComponentModel.Description("Enables / disables the automatic resets of the robot when the sample list is processed successfully.")]
        public bool? ResetRobotWhenGoingIdle
        {
            get { return (bool?)this["ResetRobotWhenGoingIdle"]; }
            set { this["ResetRobotWhenGoingIdle"] = value; }
        }

        /// <summary>
        /// Buffer time [seconds] to be used for Overlapping
        /// </summary>
        [System.ComponentModel.Category("Scheduler")]
        [System.ComponentModel.DisplayName("Buffer Time [s]")]
        [System.ComponentModel.Description("Buffer time [seconds] to be used for Overlapping")]
        public int BufferTime
        {
            get
            { 
                // The stored value is read back in seconds and cast to int, so fractional seconds
                // are cut off, for example 12.7 becomes 12.
                return (int)GetValue("BufferTime", "s");
            }
            set
            {
                // The int is stored as a double Quantity with unit "s" so that it can be read back
                // in seconds.
                SetPalPlusValueObjectInternal("BufferTime", new Quantity((double)value, "s"));
            }
        }

        /// <summary>
        /// Flag indication wether the TermnalStop Button is disabled during a run
        /// </summary>
        [System.ComponentModel.Category("Scheduler")]
        [System.ComponentModel.DisplayName("Disabled Terminal Stop Button")]
        [System.ComponentModel.Description("Flag indication wether the TermnalStop Button is disabled during a run")]
        public bool? DisableTerminalStopDuringRun
        {
            get
            {
                return (bool?)this["DisableTerminalStopDuringRun"];
            }
            set
            {
                this["DisableTerminalStopDuringRun"] = value;
            }
        }

        /// <summary>
        /// Returns the available error modes.
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<ErrorReactionMode> GetErrorReactionModes()
        {
            // The modes are returned in the order of Enum.GetValues, which sorts them by their
            // underlying value.
            foreach (ErrorReactionMode item in Enum.GetValues(typeof(ErrorReactionMode)))
            {
                yield return item;
            }
        }

        /// <summary>
        /// Will parse the given string and convert it to a <see cref="ErrorReactionMode"/>. This function returns true if the parsing
        /// was successful.
        /// </summary>
        /// <param name="errorModeText">Look at GetErrorReactionModes for the possible values</param>
        /// <param name="dReactionMode">the (out) parameter which presents the result of the successfull parsing in dhe enum type</param>
        /// <returns>True if the conversion was succsessfull</returns>
        public static bool TryParseErrorReactionMode(string errorModeText, out ErrorReactionMode dReactionMode)
        {
            // The out value is set to the default before parsing, so a failed parse still leaves
            // OnErrorAbortAllSamples in it.
            dReactionMode = ErrorReactionMode.OnErrorAbortAllSamples;

            try
            {
                // Parsing ignores case, and numeric text is accepted by Enum.Parse even when no
                // named member has that number. A null or unknown name throws, which is caught
                // below and returned as false.
                dReactionMode = (ErrorReactionMode)Enum.Parse(typeof(ErrorReactionMode), errorModeText, true);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The error reaction modes. Tells the Scheduler how to act on Errors
        /// </summary>
        [System.ComponentModel.Category("Scheduler")]
        [System.ComponentModel.DisplayName("Error reaction Mode")]
        [System.ComponentModel.Description("The error reaction modes. Tells the Scheduler how to act on Errors")]
        public ErrorReactionMode ErrorReactionMode
        {
            get
            {
                var storedValue = this["ErrorReactionMode"];
                // A missing value is written back as the default, so reading this property can
                // change the stored collection.
                if (storedValue == null)
                {
                    this.ErrorReactionMode = ErrorReactionMode.OnErrorAbortAllSamples;
                    return ErrorReactionMode.OnErrorAbortAllSamples;
                }

                ErrorReactionMode result;
                // The value is stored as the enum name, so it is parsed from its text form.
                // Unparseable text is replaced with the default and that default is written back.
                if (!TryParseErrorReactionMode(storedValue.ToString(), out result))
                {
                    this.ErrorReactionMode = ErrorReactionMode.OnErrorAbortAllSamples;
                    return ErrorReactionMode.OnErrorAbortAllSamples;
                }

                return result;
            }
            set
            {
                // The mode is stored by its name, not by its number, which is what the getter
                // expects to parse.
                SetPalPlusValueObjectInternal("ErrorReactionMode", value.ToString());
            }
        }
    }
}
