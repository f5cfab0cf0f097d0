/*
 * The static constructor calls InitializeRtPolynomial, whose body is empty.
 */
namespace RtPolynomial.Units
{
	public sealed class RtPolynomial
	{
		static RtPolynomial()
		{
			// This runs once, before the class is first used.
			InitializeRtPolynomial();
		}

		public static void InitializeRtPolynomial()
		{
		}
	}
}
