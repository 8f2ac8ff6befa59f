using System.Diagnostics;

using LanlaNex.Platform.Utility;

namespace LanlaNex.Platform.I18N
{
	/// <summary>
	/// Provides an attribute restriction that the target grievance literal allows and should be processed by
	/// the localization algorithm.
	/// </summary>
	[DebuggerDisplay("Name = {name}")]
	public class AttributeRestriction : System.IEquatable<AttributeRestriction>
	{
		private string name;

		public AttributeRestriction(string name)
		{
			ParameterValidator.VerifyString(name);

			this.name = name;
		}
		private AttributeRestriction()
		{
		}
		public string Name { get { return this.name; } }

		public bool Equals(AttributeRestriction other)
		{
			// Passing null to Equals raises a validation error instead of returning false.
			ParameterValidator.VerifyNonNull(other);

			// Names are compared by ordinal, so the match is case sensitive.
			return this.name == other.name;
		}
	}
}
