/*
 * Tracks which protocol features the connected server supports ("available") and which this client
 * uses ("active"), both as ProtocolFeatures flags. Features are set from a numeric feature code,
 * from a product version, or from feature names. Any of these marks a feature as both available
 * and active. Enable and Disable afterwards change only the active set. Enable refuses features
 * that are not available.
 */
using System;
using NLog;
using Logger = NLog.Logger;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// Manages the Features Versions
    /// </summary>
    internal class ProtocolFeaturesManager : IProtocolFeatures
    {
        /// <summary>
        /// Please increment ModelVersion in order to handle Different PalPlus ApiNugget Versions
        /// for a given model
        /// </summary>
        internal const string Version = "ProtocolVersion:2.0.0";

        private static readonly Logger logger = LogManager.GetLogger(typeof(ProtocolFeaturesManager).FullName);

        private ProtocolFeatures _available;
        private ProtocolFeatures _active;

        /// <summary>
        /// Wraps this build's feature code in a protocol information object.
        /// </summary>
        internal static ProtocolInformationWrapper GetDefaultWrapper()
        {
            return new ProtocolInformationWrapper()
            {
                FeatureCode = (ProtocolFeaturesManager.GetThisVersionFeatureCode())
            };
        }

        /// <summary>
        /// Formats a fixed unsigned constant as a decimal string, which SetByFeatureCode can parse
        /// back into flags.
        /// </summary>
        internal static string GetThisVersionFeatureCode()
        {
            return String.Format("{0}", 32511UL);
        }

        public ProtocolFeatures Active { get { return this._active; } }
        public ProtocolFeatures Available { get { return this._available; } }

        /// <summary>
        /// The code is parsed as an unsigned 64-bit integer and cast to the flags. Its bits are
        /// ORed into both sets, so flags set earlier stay set. Text that does not parse is only
        /// logged.
        /// </summary>
        internal void SetByFeatureCode(string code)
        {
            try
            {
                var feat = (ProtocolFeatures)UInt64.Parse(code);
                this.Set(feat, true);
            }
            catch (Exception ex)
            {
                logger.Error("SetFeatureCode {0} Error! {1}", code, ex.Message);
            }
        }

        /// <summary>
        /// Each feature is set or cleared by comparing against a minimum version. For "2.2", the
        /// first two features are set and the three 2.4 features are cleared from both sets.
        /// </summary>
        internal void SetByVersion(string productVersion)
        {
            try
            {
                var pal = PalVersion.Parse(productVersion);
                this.Set(ProtocolFeatures.V22SequenceTimingStatusUpdateEvent, pal >= new PalVersion(new System.Version(2, 1, 3)));
                this.Set(ProtocolFeatures.V22SimpleMachineDataChangedEvent, pal >= new PalVersion(new System.Version(2, 2)));
                this.Set(ProtocolFeatures.V24GetMachineObjectByGuid, pal >= new PalVersion(new System.Version(2, 4)));
                this.Set(ProtocolFeatures.V22MachineDataChangedEventWithParent, pal >= new PalVersion(new System.Version(2, 4)));
                this.Set(ProtocolFeatures.V24MachineObjectDataWithParent, pal >= new PalVersion(new System.Version(2, 4)));

            }
            catch (Exception ex)
            {
                logger.Error("SetByVersion Error!" + ex.Message);
            }
        }
        /// <summary>
        /// Names are matched case-insensitively. An unknown name is logged at debug level and
        /// skipped without stopping the loop. The array itself must not be null.
        /// </summary>
        internal void SetByProtocolFeaturesEnumStrings(string[] capabilities)
        {
            foreach (var cap in capabilities)
            {
                try
                {
                    var feat = (ProtocolFeatures)Enum.Parse(typeof(ProtocolFeatures), cap, true);
                    this.Set(feat, true);
                }
                catch (Exception ex)
                {
                    logger.Debug("SetByProtocolFeaturesEnumStrings[" + cap + "] Error!" + ex.Message);
                }
            }
        }

        /// <summary>
        /// A feature counts as active only if it is also available, which matters after Disable or
        /// after Set with false.
        /// </summary>
        public bool IsActive(ProtocolFeatures feature)
        {
            if (!this.IsAvailable(feature))
            {
                return false;
            }
            return this._active.HasFlag(feature);
        }
        public bool IsAvailable(ProtocolFeatures feature)
        {
            return this._available.HasFlag(feature);
        }
        /// <summary>
        /// Sets or clears the flags in both sets at once. A cleared feature cannot be re-enabled
        /// until it is set again.
        /// </summary>
        internal void Set(ProtocolFeatures feature, bool value)
        {
            if (value)
            {
                this._active |= feature;
                this._available |= feature;
            }
            else
            {
                this._active &= ~feature;
                this._available &= ~feature;
            }
        }
        /// <summary>
        /// For an unavailable feature, this either throws NotSupportedException or returns false,
        /// depending on throwException. Otherwise it returns true after activating the feature.
        /// </summary>
        public bool Enable(ProtocolFeatures feature, bool throwException)
        {
            if (!this.IsAvailable(feature))
            {
                if (throwException)
                {
                    throw new NotSupportedException(String.Format("The [{0}] Feature is not available!", feature));
                }
                else
                {
                    return false;
                }
            }
            this._active |= feature;
            logger.Info("Enabled [{0}] feature", feature);
            return true;
        }
        /// <summary>
        /// Clears only the active flag, so the feature stays available and Enable can restore it.
        /// </summary>
        public void Disable(ProtocolFeatures feature)
        {
            this._active &= ~feature;
            logger.Info("Disabled [{0}] feature", feature);
        }

        public override string ToString()
        {
            return String.Format("Active:{0} | Available:{1}", this._active, this._available);
        }
    }

}
