using System.Security.Principal;
using System.Xml.Serialization;
using LanlaNex.Platform;
using LanlaNex.Platform.Utility;
namespace LanlaNex.Platform.Security.Client
{
	/// <summary>
	/// An utility class that activates an <see cref="IWindowsPrincipalProvider"/>.
	/// </summary>
	/// <remarks>
	/// <p>
	///	The following example demonstrates how you configure this function thru the 
	///	diagnostics.config file:</p>
	/// <example>
	/// <code> 
	/// <Configuration xmlns="urn:www.lanlanex.com/Platform/Configuration/ConfigurationFile/1.0">
	/// <Platform xmlns="urn:www.lanlanex.com/Platform/Configuration/PlatformConfiguration/1.1" configSchemaVersion="1.0">
	/// . . .
	/// 	<agents>
	/// 		<principalProvider>
	/// 			<class value="LanlaNex.Platform.Security.Client.WindowsPrincipalProvider"/>
	/// 			<dllFile value="Platform.Security.markerAllow.Client.dll"/>
	/// 		</principalProvider>
	/// 		<principalProvider>
	/// 			<class value="LanlaNex.Security.Client.ThreadBasedWindowsPrincipalProvider"/>
	/// 			<dllFile value="Platform.Security.markerAllow.Client.dll"/>
	/// 		</principalProvider>
	/// 	</agents>
	/// . . .
	/// </Platform>
	/// </Configuration>
	/// </code>
	/// </example>
	/// </remarks>
	[XmlRoot("WindowsPrincipalProvider", Namespace="urn:www.lanlanex.com/Platform/Security/Principal/1.0", IsNullable=false)]
	[XmlType("WindowsPrincipalProvider", Namespace="urn:www.lanlanex.com/Platform/Security/Principal/1.0")]
	public class WindowsPrincipalProvider
	{
		#region Constants

		/// <summary>
		/// This is the configuration node that provide the information as to
		/// which <see cref="IWindowsPrincipalProvider"/> to use.
		/// </summary>
		private const string principalProviderConfigurationNodeName = "principalProvider";

		#endregion

		#region Member Variables

		/// <summary>
		/// The principal provider object set through configuration
		/// </summary>
		private static IWindowsPrincipalProvider provider = null;

		/// <summary>
		/// Synchronization object for principal contexts
		/// </summary>
		private static object platformPrincipalCriticalSection = new object();

		#endregion

		#region Properties

		/// <summary>
		/// This method returns the instance of <see cref="IWindowsPrincipalProvider"/> object as
		/// specified in the configuration file above.
		/// </summary>
		/// <returns>the <see cref="IWindowsPrincipalProvider"/> that will be used to retrieve the principal</returns>
		public static IWindowsPrincipalProvider Provider
		{
			// The provider is created once, from the "principalProvider" configuration node, then
			// reused for every later call.
			get
			{
					// The lock stops two threads from both seeing null and each building a
					// separate provider.
					lock(platformPrincipalCriticalSection)
					{
						if (provider == null)
						{
							// If configuration yields null, the next access tries again. Any
							// exception from the lookup reaches the caller.
							provider = (IWindowsPrincipalProvider) SecurityConfigurationUtil.GetObjectFromConfiguration(principalProviderConfigurationNodeName);
						}
					
						return provider;
					}
			}
		}


		/// <summary>
		/// Returns the principal used by the running thread
		/// </summary>
		static public IPrincipal GetRunningPrincipal()
		{
			// This is the same lock that Provider takes. That works because C# locks are
			// re-entrant on the same thread.
			lock(platformPrincipalCriticalSection)
			{
				// Throws NullReferenceException when configuration supplies no provider.
				return Provider.WindowsPrincipal; 
			}
		}


		/// <summary>
		/// Sets the current principal running in this thread context
		/// </summary>
		/// <param name="principal">the principal to set current in this thread</param>
		static public void SetRunningPrincipal(IPrincipal principal)
		{
			lock(platformPrincipalCriticalSection)
			{
				// Whether this setting is per thread or shared depends on the configured provider.
				Provider.WindowsPrincipal = principal;
			}
		}

		/// <summary>
		/// This function returns the <see cref="IPrincipal"/> running under this thread
		/// </summary>
		static public IPrincipal Current
		{
			get { return GetRunningPrincipal(); }
			set { SetRunningPrincipal(value); }
		}

		#endregion
	}
}
