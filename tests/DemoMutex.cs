using System;
using System.Runtime.CompilerServices;
using Xunit;

// Holds the demo mutex for the whole run, as the IDE does while the design package is loaded.
public class DemoMutex
{
	public DemoMutex()
	{
		RuntimeHelpers.RunClassConstructor(typeof(RtDesign.Units.RtDesign).TypeHandle);
	}
}

[CollectionDefinition("Demo")]
public class DemoCollection : ICollectionFixture<DemoMutex>
{
}
