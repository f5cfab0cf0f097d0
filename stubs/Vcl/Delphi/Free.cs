// Stands in for TObject.Free on persistent objects and components, reached from files that import no Borland namespace.
using System;

public static class MarshalByRefObjectFree
{
	extension(MarshalByRefObject Self)
	{
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(Self);
		}
	}
}
