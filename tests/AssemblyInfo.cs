using Xunit;

// Tests set process-wide environment variables that the stand-ins and file services read.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
