using Xunit;

// The library keeps process-wide state (application name, log4net, caches): run tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
