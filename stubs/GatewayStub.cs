// A stand-in for the Communication Gateway's MessagingOneWay SOAP service, which can't be reached here.
// It keeps the messages it is sent in memory and answers their delivery statuses; no phone network is
// reached, so a tel: recipient is reported Delivered and any other Failed. It never calls the URL back.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SYRIVO.Sdk.Stubs
{
	/// <summary>
	/// Answers sendMessage, sendMessageWithEventing and getMessageDeliveryStatuses, SOAP 1.1 document/literal wrapped.
	/// </summary>
	public class GatewayStub
	{
		private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		private static readonly XNamespace Ns = "http://sdk.vendor.example/2007/07/Messaging/OneWay";

		private readonly HttpListener listener = new HttpListener();
		private readonly Dictionary<string, XElement> messages = new Dictionary<string, XElement>();

		/// <summary>
		/// Starts listening on the prefix, such as "http://localhost:18731/", and serves in the background.
		/// </summary>
		public GatewayStub(string prefix)
		{
			listener.Prefixes.Add(prefix);
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		/// <summary>
		/// Serves on the prefix given as the argument, or else the one App.config holds under "Prefix", until stopped.
		/// </summary>
		public static void Main(string[] args)
		{
			string prefix = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Prefix"];
			new GatewayStub(prefix);
			Console.WriteLine("Gateway stand-in listening on " + prefix);
			Thread.Sleep(Timeout.Infinite);
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				XElement answer;
				try
				{
					XElement call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
					answer = Answer(call);
				}
				catch (Exception e)
				{
					context.Response.StatusCode = 500;
					answer = new XElement(Soap + "Fault",
						new XElement("faultcode", "soap:Client"),
						new XElement("faultstring", e.Message),
						new XElement("detail"));
				}
				byte[] body = Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", answer)).ToString());
				context.Response.ContentType = "text/xml; charset=utf-8";
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}

		private XElement Answer(XElement call)
		{
			string operation = call.Name.LocalName;
			if (operation == "getMessageDeliveryStatuses")
			{
				string messageId = (string)call.Element(Ns + "messageId");
				XElement message;
				if (messageId == null || !messages.TryGetValue(messageId, out message))
				{
					throw new ArgumentException("Unknown message id: " + messageId);
				}
				return new XElement(Ns + "getMessageDeliveryStatusesResponse",
					new XElement(Ns + "messageDeliveryStatuses",
						message.Element(Ns + "recipientUris").Elements(Ns + "uri").Select(uri =>
							new XElement(Ns + "messageDeliveryStatus",
								new XElement(Ns + "destinationUri", uri.Value),
								new XElement(Ns + "messageStatus", uri.Value.StartsWith("tel:", StringComparison.OrdinalIgnoreCase) ? "Delivered" : "Failed")))));
			}
			if (operation == "sendMessage" || operation == "sendMessageWithEventing")
			{
				string id = Guid.NewGuid().ToString("N");
				messages[id] = call;
				return new XElement(Ns + operation + "Response", new XElement(Ns + "messageId", id));
			}
			throw new ArgumentException("Unknown operation: " + operation);
		}
	}
}
