/*
 * Checks StopWatch's call order. Stop before Start, and ElapsedDuration before Stop, each throw
 * DiagnosticException with their own MessageId. After a 30 ms sleep, Stop returns at least 25 ms,
 * ElapsedDuration then reports that same value, and CurrentDuration is no less.
 */
using System;
using System.Threading;
using LanlaNex.Platform.Diagnostics;
using LanlaNex.Platform.Diagnostics.Exceptions.Messages;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	public class DiagnosticTests
	{
		[Fact]
		public void StopWatchTimesFromStartToStopAndRefusesToStopUnstarted()
		{
			StopWatch watch = new StopWatch();
			Assert.Equal(DiagnosticExceptionMessages.Strings.NotStarted, Assert.Throws<DiagnosticException>(() => watch.Stop()).MessageId);

			watch.Start();
			Assert.Equal(DiagnosticExceptionMessages.Strings.NotStopped, Assert.Throws<DiagnosticException>(() => watch.ElapsedDuration).MessageId);
			Thread.Sleep(30);
			TimeSpan elapsed = watch.Stop();

			Assert.True(elapsed >= TimeSpan.FromMilliseconds(25), elapsed.ToString());
			Assert.Equal(elapsed, watch.ElapsedDuration);
			Assert.True(watch.CurrentDuration >= elapsed);
		}
	}
}
