using System;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Names the type of device a task accepts in <see cref="ITaskForDevice.SetDevice"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public class DevicesLimitedAttribute : Attribute
    {
        public Type DeviceType { get; }

        public DevicesLimitedAttribute(Type deviceType)
        {
            DeviceType = deviceType;
        }
    }
}
