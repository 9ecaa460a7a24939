using Xunit;

// The forms share one display and one message loop: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
