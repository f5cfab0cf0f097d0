using System;
using System.Reflection;
using Xunit;

// Holds the demo mutex for the whole run, as the IDE does while the design package is loaded.
public class DemoMutex
{
	public DemoMutex()
	{
		Type Windows = typeof(RtGraph2D.TRtGraph2D).Assembly.GetType("Borland.Vcl.Units.Windows");
		MethodInfo CreateMutex = Windows.GetMethod("CreateMutex", BindingFlags.Static | BindingFlags.NonPublic);
		CreateMutex.Invoke(null, new object[] { IntPtr.Zero, (Borland.Delphi.LongBool)false, "Ms990469566" });
	}
}

[CollectionDefinition("Demo")]
public class DemoCollection : ICollectionFixture<DemoMutex>
{
}
