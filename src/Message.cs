using System.Collections.ObjectModel;
using SYRIVO.Sdk.Core;

namespace SYRIVO.Sdk.Messaging.OneWayCapability
{
	/// <summary>
	/// To send a message using the SYRIVO's Communication Gateway, provide a Message to the Messaging OneWay Manager. If successful,
	/// the Message will populate itself with a MessageId that can be used for tracking the delivery of the message.
	/// </summary>
	public class Message
	{
		/// <summary>
		/// Instantiates a new message with the default parameter values (an empty message)
		/// </summary>
		public Message() { }
        /// <summary>
        /// Instantiates a new message with the default settings, initializing to a single recipient, from and message text
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="from"></param>
        /// <param name="messageText"></param>
		public Message(string uri, string from, string messageText)
		{
			// Field initializers run before this body, so recipientUris is always null here and a
			// new list is created.
			if (this.recipientUris == null)
			{
				RecipientUris = new Collection<string>();

			}
            RecipientUris.Add(uri);
			From = from;
			MessageText = messageText;

		}
        /// <summary>
        /// Instantiates a new message with default values, initializing the message text only.
        /// </summary>
        /// <param name="messageText"></param>
		public Message(string messageText)
		{
			MessageText = messageText;
            
		}
        /// <summary>
        /// Instantiates a new message with default values, initializing the message text and setting a single recipient. 
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="messageText"></param>
		public Message(string uri, string messageText)
		{
			// Same as above: the field is always null on entry, so a fresh list is created before
			// the recipient is added.
			if (recipientUris == null)
			{
				RecipientUris = new Collection<string>();

			}
            recipientUris.Add(uri);
			MessageText = messageText;

		}
        /// <summary>
        /// Instantiates a new message with default values, initializing the message text and the recipientUri collection. 
        /// </summary>
        /// <param name="recipientUris"></param>
        /// <param name="messageText"></param>
		public Message(Collection<string> recipientUris, string messageText)
		{
			// Stores the caller's collection by reference, not a copy. Null is accepted here and
			// stays null.
			RecipientUris = recipientUris;
			MessageText = messageText;

		}
        /// <summary>
        /// Instantiates a new message, initializing the message text, the recipientUri collection and the from.
        /// </summary>
        /// <param name="recipientUris"></param>
        /// <param name="messageText"></param>
        /// <param name="from"></param>
        public Message(Collection<string> recipientUris, string messageText, string from)
        {
            RecipientUris = recipientUris;
            MessageText = messageText;
            From = from;
        }

        /// <summary>
        /// Every Message creates its own manager, and that manager creates a proxy that resolves
        /// its endpoint, so constructing a Message has that cost.
        /// </summary>
        private MessagingOneWayManager myMessagingOneWayManager = new MessagingOneWayManager();
		private Collection<string> recipientUris = null;
        /// <summary>
        /// Provide a collection of destinations for this message.
        /// </summary>
        /// <returns></returns>
		public Collection<string> RecipientUris
		{
			get { return recipientUris; }
			set { recipientUris = value; }
		}

		private string messageId;
		///<summary>
		///A unique id associated with this message by the Communication Gateway.
		///</summary>
		///<returns></returns>
		public string MessageId
		{
			get { return messageId; }
			set { messageId = value; }
		}

		/// <summary>
		/// Manager overloads that take no sender depend on this default matching the sender they
		/// send.
		/// </summary>
		private string from = "SYRIVO Web21C";
        /// <summary>
        /// This message's source.
        /// </summary>
        /// <returns></returns>
        public string From
		{
			get { return from; }
			set { from = value; }
		}

		/// <summary>
		/// Gets updated message statuses for all message recipients. This operation will update all message statuses, regardless
		/// of whether they are already marked as failed or delivered.<p> It is NOT recommended to poll for message Deliver Status
		/// Notifications for the a message by this method, since it contacts the underlying messaging backend to retrieve the
		/// latest message statuses. Instead, we recommend that you use the MessagingOneWayManager sendMessageWithEventing() operation.
		/// </p>
		/// </summary>
		public void UpdateStatus()
		{
			// Replaces the whole status collection with the service's current answer, with no
			// merge with the previous statuses. It uses the id set by a send, so it should only be
			// called after one.
			messageDeliveryStatuses = myMessagingOneWayManager.GetMessageDeliveryStatuses(messageId);
		}

		private Collection<MessageDeliveryStatus> messageDeliveryStatuses;
        /// <summary>
        /// A collection of message delivery statuses - one per message recipient. The statuses are generated by an underlying SYRIVO messaging gateway and so are subject to the updates that are made by that gateway.
        /// </summary>
        /// <returns></returns>
        public Collection<MessageDeliveryStatus> MessageDeliveryStatuses
		{
			get { return messageDeliveryStatuses; }
			set { messageDeliveryStatuses = value; }
		}

		private string messageText;

        /// <summary>
        /// The message to be sent.
        /// </summary>
        /// <returns></returns>
        public string MessageText
		{
			get { return messageText; }
			set { messageText = value; }
		}

		private string url;

		/// <summary>
		/// Provide an URL to receive the Message Status Notifications.
		/// </summary>
		/// <returns></returns>
		public string Url
		{
			get { return url; }
			set { url = value; }
		}
	}


}
