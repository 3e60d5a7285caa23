using Xunit;

// The tests share the driver's static state (definitions, logging, the simulated machine's sessions),
// so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
