/*
 * Collection of NodeRestriction that rejects null items and duplicates, where equality is
 * NodeRestriction.Equals on name and localization id; both inserts and index replacements go
 * through this check.
 */
using System.Collections.ObjectModel;

using LanlaNex.Platform.Utility;

namespace LanlaNex.Platform.I18N
{
	public class NodeRestrictionCollection : Collection<NodeRestriction>
	{
		public NodeRestrictionCollection()
		{
		}

		protected override void InsertItem(int index, NodeRestriction item)
		{
			ParameterValidator.VerifyNonNull(item);
			if (Contains(item))
			{
				throw new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.NodeRestrictionAlreadyAdded);
			}
			base.InsertItem(index, item);
		}

		protected override void SetItem(int index, NodeRestriction item)
		{
			ParameterValidator.VerifyNonNull(item);
			// Contains scans the whole list, including the slot being replaced, so setting a slot
			// to an equal restriction throws.
			if (Contains(item))
			{
				throw new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.NodeRestrictionAlreadyAdded);
			}
			base.SetItem(index, item);
		}
	}
}
