// Stands in for double.IsFinite, which net48 lacks: a static extension member in the global namespace.
public static class DoubleIsFiniteExtension
{
	extension(double)
	{
		public static bool IsFinite(double D)
		{
			return !double.IsNaN(D) && !double.IsInfinity(D);
		}
	}

	extension(float)
	{
		public static bool IsFinite(float F)
		{
			return !float.IsNaN(F) && !float.IsInfinity(F);
		}
	}
}
