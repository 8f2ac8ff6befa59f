/*
 * Summary of this file's function: An enumeration of possible statuses of checking concurrency.
 */

namespace LanlaNex.Platform.Storage
{
	/// <summary>
	/// Describes the various modes of checking concurrency in the storage API.
	/// </summary>
	public enum ConcurrencyCheckStatusType
	{
		/// <summary>
		/// Concurrency check was checked and no errors found.
		/// </summary>
		Succeeded,

		/// <summary>
		/// An update/delete was attempted were the object had been modified by another source.
		/// </summary>
		FailedModified,
		
		/// <summary>
		/// An update/delete was attempted were the object had been deleted by another source.
		/// </summary>
		FailedDeleted
	};
}
