namespace LanlaNex.Platform.Configuration
{
	using System;
	using System.Globalization;


	/// <summary>
	/// Provides a mechanism to enable or disable behaviors.
	/// When called with an empty or null string, it assumes the application
	/// name of this assembly.
	/// </summary>
	public class ApplicationBooleanSwitch {
		private bool enabled;
		
		public ApplicationBooleanSwitch(string applicationName, string switchName) {
			// The switch name is inserted into the XPath without escaping, so a name holding a
			// single quote breaks the query.
			string query = String.Format(CultureInfo.InvariantCulture, "system.diagnostics/switches/add[@name='{0}']/@value",  switchName);
            string value = Config.GetConfigurationValue(applicationName, query);

			// Missing or empty values mean off; any positive integer means on, zero or negative
			// means off, and a non numeric value throws FormatException.
			enabled = (value != null && value.Length != 0 && 0 < int.Parse(value, CultureInfo.InvariantCulture));
		}

		/// <summary> True when switch is enabled. </summary>
		public bool Enabled {
			get { return enabled; }
		}
	}
}
