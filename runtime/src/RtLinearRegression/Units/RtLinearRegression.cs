/*
 * A static constructor calls InitializeRtLinearRegression, whose body is empty.
 */
namespace RtLinearRegression.Units
{
	public sealed class RtLinearRegression
	{
		static RtLinearRegression()
		{
			InitializeRtLinearRegression();
		}

		public static void InitializeRtLinearRegression()
		{
		}
	}
}
