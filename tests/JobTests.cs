/*
 * Runs each messaging job through MessagingOneWayManager and MessagingOneWayService against a
 * GatewayStub listening at the scheme, host and port of the configured MessagingOneWay URL. xUnit
 * builds a new class instance per test, so every test gets its own manager from the field
 * initializer, while the stub is started once, before any instance. The tests check
 * gateway-assigned ids, per-recipient statuses, the async completion event and how a gateway fault
 * surfaces.
 */
using System;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;
using SYRIVO.Sdk.Messaging.OneWayCapability;
using SYRIVO.Sdk.Stubs;
using Xunit;

namespace SYRIVO.Sdk.Tests
{
	/// <summary>
	/// Each job against the gateway stand-in, started on the authority of the URL that App.config holds under "MessagingOneWay".
	/// </summary>
	public class JobTests
	{
		/// <summary>
		/// A static constructor, so the stand-in is sure to be listening before the first test runs.
		/// </summary>
		static JobTests()
		{
			new GatewayStub(new Uri(ConfigurationManager.AppSettings["MessagingOneWay"]).GetLeftPart(UriPartial.Authority) + "/");
		}

		private readonly MessagingOneWayManager manager = new MessagingOneWayManager();

		[Fact]
		public void SendMessageReturnsTheGatewaysId()
		{
			Message many = manager.SendMessage(new Collection<string> { "tel:+441234", "mailto:a@example.com" }, "Shop", "Hello");
			Message one = manager.SendMessage("tel:+441234", "Hi");

			// Ids come back 32 characters long, and two sends must get different ids.
			Assert.Equal(32, many.MessageId.Length);
			Assert.NotEqual(many.MessageId, one.MessageId);
			Assert.Equal(new[] { "Shop", "Hello" }, new[] { many.From, many.MessageText });
			Assert.Equal(new[] { "tel:+441234" }, one.RecipientUris);
			// The overload without a sender supplies this default From.
			Assert.Equal("SYRIVO Web21C", one.From);
		}

		[Fact]
		public void SendingABuiltMessageSetsItsId()
		{
			Message message = new Message("tel:+441234", "Shop", "Hello");

			// The built message is returned as the same instance, with its id filled in.
			Assert.Same(message, manager.SendMessage(message));
			Assert.NotNull(message.MessageId);
		}

		[Fact]
		public void SendMessageWithEventingKeepsTheUrl()
		{
			Message message = manager.SendMessageWithEventing("tel:+441234", "Hello", "http://localhost/notify");

			Assert.NotNull(message.MessageId);
			Assert.Equal("http://localhost/notify", message.Url);
		}

		[Fact]
		public void StatusesComeOnePerRecipient()
		{
			Message message = manager.SendMessage(new Collection<string> { "tel:+441234", "mailto:a@example.com" }, "Hello");

			Collection<MessageDeliveryStatus> statuses = manager.GetMessageDeliveryStatuses(message.MessageId);

			Assert.Equal(new[] { "tel:+441234", "mailto:a@example.com" }, statuses.Select(s => s.DestinationUri));
			// Statuses come back in recipient order, with the tel recipient Delivered and the
			// mailto recipient Failed.
			Assert.Equal(new[] { MessageStatus.Delivered, MessageStatus.Failed }, statuses.Select(s => s.MessageStatus).ToArray());
		}

		[Fact]
		public void UpdateStatusFillsTheStatuses()
		{
			Message message = manager.SendMessage("sip:a@example.com", "Hello");

			message.UpdateStatus();

			Assert.Equal(MessageStatus.Failed, Assert.Single(message.MessageDeliveryStatuses).MessageStatus);
		}

		[Fact]
		public async Task AsyncSendRaisesCompletedWithTheId()
		{
			MessagingOneWayService service = new MessagingOneWayService();
			TaskCompletionSource<string> completed = new TaskCompletionSource<string>();
			// SetResult throws if the event fires twice, so a duplicate completion fails the test.
			service.sendMessageCompleted += (sender, e) => completed.SetResult(e.Result);

			service.sendMessageAsync(new Collection<string> { "tel:+441234" }, "Shop", "Hello");

			// Waits at most ten seconds, so a missing event fails the test instead of hanging it.
			Assert.Same(completed.Task, await Task.WhenAny(completed.Task, Task.Delay(10000, TestContext.Current.CancellationToken)));
			Assert.Equal(32, (await completed.Task).Length);
		}

		[Fact]
		public void AnUnknownIdThrowsTheGatewaysFault()
		{
			// Assert.Throws needs exactly Exception, not a subclass, with the SoapException kept
			// as its inner exception.
			Exception fault = Assert.Throws<Exception>(() => manager.GetMessageDeliveryStatuses("no-such-id"));

			Assert.Equal("Unknown message id: no-such-id", fault.Message);
			Assert.IsType<System.Web.Services.Protocols.SoapException>(fault.InnerException);
		}
	}
}
