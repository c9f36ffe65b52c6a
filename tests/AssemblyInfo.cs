using Xunit;

// The engine stand-in keeps static state (scene, frame loop, Lua VM): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
