using System.Diagnostics;

using LanlaNex.Platform.Utility;

namespace LanlaNex.Platform.I18N
{
	/// <summary>
	/// Provides a node restriction: for elements of a name (and, optionally, of one localization id)
	/// it tells whether the value is localized and which attributes are.
	/// </summary>
	[DebuggerDisplay("Name = {name}, LocalizationId = {localizationId}")]
	public class NodeRestriction : System.IEquatable<NodeRestriction>
	{
		private string name;
		private string localizationId;
		private bool localizeValue = true;
		private AttributeRestrictionCollection attributeRestrictions = new AttributeRestrictionCollection();

		public NodeRestriction(string name)
		{
			ParameterValidator.VerifyString(name);

			this.name = name;
		}

		public NodeRestriction(string name, string localizationId)
			: this(name)
		{
			ParameterValidator.VerifyString(localizationId);

			this.localizationId = localizationId;
		}

		/// <summary>
		/// Whether the element's value is localized; true unless the restriction turns it off.
		/// </summary>
		public bool LocalizeValue
		{
			get { return this.localizeValue; }
			set { this.localizeValue = value; }
		}

		/// <summary>
		/// The attributes of the element that are localized.
		/// </summary>
		public AttributeRestrictionCollection AttributeRestrictions { get { return this.attributeRestrictions; } }

		public bool Equals(NodeRestriction other)
		{
			ParameterValidator.VerifyNonNull(other);

			// A restriction by name alone and one by name and id are different restrictions.
			return this.name == other.name && this.localizationId == other.localizationId;
		}
	}
}
