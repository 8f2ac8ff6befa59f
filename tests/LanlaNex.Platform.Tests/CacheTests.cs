/*
 * Exercises the static Cache: add, get, contains and delete, sliding against absolute expiry, and
 * removal of entries tied to a file through CacheDependency. xUnit creates a new instance for each
 * test and disposes it afterward, so Dispose clears the cache between tests.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	public class CacheTests : IDisposable
	{
		public void Dispose()
		{
			Cache.Clear();
		}

		// Outside an ASP.NET request (a console program, these tests) Cache keeps its items in the library's MemoryCache.
		[Fact]
		public void AddGetContainsDeleteClear()
		{
			Cache.Add("cache.a", "one");
			Cache.Add("cache.b", 2);
			Cache.Add("cache.c", 3, null);
			Assert.Equal(3, Cache.Get("cache.c"));
			Assert.Equal("one", Cache.Get("cache.a"));
			Assert.True(Cache.Contains("cache.b"));
			Cache.Delete("cache.a");
			Assert.False(Cache.Contains("cache.a"));
			// Get of a missing key returns null rather than throwing.
			Assert.Null(Cache.Get("cache.a"));
			Cache.Clear();
			Assert.False(Cache.Contains("cache.b"));
		}

		[Fact]
		public void SlidingExpiryRenewsOnReadAndAbsoluteDoesNot()
		{
			// Timeline: at 300 ms both items are live, and that read renews the sliding window to
			// about 800 ms, while the absolute item still ends at 500 ms. At 600 ms only the
			// sliding item is left, and after 700 ms more with no read it has lapsed.
			Cache.Add("cache.sliding", "s", TimeSpan.FromMilliseconds(500));
			Cache.Add("cache.absolute", "a", DateTime.Now.AddMilliseconds(500));
			Thread.Sleep(300);
			Assert.True(Cache.Contains("cache.sliding"));
			Assert.True(Cache.Contains("cache.absolute"));
			Thread.Sleep(300);
			Assert.True(Cache.Contains("cache.sliding"));
			Assert.False(Cache.Contains("cache.absolute"));
			Thread.Sleep(700);
			Assert.False(Cache.Contains("cache.sliding"));
		}

		[Fact]
		public void ChangingTheFileDropsItsEntries()
		{
			string file = Path.Combine(Path.GetTempPath(), "LanlaNexCacheTest-" + Guid.NewGuid().ToString("N") + ".txt");
			File.WriteAllText(file, "first");
			try
			{
				Cache.Add("cache.file1", "v1", new CacheDependency(file));
				Cache.Add("cache.file2", "v2", new CacheDependency(file));
				Cache.Add("cache.other", "v3");
				Assert.True(Cache.Contains("cache.file1"));
				File.AppendAllText(file, " changed");
				Stopwatch watch = Stopwatch.StartNew();
				// The file change is noticed asynchronously, so poll for up to 5 seconds instead
				// of asserting at once.
				while ((Cache.Contains("cache.file1") || Cache.Contains("cache.file2")) && watch.ElapsedMilliseconds < 5000)
					Thread.Sleep(50);
				Assert.False(Cache.Contains("cache.file1"));
				Assert.False(Cache.Contains("cache.file2"));
				// An entry with no dependency on the file must survive the change.
				Assert.True(Cache.Contains("cache.other"));
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
