/*
 * Event arguments that carry one StateDescription and can write it to XML as an Args element.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Telbezo.Palplus.Base
{
	public class StateDescriptionEventArgs : EventArgs
	{
		private readonly StateDescription stateDescription;

		public StateDescriptionEventArgs(StateDescription stateDescription)
		{
			this.stateDescription = stateDescription;
		}

		public StateDescription StateDescription
		{
			get
			{
				return stateDescription;
			}
		}

		/// <summary>
		/// Writes an Args element in the API namespace with an xsi:type of
		/// StateDescriptionEventArgsType. Inside it goes a StateDescription child whose attributes
		/// and content come from StateDescription.WriteXml. A null writer or null args throws
		/// ArgumentNullException.
		/// </summary>
		public static void ToXml(XmlWriter writer, StateDescriptionEventArgs args)
		{
			if(writer == null)
			{
				throw new ArgumentNullException("writer");
			}
			if(args == null)
			{
				throw new ArgumentNullException("args");
			}

			writer.WriteStartElement("Args", "http://telbezo.ch/pal3/api/v1/");
			writer.WriteStartAttribute("type", "http://www.w3.org/2001/XMLSchema-instance");
			writer.WriteValue("StateDescriptionEventArgsType");
			writer.WriteEndAttribute();
			writer.WriteStartElement("StateDescription");
			((IXmlSerializable)args.StateDescription).WriteXml(writer);
			writer.WriteEndElement(); // StateDescription
			writer.WriteEndElement(); // Args
		}
	}
}
