using Xunit;

// Capture on lo and the WinForms controls share process-wide state; run one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
