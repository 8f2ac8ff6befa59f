namespace LanlaNex.Platform
{
	using System;

	/// <summary>
	/// Holds the service pack version of an assembly.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public class PFAssemblyVersionAttribute : Attribute
	{
		private string version;

		/// <summary>
		/// Constructs the attribute with the given version string.
		/// </summary>
		/// <param name="version">The version string.</param>
		public PFAssemblyVersionAttribute(string version)
		{
			// The string is stored as given. Whatever PFServicePackVersion does with it happens
			// only when Version is read, not when the attribute is constructed.
			this.version = version;
		}

		/// <summary>
		/// Returns the version string.
		/// </summary>
		public override string ToString()
		{
			return version;
		}

		/// <summary>
		/// Gets the version as a service pack version.
		/// </summary>
		public PFServicePackVersion Version
		{
			get
			{
				// A new PFServicePackVersion is built from the stored string on every read, so the
				// conversion runs each time and nothing is cached between calls.
				return new PFServicePackVersion(version);
			}
		}
	}
}
