namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// Writes sections and values of a configuration document.
	/// </summary>
	public interface IConfigurationWriter : INamespaceManager
	{
		/// <summary>
		/// Replaces the section at the given path with the given xml.
		/// </summary>
		void SetConfiguration(string section, string xml);

		/// <summary>
		/// Sets the value at the given section path.
		/// </summary>
		void SetConfigurationValue(string section, string valueToSet);
	}
}
