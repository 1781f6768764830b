using System;
using System.Collections.ObjectModel;
using System.Linq;
using SYRIVO.Sdk.Messaging.OneWayCapability;

namespace SYRIVO.Sdk.Example
{
	/// <summary>
	/// Sends a message to the gateway that App.config names under "MessagingOneWay", then prints its delivery statuses.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Arguments: the message text, one or more recipient URIs, and optionally a notification URL (http:// or https://) last.
		/// </summary>
		public static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: Example.exe TEXT RECIPIENT_URI... [NOTIFICATION_URL]");
				return 2;
			}
			string url = args.Length > 2 && args.Last().StartsWith("http", StringComparison.OrdinalIgnoreCase) ? args.Last() : null;
			Collection<string> recipients = new Collection<string>(args.Skip(1).Take(args.Length - (url == null ? 1 : 2)).ToList());
			try
			{
				MessagingOneWayManager manager = new MessagingOneWayManager();
				Message message = url == null
					? manager.SendMessage(recipients, args[0])
					: manager.SendMessageWithEventing(recipients, args[0], url);
				Console.WriteLine("Message id: " + message.MessageId);
				message.UpdateStatus();
				foreach (MessageDeliveryStatus status in message.MessageDeliveryStatuses)
				{
					Console.WriteLine(status.DestinationUri + ": " + status.MessageStatus);
				}
				return 0;
			}
			catch (ArgumentException e)
			{
				Console.Error.WriteLine(e.Message);
				return 1;
			}
		}
	}
}
