namespace Telbezo.Palplus.PlugInSystem.Client.Lantronix.Device
{
    /// <summary>
    /// Device speed codes, not baud rates; values do not follow speed order, e.g. Baud115200 is
    /// 0x08 while Baud38400 is 0x00, which is also the default(Speed) used by DEFAULT. Never
    /// compare codes to rank speeds.
    /// </summary>
    public enum Speed
    {
        /// <summary>
        /// 38.400 baud
        /// </summary>
        Baud38400 = 0x00,

        /// <summary>
        /// 19.200 baud
        /// </summary>
        Baud19200 = 0x01,

        /// <summary>
        /// 9.600 baud
        /// </summary>
        Baud9600 = 0x02,

        /// <summary>
        /// 4.800 baud
        /// </summary>
        Baud4800 = 0x03,

        /// <summary>
        /// 2.400 baud
        /// </summary>
        Baud2400 = 0x04,

        /// <summary>
        /// 1.200 baud
        /// </summary>
        Baud1200 = 0x05,

        /// <summary>
        /// 600 baud
        /// </summary>
        Baud600 = 0x06,

        /// <summary>
        /// 300 baud
        /// </summary>
        Baud300 = 0x07,

        /// <summary>
        /// 115.200 baud
        /// </summary>
        Baud115200 = 0x08,

        /// <summary>
        /// 57.600 baud
        /// </summary>
        Baud57600 = 0x09,

        /// <summary>
        /// 230.400 baud
        /// </summary>
        Baud230400 = 0x0A,

        /// <summary>
        /// 460.800 baud
        /// </summary>
        Baud460800 = 0x0B,

        /// <summary>
        /// 921.600 baud
        /// </summary>
        Baud921600 = 0x0C,
    }
}
