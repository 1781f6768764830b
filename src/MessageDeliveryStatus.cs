using SYRIVO.Sdk.Core;

namespace SYRIVO.Sdk.Messaging.OneWayCapability
{
	/// <summary>
	/// Shape of one recipient's status as deserialized from the service response. There is one
	/// entry per recipient.
	/// </summary>
	public class MessageDeliveryStatus
	{
		private string destinationUri;

		/// <summary>
		/// The message's intended recipient.
		/// </summary>
		/// <value></value>
		[System.Xml.Serialization.XmlElement(ElementName = "destinationUri")]
		public string DestinationUri
		{
			get { return destinationUri; }
			set { destinationUri = value; }
		}

		private MessageStatus messageStatus;

		/// <summary>
		/// This message's status. Valid values are defined by the MessageStatus
		///            enumeration.
		/// </summary>
		/// <returns></returns>
		[System.Xml.Serialization.XmlElement(ElementName = "messageStatus")]
		public MessageStatus MessageStatus
		{
			get { return messageStatus; }
			set { messageStatus = value; }
		}
	}
}
