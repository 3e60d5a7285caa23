// !BECK REFERENCE "SubscriptionTopics"
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Telbezo.Palplus.Base.Cryptography;

namespace Telbezo.Palplus.Base
{
	/// <summary>
	/// Represents a data logging packet.
	/// </summary>
	public struct DataLoggingPacket
	{
		#region Attributes
		System.Guid objectId;
		System.DateTime timeStamp;  //Timestamp
		string parameterName;
		SubscriptionTopics topic;
		DataLoggingType dataType;
		object data;
		#endregion

		#region Properties
		/// <summary>
		/// Get or set the ObjectId.
		/// </summary>
		public System.Guid ObjectId
		{
			get
			{
				return this.objectId;
			}
			set
			{
				this.objectId = value;
			}
		}

		/// <summary>
		/// Get or set the TimeStamp.
		/// </summary>
		public System.DateTime TimeStamp
		{
			get
			{
				return this.timeStamp;
			}
			set
			{
				this.timeStamp = value;
			}
		}

		/// <summary>
		/// Get or set the ParameterName.
		/// </summary>
		public string ParameterName
		{
			get
			{
				return this.parameterName;
			}
			set
			{
				this.parameterName = value;
			}
		}

		/// <summary>
		/// Get or set the subscription Topic.
		/// </summary>
		public SubscriptionTopics Topic
		{
			get
			{
				return this.topic;
			}
			set
			{
				this.topic = value;
			}
		}

		/// <summary>
		/// Get the supported data type.
		/// </summary>
		public DataLoggingType DataType
		{
			get
			{
				return this.dataType;
			}
		}

		/// <summary>
		/// Get or set the parameter data. It must be a DataLogginType supported.
		/// </summary>
		public object Data
		{
			get
			{
				return this.data;
			}

			set
			{
				// Null is rejected before the type test, so dataType is always set to one of the
				// four supported types. An unsupported value throws after data has already been
				// assigned.
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				this.data = value;

				if (this.data is double)
				{
					this.dataType = DataLoggingType.Double;
				}
				else
				{
					if (this.data is int)
					{
						this.dataType = DataLoggingType.Int;
					}
					else
					{
						if (this.data is float)
						{
							this.dataType = DataLoggingType.Float;
						}
						else
						{
							if(this.data is bool)
							{
								this.dataType = DataLoggingType.Bool;
							}
							else
							{
								throw new InvalidDataException
									(String.Format("The specified data type {0} is not supported in Datalogging Subscriptions.", this.data.GetType()));
							}
						}
					}
				}
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Create and initialize a new instance of <seealso cref="DataLoggingPacket" /> class.
		/// </summary>
		/// <param name="objectId">Object Id.</param>
		/// <param name="timeStamp">Timestamp.</param>
		/// <param name="parameterName">Parameter name [UTF8, up to 128 characters]</param>
		/// <param name="topic">Subscription topic</param>
		/// <param name="data">Parameter value must be double, int, float or bool types.
		/// It is used the C# default conversion routine to figure out the dataType</param>
		public DataLoggingPacket(Guid objectId, DateTime timeStamp, string parameterName, 
			SubscriptionTopics topic, object data)
		{
			// The whole struct must be assigned before its property setters can be called inside a
			// struct constructor.
			this = new DataLoggingPacket();

			this.ObjectId = objectId;
			this.TimeStamp = timeStamp;
			this.ParameterName = parameterName;
			this.Topic = topic;
			this.Data = data;
		}

		/// <summary>
		/// Verify is the DataLoggingPacket is valid (has values and are with in the specification).
		/// </summary>
		public bool IsValid
		{
			get
			{
				// A packet made with default(DataLoggingPacket) has a null name and fails here.
				// Topic 0 only passes if SubscriptionTopics defines 0.
				return (this.ParameterName != null
					&& Enum.IsDefined(typeof(SubscriptionTopics), Topic));
			}
		}

		/// <summary>
		/// Overrides the Objects.ToString() method.
		/// </summary>
		/// <returns>A string.</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("(");
			sb.Append(this.ObjectId);
			sb.Append(") at ");
			sb.Append(this.TimeStamp);
			sb.Append(" [");
			sb.Append(this.Topic);
			sb.Append("]");
			sb.AppendFormat(" {0}=<{1}>{2}", this.ParameterName, this.dataType, this.Data);
			return sb.ToString();
		}

