/*
 * Static constructor calls the public initializer once, before the class's first use.
 */
namespace RtGraphFrame.Units
{
	public sealed class RtGraphFrame
	{
		static RtGraphFrame()
		{
			InitializeRtGraphFrame();
		}

		/// <summary>
		/// A direct first call runs this twice, once through the static constructor.
		/// </summary>
		public static void InitializeRtGraphFrame()
		{
		}
	}
}
