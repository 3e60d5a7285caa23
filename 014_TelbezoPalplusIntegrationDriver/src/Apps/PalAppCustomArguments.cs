

/*
 * Arguments for an app whose name is set at run time instead of being fixed. The class has no
 * attributed property of its own, so ToString can write only the inherited CustomArgument.
 */
namespace Telbezo.Palplus.Integration.Driver.Apps
{
    /// <summary>
    /// defines application arguments specified by a name
    /// </summary>
    sealed class PalAppCustomArguments : PalAppArguments
    {
        #region [internals]
        #region [ctor]
        internal PalAppCustomArguments()
        {
        }
        #endregion
        #endregion

        #region [public]
        #region [publicmethods]
        /// <summary>
        /// The name is stored without any check, so AppName returns null until this is called and
        /// otherwise the last value set.
        /// </summary>
        public void SetAppName(string appName)
        {
            _appName = appName;
        }
        #endregion

        #region [props]
        public override string AppName
        {
            get { return _appName; }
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
        /// <summary>
        /// Backing field for AppName.
        /// </summary>
        private string _appName;
        #endregion
    }
}