		/// <summary>
		/// Overrides the Objects.Equals() method.
		/// </summary>
		/// <param name="obj">
		/// Object to be compared to.
		/// </param>
		/// <returns>
		/// True if obj is equals to the current instance, otherwise returns false.
		/// </returns>
		public override bool Equals(object obj)
		{
			//check the type
			if (!(obj is DataLoggingPacket))
				return false;

			//cast the object to DataLoggingPacket and compare each member
			DataLoggingPacket packet = (DataLoggingPacket)obj;

			if(!this.ObjectId.Equals(packet.ObjectId))
				return false;

			if(!this.TimeStamp.Equals(packet.TimeStamp))
				return false;

			// This throws NullReferenceException if this packet's ParameterName is null.
			if(!this.ParameterName.Equals(packet.ParameterName))
				return false;

			if(!this.Topic.Equals(packet.Topic))
				return false;

			// The Data values are compared boxed, so int 1 and double 1.0 are not equal.
			if(!this.Data.Equals(packet.Data))
				return false;

			if(!this.dataType.Equals(packet.dataType))
				return false;

			return true;
		}

		/// <summary>
		/// Overrides the Objects.GetHashCode() method.
		/// </summary>
		/// <returns>Hash code for the current instance.</returns>
		public override int GetHashCode()
		{
			// dataType and Topic are not part of the hash. Equal packets still hash the same
			// because the fields that are used are all compared in Equals.
			return this.TimeStamp.GetHashCode() ^ this.ObjectId.GetHashCode() ^ this.ParameterName.GetHashCode() ^ this.Data.GetHashCode();
		}

		#endregion
	}

	/// <summary>
	/// Provides methods to process and validate a data logging packet.
	/// </summary>
	public class DataLoggingPacketHelper
	{
		/// <summary>
		/// This is the fixed part of the frame: 2 preamble + 2 length + 16 guid + 1 type + 1 topic
		/// + 8 value + 8 ticks + 2 CRC = 40. The UTF-8 parameter name comes after it.
		/// </summary>
		internal static readonly int MINIMUMPACKLENGTH = 40; //guid 16, type 1, topic 1, value 8, timestamp 8, preambule 2, packlenght 2, crc 2
		/// <summary>
		/// This is the limit in UTF-8 bytes, not in characters, so a full frame is at most 40 + 128
		/// = 168 bytes.
		/// </summary>
		internal static readonly int MAXIMUMPARAMETERLENGTH = 128;

		private static readonly CRC CRC16 = new CRC();

