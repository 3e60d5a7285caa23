/*
 * Holds the terminal's UI settings from the "TerminalSettings" section of the application
 * configuration, exposed through a lazily created singleton. Nested classes group the settings for
 * the main screen, module entries, conditional workflows and tasks, knob speed and screen options.
 * XmlAttribute markings map their properties onto XML attributes for the XmlSerializer, and the
 * constructors supply default values. If the configuration has no such section, Instance falls
 * back to an object holding only these defaults. IsWorkflowAvailable and IsTaskAvailable let
 * callers switch features on by name.
 */
using System;
using System.Linq;
using System.Configuration;
using System.Xml;
using Telbezo.Palplus.Base;
using System.Xml.Serialization;

namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    /// <summary>
    /// This class read the TerminalSettings-configsection of the TerminalApp.exe.config xml file and makes it accessable
    /// for additional refined UI specific settings.
    /// </summary>
    public class TerminalSettings
    {
        /// <summary>
        /// Config section name in machine experiment application configuration file.
        /// The value of this constant must equal the declaration of the configuration section in the application configuration file of the main
        /// module:
        /// 
        ///    <configSections>
        ///        <section name="TerminalSettings" type="Telbezo.Palplus.LocalTerminal.Application.Main.TerminalSettings, TerminalDesktop" />
        ///    </configSections>
        /// 
        /// </summary>
        public const string TerminalSettingsConfigSectionName = "TerminalSettings";

        /// <summary>
        /// This is the serialiser for the terminal settings.
        /// </summary>
        public static readonly XmlSerializer XmlSerializer = XmlSerialization.GetXmlSerializer<TerminalSettings>();

        #region singleton behavior

        /// <summary>
        /// Holds the unique TerminalSettings instance.
        /// </summary>
        private static TerminalSettings instance = null;

        /// <summary>
        /// Privates constructor to enforce the singleton behavior.
        /// </summary>
        private TerminalSettings()
        {
            // Every sub-object is filled in, so a default instance never has a null MainScreen,
            // KnobSpeed or ScreenConfiguration; the availability checks dereference MainScreen
            // without testing it.
            MainScreen = new MainScreenConfig();
            KnobSpeed = new KnobParameters();
            ScreenConfiguration = new ScreenConfigurationParameters();
        }

        /// <summary>
        /// This is internal because the class needs a parameterless constructor for the serialization
        /// </summary>
        /// <returns></returns>
        internal static TerminalSettings Create()
        {
            return new TerminalSettings();
        }

        /// <summary>
        /// Gets the serialisable settings based on the machines file.
        /// </summary>
        public static TerminalSettings Instance
        {
            get
            {
                if (instance == null)
                {
                    // The section is read on first access only and then cached, so later edits to
                    // the config file are not picked up. A null section is replaced by the default
                    // instance from Create. A section object of another type makes the explicit
                    // cast throw InvalidCastException.
                    instance = (TerminalSettings)ConfigurationManager.GetSection(TerminalSettingsConfigSectionName) ?? Create();
                }
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// Returns true, when the workflow is indicated as available.
        /// </summary>
        /// <param name="workflowName"></param>
        /// <returns></returns>
        public bool IsWorkflowAvailable(string workflowName)
        {
            // Names are compared case-sensitively with ordinal equality, and only the first
            // matching entry counts. Example: entries {A, false} and {A, true} give false for "A".
            // A null array or no matching entry also gives false.
            if(MainScreen.ConditionalWorkflows != null &&
                MainScreen.ConditionalWorkflows.FirstOrDefault( workflow => workflow.WorkflowName == workflowName ) is ConditionalWorkflow conditionalWorkflow &&
                conditionalWorkflow.Available)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true, when the task is indicated as available.
        /// </summary>
        /// <param name="taskName"></param>
        public bool IsTaskAvailable(string taskName)
        {
            // Uses the same rules as IsWorkflowAvailable: a null ConditionalTasks array means no
            // task is available.
            if (MainScreen.ConditionalTasks != null &&
                MainScreen.ConditionalTasks.FirstOrDefault(task => task.TaskName == taskName) is ConditionalTask conditionalTask &&
                conditionalTask.Available)
            {
                return true;
            }
            return false;
        }

        public MainScreenConfig MainScreen { get; set; }
        public KnobParameters KnobSpeed { get; set; }
        public ScreenConfigurationParameters ScreenConfiguration { get; set; }

        #region sub-classes

        public class ScreenConfigurationParameters
        {
            public ScreenConfigurationParameters()
            {
                EnableDebuging = false;
                ShowCopyright = false;
            }

            [XmlAttribute("enableDebuging")]
            public bool EnableDebuging { get; set; }

            [XmlAttribute("showCopyright")]
            public bool ShowCopyright { get; set; }
        }

        public class MainScreenConfig
        {
            public MainScreenConfig()
            {
                // This default of 15000 holds unless the updateInterval attribute is supplied.
                UpdateInterval = 15000;
                // ModuleEntries starts as an empty array so it can be iterated without a null
                // check. ConditionalWorkflows and ConditionalTasks start as null, which is why the
                // availability checks test them.
                ModuleEntries = new ModuleEntry[0];
            }

            [XmlAttribute("updateInterval")]
            public int UpdateInterval { get; set; }

            [XmlAttribute("enableLocalScripts")]
            public bool EnableLocalScripts { get; set; }

            [XmlAttribute("menuChangeSyringeAvailable")]
            public bool MenuChangeSyringeAvailable { get; set; }

            /// <summary>
            /// Without XmlAttribute, the XmlSerializer writes these arrays as child elements rather
            /// than attributes.
            /// </summary>
            public ModuleEntry[] ModuleEntries { get; set; }

            public ConditionalWorkflow[] ConditionalWorkflows { get; set; }

            public ConditionalTask[] ConditionalTasks { get; set; }
        }

        public class ModuleEntry
        {
            public ModuleEntry()
            {
                QueryAddress = null;
                Recursive = false;
                // Parameters starts empty rather than null, and QueryAddress stays null until it
                // is set.
                Parameters = new ParameterEntry[0];
            }

            [XmlAttribute("queryAddress")]
            public string QueryAddress { get; set; }

            public ParameterEntry[] Parameters { get; set; }

            [XmlAttribute("recursive")]
            public bool Recursive { get; set; }

            [Obsolete("Taken directly from MachineObjectDescription now!")]
            [XmlAttribute("hardwareRead")]
            public bool HardwareRead { get; set; }
            
            [XmlAttribute("title")]
            public string Title { get; set; }

            [XmlAttribute("description")]
            public string Description { get; set; }

            [XmlAttribute("location")]
            public string Location { get; set; }

            [XmlAttribute("wearLevel")]
            public string WearLevel { get; set; }
        }

        public class ConditionalWorkflow
        {
            private string workflowName;
            private bool available;

            public ConditionalWorkflow()
            {
                // With these defaults, an entry that never sets Available counts as unavailable.
                workflowName = string.Empty;
                available = false;
            }

            [XmlAttribute("workflowName")]
            public string WorkflowName
            {
                get { return workflowName; }
                set { workflowName = value; }
            }

            [XmlAttribute("available")]
            public bool Available
            {
                get { return available; }
                set { available = value; }
            }
        }

        public class ConditionalTask
        {
            private string taskName;
            private bool available;

            public ConditionalTask()
            {
                // Like ConditionalWorkflow, a task entry counts as unavailable unless Available is
                // set.
                taskName = string.Empty;
                available = false;
            }

            [XmlAttribute("taskName")]
            public string TaskName
            {
                get { return taskName; }
                set { taskName = value; }
            }

            [XmlAttribute("available")]
            public bool Available
            {
                get { return available; }
                set { available = value; }
            }
        }

        public class ParameterEntry
        {
            public ParameterEntry()
            {
                // Name defaults to an empty string, not null.
                Name = string.Empty;
            }

            [XmlAttribute("name")]
            public string Name { get; set; }
        }

        public class KnobParameters
        {
            /// <summary>
            /// These properties carry no XmlAttribute, so the XmlSerializer handles them as child
            /// elements; they are plain doubles with no range checks here.
            /// </summary>
            public KnobParameters()
            {
                KnobUpdateInterval = 100;
                ConstantFactorSpeedRange1 = 1;
                MaxFactorSpeedRange2 = 100;
                MaxTimeSpeedRange3 = 20; // 20 sec from origin to end (for 1000 mm)
                MinTimeSpeedRange3 = 2;
                MaxFactorSlowModeSpeedRange2 = 3;
                MaxFactorSlowModeSpeedRange3 = 20;
            }

            public double KnobUpdateInterval { get; set; }
            public double ConstantFactorSpeedRange1 { get; set; }
            public double MaxFactorSpeedRange2 { get; set; }
            public double MaxTimeSpeedRange3 { get; set; }
            public double MinTimeSpeedRange3 { get; set; }
            public double MaxFactorSlowModeSpeedRange2 { get; set; }
            public double MaxFactorSlowModeSpeedRange3 { get; set; }
        }
        #endregion
    }
}
