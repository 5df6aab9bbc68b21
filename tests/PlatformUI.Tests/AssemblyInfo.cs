using Xunit;

// Tests share the process's current directory and the stand-in units: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
