using System;
using System.Web.Services.Protocols;

namespace SYRIVO.Sdk.Core
{
	/// <summary>
	/// Turns a fault answered by the Communication Gateway into the exception that the SDK throws.
	/// </summary>
	public class ExceptionResolver
	{
		/// <summary>
		/// The one resolver the SDK uses.
		/// </summary>
		public static readonly ExceptionResolver Instance = new ExceptionResolver();

		private ExceptionResolver() { }

		/// <summary>
		/// Returns an exception carrying the gateway's fault text, with the fault as its inner exception.
		/// </summary>
		/// <param name="fault"></param>
		/// <returns></returns>
		public Exception DeriveException(SoapException fault)
		{
			return new Exception(fault.Message, fault);
		}
	}
}
