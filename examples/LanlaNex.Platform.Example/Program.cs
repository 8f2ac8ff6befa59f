using System;
using System.Globalization;
using LanlaNex.Platform.Configuration;
using LanlaNex.Platform.Diagnostics;

namespace LanlaNex.Platform.Example
{
	/// <summary>
	/// Runs as a program using the library does: names itself, reads a value, writes one back,
	/// creates objects through ClassFactory and logs a line.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			Application.Name = "LanlaNexExample";

			Console.WriteLine("read    greeting = " + Config.GetConfigurationValue(Application.Name, "greeting"));

			string stamp = DateTime.Now.ToString("s", CultureInfo.InvariantCulture);
			Config.SetConfigurationValue(Application.Name, "lastRun", stamp, null);
			Console.WriteLine("wrote   lastRun = " + Config.GetConfigurationValue(Application.Name, "lastRun"));

			IConfigurationService service = (IConfigurationService)ClassFactory.CreateInstance(Application.Name, "ConfigurationService");
			Console.WriteLine("created " + service.GetType().FullName + ", " + service.ApplicationSettings().GetType().FullName);

			new DiagnosticService().GetLoggerMgr("LanlaNexExample").LogInfo("ran at " + stamp);
		}
	}
}
