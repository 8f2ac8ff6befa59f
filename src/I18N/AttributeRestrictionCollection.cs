/*
 * Keeps a list of attribute restrictions that rejects null and any restriction whose name is
 * already present, on both insert and replacement.
 */
using System.Collections.ObjectModel;

using LanlaNex.Platform.Utility;

namespace LanlaNex.Platform.I18N
{
	public class AttributeRestrictionCollection : Collection<AttributeRestriction>
	{
		public AttributeRestrictionCollection()
		{
		}

		protected override void InsertItem(int index, AttributeRestriction item)
		{
			ParameterValidator.VerifyNonNull(item);
			if (Contains(item))
			{
				throw new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.AttributeRestrictionAlreadyAdded);
			}
			base.InsertItem(index, item);
		}

		protected override void SetItem(int index, AttributeRestriction item)
		{
			ParameterValidator.VerifyNonNull(item);
			// Contains compares by name through AttributeRestriction.Equals, so writing a
			// same-named item into any slot, including its own, throws.
			if (Contains(item))
			{
				throw new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.AttributeRestrictionAlreadyAdded);
			}
			base.SetItem(index, item);
		}
	}
}
