namespace RtGDI
{
	/// <summary>
	/// The TRtColor marker as written [RtGDI.TRtColorAttribute()]. C# finds it under this name by
	/// the Attribute suffix; a class named TRtColorAttribute would make [TRtColor] ambiguous.
	/// </summary>
	public class TRtColorAttributeAttribute : TRtColor
	{
	}
}
