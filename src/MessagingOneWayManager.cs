/*
 * Wraps the SOAP client in methods that validate their arguments, send a message through the
 * gateway and return a Message holding what was sent plus the gateway-assigned MessageId.
 * Overloads differ only in taking one recipient or a collection, an explicit sender or the fixed
 * sender "SYRIVO Web21C", and whether a notification URL is sent via the eventing operation.
 * GetMessageDeliveryStatuses is the read path that Message.UpdateStatus uses to refresh statuses
 * by MessageId. No state is kept between calls apart from the one service client.
 */
using SYRIVO.Sdk.Core;
using SYRIVO.Sdk.Messaging.OneWayCapability;
using System.Collections.ObjectModel;

namespace SYRIVO.Sdk.Messaging.OneWayCapability {
public class MessagingOneWayManager
    {
        /// <summary>
        /// Created once per manager in the constructor and reused by every call; its endpoint URL
        /// is resolved from configuration when it is built.
        /// </summary>
        private MessagingOneWayService messagingOneWayService;

        /// <summary>
        /// Creates a new instance of a MessagingOneWayManager.
        /// </summary>
        public MessagingOneWayManager()
        {
            messagingOneWayService = new MessagingOneWayService();
        }

        /// <summary>
        /// Sends a message
        /// </summary>
        /// <param name="recipients"></param>
        /// <param name="from"></param>
        /// <param name="messageText"></param>
        /// <returns></returns>
        public Message SendMessage(Collection<string> recipients, string from, string messageText)
        {
            // All arguments are checked before the service is contacted, so a rejected argument
            // leaves no message at the gateway.
            ParameterValidation.ValidateCollectionAndElements<string>("recipients", recipients);
            ParameterValidation.Validate("from", from);
            ParameterValidation.Validate("messageText", messageText);

            // A SoapException from the gateway is rethrown as the exception derived by
            // ExceptionResolver, so on failure no Message is built; on success the id is the first
            // element of the SOAP results.
            string messageId = messagingOneWayService.sendMessage(recipients, from, messageText);
            Message message = new Message();
            // The caller's collection is stored by reference, so later changes the caller makes to
            // it also show in the returned Message.
            message.RecipientUris = recipients;
            message.From = from;
            message.MessageText = messageText;
            message.MessageId = messageId;
            return message;
        }
        /// <summary>
        /// Makes a recipient collection out of a single recipient and sends the message.
        /// </summary>
        /// <param name="recipient"></param>
        /// <param name="from"></param>
        /// <param name="messageText"></param>
        /// <returns></returns>
        public Message SendMessage(string recipient, string from, string messageText)
        {
            ParameterValidation.Validate("recipient", recipient);
            ParameterValidation.Validate("from", from);
            ParameterValidation.Validate("messageText", messageText);

            // A single recipient is wrapped in a new one-element collection, and this new
            // collection, not anything the caller owns, becomes the returned Message's
            // RecipientUris.
            Collection<string> to = new Collection<string>();
            to.Add(recipient);
            string messageId = messagingOneWayService.sendMessage(to, from, messageText);
            Message message = new Message();
            message.RecipientUris = to;
            message.From = from;
            message.MessageText = messageText;
            message.MessageId = messageId;
            return message;
        }
        /// <summary>
        /// This method defaults the From to "SYRIVO Web21C".
        /// </summary>
        /// <param name="recipients"></param>
        /// <param name="messageText"></param>
        /// <returns></returns>
        public Message SendMessage(Collection<string> recipients, string messageText)
        {
            ParameterValidation.ValidateCollectionAndElements("recipients", recipients);
            ParameterValidation.Validate("messageText", messageText);

            // The sender sent to the gateway is the fixed literal string, not a value read from
            // Message.
            string messageId = messagingOneWayService.sendMessage(recipients, "SYRIVO Web21C", messageText);
            // From is left unset here; the Message field's default is the same "SYRIVO Web21C"
            // string, so the returned object still matches the sender that was sent.
            Message message = new Message();
                message.RecipientUris = recipients;
                message.MessageText = messageText;
                message.MessageId = messageId;
            return message;
        }

        public Message SendMessage(string recipient, string messageText)
        {
            ParameterValidation.Validate("recipient", recipient);
            ParameterValidation.Validate("messageText", messageText);

            Collection<string> to = new Collection<string>();
            to.Add(recipient);

            // As with the collection overload, the fixed sender string goes to the gateway and
            // Message.From keeps its matching default.
            string messageId = messagingOneWayService.sendMessage(to, "SYRIVO Web21C", messageText);

            Message message = new Message();
            message.RecipientUris = to;
            message.MessageText = messageText;
            message.MessageId = messageId;

            return message;
        }
        