		#region Data Logging Binary Format
		/// <summary>
		/// Transforms a stream into a valid data logging packet.
		/// </summary>
		/// <param name="dataPacket">
		/// Data packet stream of bytes to be converted to a <seealso cref="DataLoggingPacket" />.
		/// </param>
		/// <returns>
		/// Returns a valid <seealso cref="DataLoggingPacket" />
		/// </returns>
		public static DataLoggingPacket ToDataLoggingPacket(byte[] dataPacket)
		{
			// The header is read little-endian or big-endian depending on the platform's
			// BitConverter. The buffer length is never checked against packetLength, so a short
			// array throws ArgumentException.
			ushort prePreamble = BitConverter.ToUInt16(dataPacket, 0);
			int packetLength = BitConverter.ToUInt16(dataPacket, 2);

			// The preamble must be packetLength XOR 0x7525, so a length of 40 (0x28) needs the
			// preamble 0x750D.
			if (prePreamble != CalcPreamble(packetLength))
			{
				throw new InvalidDataException("Packet has invalid preamble =" + prePreamble);
			}

			// The CRC covers every byte before the last two, header included, and is stored in
			// those last two bytes.
			ushort computedChecksum = CRC16.ComputeChecksum(dataPacket, 0, packetLength - 2);
			ushort packedCheckSum = BitConverter.ToUInt16(dataPacket, packetLength - 2);

			if (computedChecksum != packedCheckSum)
			{
				throw new InvalidDataException("Packet has invalid checksum");
			}

			// Positions run from 4 up to 38 before the name, so a byte counter is wide enough.
			byte bufferPosition = 4;

			byte[] objectIdentificationBytes = new byte[16];
			Array.Copy(dataPacket, bufferPosition, objectIdentificationBytes, 0, 16);
			bufferPosition += 16;
			Guid objectId = new Guid(objectIdentificationBytes);

			byte primitiveType = dataPacket[bufferPosition];
			++bufferPosition;

			byte topic = dataPacket[bufferPosition];
			++bufferPosition;

			// All four types take a fixed 8-byte slot; int, float and bool use only its first
			// bytes.
			byte[] valueBytes = new byte[8];
			Array.Copy(dataPacket, bufferPosition, valueBytes, 0, 8);
			bufferPosition += 8;

			object value;
			switch ((DataLoggingType)primitiveType)
			{
				case DataLoggingType.Double:
					value = BitConverter.ToDouble(valueBytes, 0);
					break;
				case DataLoggingType.Int:
					value = BitConverter.ToInt32(valueBytes, 0);
					break;
				case DataLoggingType.Float:
					value = BitConverter.ToSingle(valueBytes, 0);
					break;
				case DataLoggingType.Bool:
					value = BitConverter.ToBoolean(valueBytes, 0);
					break;
				default:
					throw new InvalidDataException("Packet has unsupported data type: " + primitiveType);
			}

			DateTime timeStamp = new DateTime(BitConverter.ToInt64(dataPacket, bufferPosition));
			bufferPosition += 8;

			// The name takes up everything between the timestamp, at offset 38, and the CRC. Its
			// length is packetLength minus 40.
			string parameterName = System.Text.Encoding.UTF8.GetString(dataPacket, bufferPosition, packetLength - 2 - bufferPosition);

			return new DataLoggingPacket(objectId, timeStamp, parameterName, (SubscriptionTopics)topic, value);
		}

		/// <summary>
		/// Transform a valid <seealso cref="DataLoggingPacket"/> into a binary format.
		/// </summary>
		/// <param name="packet">
		/// Valid <seealso cref="DataLoggingPacket"/>
		/// </param>
		/// <param name="buffer">
		/// Packet binary byte array retrieved by the function.
		/// </param>
		/// <returns>
		/// Length of the packet as <seealso cref="int"/>.
		/// </returns>
		public static int ToBinary(DataLoggingPacket packet, out byte[] buffer)
		{
			// IsValid rejects a null name before GetByteCount, which would throw on null.
			if(!packet.IsValid) 
			{
				throw new InvalidDataException("Packet is invalid! pack=" + packet);
			}

			int parameterNameByteCount = System.Text.Encoding.UTF8.GetByteCount(packet.ParameterName);

			if (parameterNameByteCount > MAXIMUMPARAMETERLENGTH)
			{
				throw new ArgumentOutOfRangeException("Packet ParamaterName can have maximun " + MAXIMUMPARAMETERLENGTH + " bytes");
			}

			var value = packet.Data;

			if (value == null)
			{
				// Data is never null after the constructor or the Data setter, so this check only
				// applies to a default struct. That case has already failed IsValid above.
				throw new ArgumentNullException("Packet Data is null");
			}

			// The buffer is sized exactly, so the CRC lands at its last two bytes.
			buffer = new byte[MINIMUMPACKLENGTH + parameterNameByteCount];

			int bufferPosition = 4;
			Array.Copy(packet.ObjectId.ToByteArray(), 0, buffer, bufferPosition, 16);
			bufferPosition += 16;
			buffer[bufferPosition] = (byte)packet.DataType;
			++bufferPosition;
			buffer[bufferPosition] = (byte)packet.Topic;
			++bufferPosition;

			byte[] valueBytes;
			switch(packet.DataType)
			{
				case DataLoggingType.Double:
					valueBytes = BitConverter.GetBytes((double)value);
					break;
				case DataLoggingType.Int:
					valueBytes = BitConverter.GetBytes((int)value);
					break;
				case DataLoggingType.Float:
					valueBytes = BitConverter.GetBytes((float)value);
					break;
				case DataLoggingType.Bool:
					valueBytes = BitConverter.GetBytes((bool)value);
					break;
				default:
					throw new InvalidDataException("Packet specified data type is not supported in Datalogging Subscriptions. Unsupported type:" 
						+ value.GetType().Name);
			}

			Array.Copy(valueBytes, 0, buffer, bufferPosition, valueBytes.Length);
			// The position moves by 8 whatever valueBytes.Length is, which keeps the slot width
			// fixed. Unused bytes stay zero.
			bufferPosition += 8;
			Array.Copy(BitConverter.GetBytes(packet.TimeStamp.Ticks), 0, buffer, bufferPosition, 8); //Ticks in netframework 4.0 have 64 bits
			bufferPosition += 8;

			byte[] utf8ParameterName = System.Text.Encoding.UTF8.GetBytes(packet.ParameterName);
			Array.Copy(utf8ParameterName, 0, buffer, bufferPosition, utf8ParameterName.Length);
			bufferPosition += utf8ParameterName.Length;

			// Two bytes are added for the CRC. For a 5-byte name this gives 38 + 5 + 2 = 45.
			int packetLength = bufferPosition + 2;

			// Preamble and length must be written before the checksum, because the CRC covers the
			// header.
			Array.Copy(BitConverter.GetBytes(CalcPreamble(packetLength)), 0, buffer, 0, 2);
			Array.Copy(BitConverter.GetBytes((ushort)packetLength), 0, buffer, 2, 2);

			Array.Copy(BitConverter.GetBytes(CRC16.ComputeChecksum(buffer, 0, packetLength - 2)), 0, buffer, bufferPosition, 2);
			bufferPosition += 2;

			return packetLength;
		}
		#endregion

