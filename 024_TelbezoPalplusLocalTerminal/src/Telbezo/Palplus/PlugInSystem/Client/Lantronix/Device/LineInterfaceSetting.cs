/*
 * Holds one serial line configuration and converts it to and from a semicolon-separated text of
 * enum names. GetInfo writes that text, FromInfo parses it back with DEFAULT as the fallback on
 * any failure, and Equals compares the texts.
 */
namespace Telbezo.Palplus.PlugInSystem.Client.Lantronix.Device
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;


    [DataContract]
    public class LineInterfaceSetting
    {
        /// <summary>
        /// Fallback returned by FromInfo, made by the internal constructor: RS232 with the other
        /// five fields at their enum zero value.
        /// </summary>
        public static readonly LineInterfaceSetting DEFAULT = new LineInterfaceSetting();

        [DataMember]
        public readonly Protocol Protocol;

        internal LineInterfaceSetting()
        {
            Protocol = Protocol.RS232;
        }

        public LineInterfaceSetting(Speed speed, DataBits dataBits, StopBits stopBits, 
                                    Parity parity, FlowControl flowControl)
        {
            Protocol = Protocol.RS232;
            DataBits = dataBits;
            StopBits = stopBits;
            Parity = parity;
            Speed = speed;
            FlowControl = flowControl;
        }

        public LineInterfaceSetting(Protocol protocol, Speed speed, DataBits dataBits, StopBits stopBits,
                                     Parity parity, FlowControl flowControl)
        {
            Protocol = protocol;
            DataBits = dataBits;
            StopBits = stopBits;
            Parity = parity;
            Speed = speed;
            FlowControl = flowControl;
        }

        [DataMember]
        public Speed Speed { get; private set; }

        [DataMember]
        public DataBits DataBits { get; private set; }

        [DataMember]
        public StopBits StopBits { get; private set; }

        [DataMember]
        public Parity Parity { get; private set; }

        [DataMember]
        public FlowControl FlowControl { get; private set; }


        /// <summary>
        /// Combines the enum values with XOR; settings that Equals treats as equal have identical
        /// fields and so get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)this.Protocol ^ (int)this.Speed ^ (int)this.Speed ^ (int)this.DataBits ^
                   (int)this.StopBits ^ (int)this.Parity ^ (int)this.FlowControl;
        }

        public override bool Equals(object obj)
        {
            LineInterfaceSetting ls = obj as LineInterfaceSetting;
            // Compares GetInfo texts, so two settings built as RS232, Baud9600, Data8Bit,
            // Stop1Bit, None, None both yield RS232;Baud9600;Data8Bit;Stop1Bit;None;None and
            // match. Null or another type yields false.
            return (ls == null) ? false : object.Equals(this.GetInfo(), ls.GetInfo());
        }

        /// <summary>
        /// Append order must match the indices FromInfo reads: protocol 0, speed 1, data bits 2,
        /// stop bits 3, parity 4, flow control 5.
        /// </summary>
        public string GetInfo()
        {
            var sb = new StringBuilder();
            sb.Append(Protocol);
            sb.Append(';');
            sb.Append(Speed);
            sb.Append(';');
            sb.Append(DataBits);
            sb.Append(';');
            sb.Append(StopBits);
            sb.Append(';');
            sb.Append(Parity);
            sb.Append(';');
            sb.Append(FlowControl);
            return sb.ToString();
        }

        /// <summary>
        /// Names are parsed case-insensitively; a null string, fewer than six parts or an unknown
        /// name throws inside the try and yields DEFAULT, while parts beyond the sixth are ignored.
        /// </summary>
        public static LineInterfaceSetting FromInfo(string infoString)
        {
            try
            {
                string[] values = infoString.Split(';');
                Protocol protocol = (Protocol)Enum.Parse(typeof(Protocol), values[0], true);
                Speed speed = (Speed)Enum.Parse(typeof(Speed), values[1], true);
                DataBits dataBits = (DataBits)Enum.Parse(typeof(DataBits), values[2], true);
                StopBits stopBits = (StopBits)Enum.Parse(typeof(StopBits), values[3], true);
                Parity parity = (Parity)Enum.Parse(typeof(Parity), values[4], true);
                FlowControl flowControl = (FlowControl)Enum.Parse(typeof(FlowControl), values[5], true);

                return new LineInterfaceSetting(protocol, speed, dataBits, stopBits, parity, flowControl);
            }
            catch (Exception)
            {
                return DEFAULT;
            }
        }

        /// <summary>
        /// Returns the GetInfo text, so ToString output round-trips through FromInfo.
        /// </summary>
        public override string ToString()
        {
            return GetInfo();
        }
    }
}
