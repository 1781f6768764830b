namespace SYRIVO.Sdk.Messaging.OneWayCapability
{
	/// <summary>
	/// The XML serializer maps these members by name, so renaming a member breaks reading the
	/// statuses the service returns.
	/// </summary>
	public enum MessageStatus
	{
		///<summary>
		/// The message has yet not been into leg 3 in the messaging delivery chain
		/// </summary>
		Initial,
		///<summary>
		/// The message has been sent (but you don't know if it has been delivered).
		/// </summary>
		Sent,
		///<summary>
		/// The message has been successfully delivered to the service provider.
		/// </summary>
		Delivered,
		///<summary>
		/// The message was not delivered because the Service Provider's gateway failed to deliver the message.
		/// </summary>
		Failed,
		///<summary>
		/// The message was not delivered because the underlying network failed to deliver the message.
		/// </summary>
		Blocked,
		///<summary>
		/// Message delivery failure may be caused due to an underlying Service Provider issue, such as a HTTP timeout situation
		/// between two systems. In this situation, the underlying SYRIVO component may retry sending the message and report the message
		/// status as Retrying. This type of failure is detected by SYRIVO and not the Service Provider. The message may appear to fail
		/// instantly and SYRIVO will retry the transmission in the future.
		/// </summary>
		Retrying
	}
}
