using System.Configuration;

namespace SYRIVO.Sdk.Core
{
	/// <summary>
	/// Reads the SDK's settings from the application's configuration file.
	/// </summary>
	public static class Configuration
	{
		/// <summary>
		/// Returns the endpoint URL that the appSettings of the configuration file hold under the service's key.
		/// </summary>
		/// <param name="serviceName">The service's key, such as "MessagingOneWay".</param>
		/// <returns></returns>
		public static string resolveServiceEndpoint(string serviceName)
		{
			return ConfigurationManager.AppSettings[serviceName];
		}
	}
}
