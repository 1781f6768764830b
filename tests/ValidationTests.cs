/*
 * Checks that MessagingOneWayManager rejects bad arguments, expecting for each the exact exception
 * type and the name of the offending parameter.
 */
using System;
using System.Collections.ObjectModel;
using SYRIVO.Sdk.Messaging.OneWayCapability;
using Xunit;

namespace SYRIVO.Sdk.Tests
{
	/// <summary>
	/// Arguments are rejected before any network call; no gateway runs for these.
	/// </summary>
	public class ValidationTests
	{
		private readonly MessagingOneWayManager manager = new MessagingOneWayManager();

		[Fact]
		public void BadArgumentsAreRejected()
		{
			Assert.Equal("from", Assert.Throws<ArgumentNullException>(() => manager.SendMessage("tel:+441234", null, "Hi")).ParamName);
			// Assert.Throws matches the exact type, so an empty string must raise plain
			// ArgumentException, not its subclass ArgumentNullException.
			Assert.Equal("messageText", Assert.Throws<ArgumentException>(() => manager.SendMessage("tel:+441234", "")).ParamName);
			Assert.Equal("recipients", Assert.Throws<ArgumentException>(() => manager.SendMessage(new Collection<string>(), "Hi")).ParamName);
			// Only the second recipient is empty, yet the expected ParamName is the collection's
			// name, "recipients".
			Assert.Equal("recipients", Assert.Throws<ArgumentException>(() => manager.SendMessageWithEventing(new Collection<string> { "tel:+441234", "" }, "Hi", "http://localhost/")).ParamName);
			Assert.Equal("message", Assert.Throws<ArgumentNullException>(() => manager.SendMessage((Message)null)).ParamName);
		}
	}
}
