// The test classes register services in the one global ServiceLocator and open drawings through the one VectorDraw
// application; run in parallel they see each other's registrations, so they run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
