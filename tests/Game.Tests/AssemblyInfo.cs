using Xunit;

// The engine stand-in keeps one static world: tests that run frames must not run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