        public Message SendMessage(Message message)
        {
            ParameterValidation.Validate("message", message);

            // The message's current RecipientUris, From and MessageText are sent as they are; a
            // Message made with the text-only constructor still has From at its default but
            // RecipientUris null.
            string messageId = messagingOneWayService.sendMessage(message.RecipientUris, message.From, message.MessageText);

            // The caller's own instance is changed in place and returned, not copied, so the
            // caller's reference gains the new MessageId.
            message.MessageId = messageId;
            
            return message;
        }

		///<summary>
		/// Send a Message By A Method and get Status Notifications as Events
		///</summary>
		///<param name="recipients"></param>
		///<param name="from"></param>
		///<param name="messageText"></param>
		///<param name="url"></param>
		///<returns></returns>
		public Message SendMessageWithEventing(Collection<string> recipients, string from, string messageText, string url)
        {
            ParameterValidation.ValidateCollectionAndElements<string>("recipients", recipients);
            ParameterValidation.Validate("from", from);
            ParameterValidation.Validate("messageText", messageText);
			ParameterValidation.Validate("url", url);

			// The eventing operation also sends the URL to the gateway, which per Message.Url is
			// where Message Status Notifications are received; the URL is kept on the returned
			// Message.
			string messageId = messagingOneWayService.sendMessageWithEventing(recipients, from, messageText, url);
            Message message = new Message();
			message.RecipientUris = recipients;
			message.From = from;
			message.MessageText = messageText;
			message.Url = url;
            message.MessageId = messageId;
            return message;
        }

		/// <summary>
        /// Makes a recipient collection out of a single recipient and sends the message with eventing.
        /// </summary>
        /// <param name="recipient"></param>
        /// <param name="from"></param>
		/// <param name="messageText"></param>
		/// <param name="url"></param>
		/// <returns></returns>
		public Message SendMessageWithEventing(string recipient, string from, string messageText, string url)
        {
            ParameterValidation.Validate("recipient", recipient);
            ParameterValidation.Validate("from", from);
            ParameterValidation.Validate("messageText", messageText);
			ParameterValidation.Validate("url", url);

			Collection<string> to = new Collection<string>();
			to.Add(recipient);
			// Same single-recipient wrapping as SendMessage, with the URL also passed to the
			// eventing operation and kept on the Message.
			string messageId = messagingOneWayService.sendMessageWithEventing(to, from, messageText, url);
            Message message = new Message();
			message.RecipientUris = to;
			message.From = from;
			message.MessageText = messageText;
			message.Url = url;
            message.MessageId = messageId;
            return message;
        }
        /// <summary>
        /// This method defaults the From to "SYRIVO Web21C".
        /// </summary>
        /// <param name="recipients"></param>
		/// <param name="messageText"></param>
		/// <param name="url"></param>
		/// <returns></returns>
		public Message SendMessageWithEventing(Collection<string> recipients, string messageText, string url)
        {
            ParameterValidation.ValidateCollectionAndElements("recipients", recipients);
			ParameterValidation.Validate("messageText", messageText);
			ParameterValidation.Validate("url", url);

			// Uses the same fixed sender as the non-eventing overloads, with Message.From left at
			// its matching default.
			string messageId = messagingOneWayService.sendMessageWithEventing(recipients, "SYRIVO Web21C", messageText, url);
            Message message = new Message();
			message.RecipientUris = recipients;
			message.MessageText = messageText;
			message.Url = url;
            message.MessageId = messageId;
            return message;
        }

		public Message SendMessageWithEventing(string recipient, string messageText, string url)
        {
            ParameterValidation.Validate("recipient", recipient);
			ParameterValidation.Validate("messageText", messageText);
			ParameterValidation.Validate("url", url);

			Collection<string> to = new Collection<string>();
			to.Add(recipient);
			// Combines the single-recipient wrapping with the fixed sender string; the URL is
			// validated, sent and stored like the other eventing overloads.
			string messageId = messagingOneWayService.sendMessageWithEventing(to, "SYRIVO Web21C", messageText, url);
            Message message = new Message();
			message.RecipientUris = to;
			message.MessageText = messageText;
			message.Url = url;
            message.MessageId = messageId;
            return message;
        }


		/// <summary>
		/// Retrieves message delivery statuses for a message. This
		/// operation contacts the underlying messaging backend to retrieve the latest message statuses.
		/// </summary>
		/// <param name="messageId"></param>
		/// <returns></returns>
		public Collection<MessageDeliveryStatus> GetMessageDeliveryStatuses(string messageId)
        {
            ParameterValidation.Validate("messageId", messageId);
            // Each call goes to the gateway and returns a freshly built collection, one status per
            // recipient, which Message.UpdateStatus stores in place of its previous statuses.
            return messagingOneWayService.getMessageDeliveryStatuses(messageId);
        }

        
    }
}
