using Xunit;

// The engine stand-in keeps one static world: tests that run frames must not run at once, and the
// job tests share one start of the program (GameSession), after the tests that reset the engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCaseOrderer("JobOrderer", "Game.Tests")]
[assembly: TestFramework("JobOrderFramework", "Game.Tests")]
