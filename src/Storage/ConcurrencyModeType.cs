/*
 * Summary of this file's function: An enumeration of concurrency modes for a data table caused by (what we hope to some day be) a viewing context.
 */

namespace LanlaNex.Platform.Storage
{
	/// <summary>
	/// Describes the various modes of concurrency in the storage API.
	/// </summary>
	public enum ConcurrencyModeType
	{
		/// <summary>
		/// Concurrency is disabled.  New updates and deletes with old concurrency values are allowed.
		/// </summary>
		None,

		/// <summary>
		/// Optimistic locking of data concurrency in the table allows updates/deletes with old concurrecy values as long as a strict order is followed.
		/// </summary>
		Optimistic,

		/// <summary>
		/// Any stored values match: the store is done unconditionally.
		/// </summary>
		Wildcard,

		/// <summary>
		/// No concurrency mode is specified.
		/// </summary>
		Unspecified,
	};
}
