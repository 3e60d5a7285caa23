

/*
 * Start arguments for the method composer. OfflineConfig and CDSType carry the attribute without
 * WithoutName, so ToString writes them named and quoted: OfflineConfig x becomes
 * /OfflineConfig="x". Only SetPipeName, inside this assembly, can set the pipe name.
 */
namespace Telbezo.Palplus.Integration.Driver.Apps
{
    /// <summary>
    /// Arguments for the PAL Method Composer
    /// </summary>
    public sealed class PalMethodComposerArguments : PalAppNamedPipeStreamTransferArguments
    {
        #region [internals]
        #region [ctor]

        internal PalMethodComposerArguments()
        {
        }
        #endregion
        #endregion

        #region [public]
        #region [publicmethods]
        /// <summary>
        /// Until this is called PipeName is null, and ToString then leaves the pipe out.
        /// </summary>
        internal void SetPipeName(string pipeName)
        {
            _pipeName = pipeName;
        }
        #endregion

        #region [props]
        public override string AppName
        {
            get
            {
                return "PAL Method Composer";
            }
        }

        /// <summary>
        /// Offline configuration (path to the database)
        /// </summary>
        [PalAppArgumentAttribute]
        public string OfflineConfig
        {
            get;
            set;
        }

        /// <summary>
        /// Cds type
        /// </summary>
        [PalAppArgumentAttribute]
        public string CDSType
        {
            get;
            set;
        }

        /// <summary>
        /// This override has no attribute of its own. ToString looks attributes up with
        /// inheritance, so the one on the base property applies, and a pipe p is written
        /// /PipeName="p".
        /// </summary>
        public override string PipeName
        {
            get { return _pipeName; }
        }

        #endregion
        #endregion

        #region [protected]
        #endregion

        #region [private]
        #region [initialize]
        internal override void Init(IPalAppArgumentInitializer initializer)
        {
            initializer.Init(this);
        }
        #endregion
        #endregion
        #region [variables]
        private string _pipeName;
        #endregion
    }
}
