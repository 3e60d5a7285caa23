using Xunit;

// Each test starts a terminal with its WinForms windows; under Mono, windows of several terminals
// built on different threads at once crash libgdiplus, so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
