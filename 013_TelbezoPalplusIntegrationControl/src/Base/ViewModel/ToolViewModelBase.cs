/*
 * Prepares a tool's parameter list for display. It rewrites display dates from their ISO companion
 * parameters, shows or hides groups of parameters based on a reference parameter's value, and
 * toggles the two user description parameters. Parameters are matched by exact name, and only the
 * first match counts. Each method changes the passed parameters in place, so derived classes call
 * them on their parameter collection. UpdateUserDescriptions also keeps the protected name list in
 * step with its flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.Integration.Controls.Base.Interface;
using Telbezo.Palplus.Integration.Controls.Base.Parameter;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using NLog;

namespace Telbezo.Palplus.Integration.Controls.Base.ViewModel
{
    public abstract class ToolViewModelBase : ControlViewModelBase<ToolUpdateConfiguration>
    {
        private Logger logger = LogManager.GetCurrentClassLogger();


        /// <summary>
        /// Each name is a parameter that holds an ISO date string. Dropping its last three
        /// characters gives the parameter that displays the date, e.g. FirstUsageDateIso feeds
        /// FirstUsageDate.
        /// </summary>
        private readonly List<string> isoDateParameterNames = new List<string>() { "FirstUsageDateIso", "LastUsageDateIso"
                                                                                    };

        /// <summary>
        /// Maps a reference parameter name to the parameters whose visibility follows its value. A
        /// group may include the reference itself, as InnerPhase and TempAboveMaxDuration do, so
        /// that parameter hides itself when its value is empty, zero or false.
        /// </summary>
        private readonly IDictionary<string, List<string>> toChangeVisibilityParameterNamesAll = new Dictionary<string, List<string>>
                                                                                {
                                                                                    {"InnerPhase", new List<string>{"InnerPhase", "InnerPhaseThickness", "InnerPhaseVolume","InnerPhaseSurface"}},
                                                                                    {"MiddlePhase", new List<string>{"MiddlePhase", "MiddlePhaseThickness", "MiddlePhaseVolume","MiddlePhaseSurface"}},
                                                                                    {"MaximumStrokesCount", new List<string>{"RemainingStrokes", "StrokesAboveMaximum"}},
                                                                                    {"ExpiryDuration", new List<string>{"DaysTillExpiry", "ExpiredDays"}},
                                                                                    {"TempAboveMaxDuration", new List<string> {"TempAboveMaxValue", "TempAboveMaxDuration"}},

                                                                                };

        /// <summary>
        /// UpdateUserDescriptions adds the two user description names here while they are hidden
        /// and removes them when they are shown, without ever adding a name twice.
        /// </summary>
        protected List<string> _smartParameterNamesSometimesToShow = new List<string>();

        protected ToolViewModelBase() {}

        protected void HandleDateParameters(IEnumerable<IToolParameter> smartSyringeParameters)
        {
            foreach (string isoDateParameterName in isoDateParameterNames)
            {
                IToolParameter toolParameter = smartSyringeParameters.FirstOrDefault(x => x.ParameterDescription.Name.Equals(isoDateParameterName));
                if (toolParameter != null)
                {
                    // Strips the three-character suffix, so LastUsageDateIso becomes
                    // LastUsageDate.
                    string dateParameterName = isoDateParameterName.Substring(0, isoDateParameterName.Length - 3);

                    IToolParameter useToDisplayParameter = smartSyringeParameters.FirstOrDefault(p => p.ParameterDescription.Name.Equals(dateParameterName));
                    if (useToDisplayParameter != null)
                    {
                        object dateVal = toolParameter.ParameterValue;
                        try
                        {
                            CultureInfo currentCulture = CultureInfo.CurrentCulture;
                            // The cast and the parse both throw for a non-string, null or
                            // unparseable value, and the catch below then leaves the display
                            // parameter unchanged. The format gives a two-digit day, the current
                            // culture's abbreviated month name and a four-digit year.
                            DateTime dateTime = DateTime.Parse((string) dateVal);
                            useToDisplayParameter.ParameterValue = dateTime.ToString("dd-MMM-yyyy", currentCulture);
                        }
                        catch (Exception ex)
                        {
                            // Failures are only logged at Debug level, so a bad date quietly keeps
                            // whatever the display parameter held before.
                            logger.Debug(string.Format("Error transforming date of Parameter {0}. " + ex.Message, toolParameter));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each group whose reference parameter is present, sets every listed parameter visible
        /// or hidden together. Groups whose reference is absent are left untouched.
        /// </summary>
        protected void HandlingParameterVisibility(IEnumerable<IToolParameter> smartSyringeParameters)
        {
            foreach (KeyValuePair<string, List<string>> changeVisibilityParameterName in toChangeVisibilityParameterNamesAll)
            {
                IToolParameter reference = smartSyringeParameters.FirstOrDefault(x => x.ParameterDescription.Name.Equals(changeVisibilityParameterName.Key));
                if (reference != null)
                {
                    foreach (string id in changeVisibilityParameterName.Value)
                    {
                        // Reference parameters of any type other than the three handled below
                        // leave this false, which hides the whole group.
                        bool visiblityCondition = false;

                        if (reference is StringSyringeParameterViewModel)
                        {
                            visiblityCondition = !string.IsNullOrEmpty((string) reference.ParameterValue);
                        }
                        else if(reference is IntegerSyringeParameterViewModel)
                        {
                            // Unboxing needs the value to be a boxed int; any other value throws
                            // out of this method, because no catch surrounds this cast.
                            visiblityCondition = (int) reference.ParameterValue != 0;
                        }
                        else if (reference is BooleanSyringeParameterViewModel)
                        {
                            visiblityCondition = (bool)reference.ParameterValue;
                        }
                        
                        SetParameterVisibility(smartSyringeParameters, id, visiblityCondition);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps IsVisibleOnGeneral and IsVisible equal. A name that is not in the collection is
        /// ignored.
        /// </summary>
        private void SetParameterVisibility(IEnumerable<IToolParameter> smartSyringeParameters, string name, bool visiblityCondition)
        {
            IToolParameter toolParameter = smartSyringeParameters.FirstOrDefault(x => x.ParameterDescription.Name.Equals(name));
            if (toolParameter != null)
            {
                if (visiblityCondition)
                {
                    toolParameter.IsVisibleOnGeneral = true;
                    toolParameter.IsVisible = true;
                }
                else
                {
                    toolParameter.IsVisibleOnGeneral = false;
                    toolParameter.IsVisible = false;
                }
            }
        }
        /// <summary>
        /// Applies the flag to both user description parameters and mirrors it in the protected
        /// name list, so the two names are in that list exactly while the parameters are hidden.
        /// </summary>
        protected void UpdateUserDescriptions(bool showUserDescriptions, IEnumerable<IToolParameter> toolParameters)
        {
            if (!showUserDescriptions)
            {
                if (!_smartParameterNamesSometimesToShow.Contains("UserDescription1"))
                    _smartParameterNamesSometimesToShow.Add("UserDescription1");
                if (!_smartParameterNamesSometimesToShow.Contains("UserDescription2"))
                    _smartParameterNamesSometimesToShow.Add("UserDescription2");
            }
            else
            {
                if (_smartParameterNamesSometimesToShow.Contains("UserDescription1"))
                    _smartParameterNamesSometimesToShow.Remove("UserDescription1");
                if (_smartParameterNamesSometimesToShow.Contains("UserDescription2"))
                    _smartParameterNamesSometimesToShow.Remove("UserDescription2");
            }
            IToolParameter userdescription1 = toolParameters.FirstOrDefault(x => x.ParameterDescription.Name.Equals("UserDescription1"));
            if (userdescription1 != null)
            {
                userdescription1.IsVisibleOnGeneral = showUserDescriptions;
                userdescription1.IsVisible = showUserDescriptions;
            }
            IToolParameter userdescription2 = toolParameters.FirstOrDefault(x => x.ParameterDescription.Name.Equals("UserDescription2"));
            if (userdescription2 != null)
            {
                userdescription2.IsVisibleOnGeneral = showUserDescriptions;
                userdescription2.IsVisible = showUserDescriptions;
            }
        }

    }
}
