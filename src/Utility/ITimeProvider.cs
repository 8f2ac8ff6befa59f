using System;

namespace LanlaNex.Platform.Utility
{
	/// <summary>
	/// describes time providor
	/// </summary>
	public interface ITimeProvider
	{
		/// <summary>
		/// Gets current internal time.
		/// </summary>
		DateTime Now
		{ 
			// Read-only, so code that uses it can be given a fixed clock in tests.
			get;
		}
	}
}
