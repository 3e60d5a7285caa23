namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// The plugin interface buried within an <see cref="IDevice"/> instance is not obvious in all cases.
    /// In case the two differ, the device has to inherit from <see cref="IPluginAdapter{TPluginInterface}"/>
    /// to provide the specifically expected plugin interface.
    /// </summary>
    /// <typeparam name="TPluginInterface">The plugin interface this device adapts to.</typeparam>
    public interface IPluginAdapter<out TPluginInterface> where TPluginInterface : class
    {
        /// <summary>The plugin this device adapts to.</summary>
        TPluginInterface Plugin { get; }
    }
}