		#region Common Low-Level Math Functions
		/// <summary>
		/// The preamble is only a check against the length. A value above 65535 is cut to 16 bits.
		/// </summary>
		private static ushort CalcPreamble(int value)
		{
			return (ushort)(value ^ 0x7525);
		}
		#endregion

		#region Data Logging Packets Transport Protocol
		/// <summary>
		/// Verify and extract a packet form the network stream. 
		/// </summary>
		/// <param name="stream">
		/// Data Logging binary packet in a network stream.
		/// </param>
		/// <param name="buffer">
		/// Buffer retrieved by the function to be processed by an higher level function or when is not possible for the caller to hold the buffer
		/// after the call completes. In C++ the buffer could be one implemented in the stack to avoid the dynamic allocation.
		/// </param>
		/// <returns>
		/// Length of the packet read into the buffer.
		/// </returns>
		public static int ReadNextDataPacket(NetworkStream stream, out byte[] buffer)
		{
			buffer = new byte[MINIMUMPACKLENGTH + MAXIMUMPARAMETERLENGTH];
			// One Read may return fewer than 4 bytes even when the header is complete, so reads
			// are repeated until the header is whole or the stream ends.
			int bytesRead = 0;
			int headerRead;
			while (bytesRead < 4 && (headerRead = stream.Read(buffer, bytesRead, 4 - bytesRead)) > 0)
			{
				bytesRead += headerRead;
			}

			if (bytesRead != 4)
			{
				throw new InvalidDataException("Packet has invalid header size!");
			}

			ushort prePreamble = BitConverter.ToUInt16(buffer, 0);
			ushort packetLength = BitConverter.ToUInt16(buffer, 2);

			if (prePreamble != CalcPreamble(packetLength))
			{
				throw new InvalidDataException("Packet has invalid header preamble =" + prePreamble);
			}

			// Bounding the length first guarantees the reads below fit in the 168-byte buffer.
			if (packetLength < MINIMUMPACKLENGTH || packetLength > MINIMUMPACKLENGTH + MAXIMUMPARAMETERLENGTH)
			{
				throw new InvalidDataException("Packet has impossible length =" + packetLength);
			}

			while (bytesRead < packetLength)
			{
				int chunkRead = stream.Read(buffer, bytesRead, packetLength - bytesRead);
				// A return of 0 means the peer closed the stream, so the loop stops and the check
				// below reports truncation.
				if (chunkRead <= 0)
				{
					break;
				}
				bytesRead += chunkRead;
			}

			if (bytesRead != packetLength)
			{
				throw new InvalidDataException(string.Format("Packet is truncated! read={0} expected={1}", bytesRead, packetLength));
			}

			return packetLength;
		}
		#endregion
	}
}
