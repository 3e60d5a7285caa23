using Xunit;

// The test classes of each project run one after another: under Mono, classes run at once load
// assemblies on several threads, which at times crashes the runtime (SIGSEGV in
// mono_assembly_load_reference); windows of several terminals built at once crash libgdiplus; and
// the driver's tests share its static state (definitions, logging, the simulated machine's sessions).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
