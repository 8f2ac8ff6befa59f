using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace LanlaNex.Platform.Diagnostics
{
	/// <summary>
	/// Gives a handle to the tracking system to be able to track objects
	/// that are not derived from <see cref="Disposable"/>.
	/// <example>
	/// Instead of deriving from <see cref="Disposable"/>, simply implement the methods!!! (in particular <see cref="DisposableObjectTracker.Dispose"/> )
	/// The Dispose implementation is:
	/// <code>
	/// public void Dispose()
	/// {
	/// 	if (ResourcesReleased == false)
	/// 	{
	/// 		ResourcesReleased = true;
	/// 	}
	/// }
	/// </code>
	/// </example>
	/// </summary>
	[DebuggerStepThrough()]
	public abstract class DisposableObjectTracker : IDisposable
	{
		/// <summary>
		/// Only a flag. The class itself releases nothing, and the shown code never reads or sets
		/// it. Implementers set it to true in Dispose.
		/// </summary>
		private bool resourcesReleased = false;
		public bool ResourcesReleased
		{
			get { return resourcesReleased; }
			set { resourcesReleased = value; }
		}

		/// <summary>
		/// Implementers must set ResourcesReleased to true on the first call. Later calls should
		/// then do nothing, as in the example above.
		/// </summary>
		public abstract void Dispose();
	 
		/// <summary>
		/// The skip count is ignored. This overload exists only so older callers still compile.
		/// </summary>
		[Obsolete("Use the default constructor instead.")]
		public DisposableObjectTracker(int additionalSkipFrameCount)
		{
		}

		public DisposableObjectTracker()
		{
		}
	}
}
