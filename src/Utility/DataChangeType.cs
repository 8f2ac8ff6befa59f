using System;

namespace LanlaNex.Platform.Utility
{
	/// <summary>
	/// describes the how a data node has been changed
	/// </summary>
	[Flags]
	public enum DataChangeType : int
	{
		/// <summary>
		/// A value which describes the node was neither changed or moved
		/// </summary>
		Unchanged = 0,

		/// <summary>
		/// A value which describes the node was added to the table
		/// </summary>
		Added = 1,

		/// <summary>
		/// A value which describes the node was modified from the table
		/// </summary>
		Modified = 2,

		/// <summary>
		/// A value which describes the node was deleted from the table
		/// </summary>
		Deleted = 4
	}
}
