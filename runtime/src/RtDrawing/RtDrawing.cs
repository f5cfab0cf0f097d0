using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace RtDrawing
{
	/// <summary>
	/// Point marker shapes. The byte values 0 to 9 follow declaration order, so inserting a member
	/// renumbers every later one.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("RtDrawing")]
	public enum TRtPointSymbol : byte
	{
		/// <summary>
		/// <para>0</para>
		/// </summary>
		Dot,
		/// <summary>
		/// <para>1</para>
		/// </summary>
		Cross,
		/// <summary>
		/// <para>2</para>
		/// </summary>
		Ex,
		/// <summary>
		/// <para>3</para>
		/// </summary>
		Star,
		/// <summary>
		/// <para>4</para>
		/// </summary>
		FiveStar,
		/// <summary>
		/// <para>5</para>
		/// </summary>
		Circle,
		/// <summary>
		/// <para>6</para>
		/// </summary>
		Square,
		/// <summary>
		/// <para>7</para>
		/// </summary>
		Diamond,
		/// <summary>
		/// <para>8</para>
		/// </summary>
		Delta,
		/// <summary>
		/// <para>9</para>
		/// </summary>
		Nabla,
	}
	
	/// <summary>
	/// The contained SolidBrush is disposable. Copying this struct copies the reference only, not
	/// the brush.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct BrushHolder
	{
		public global::System.Drawing.SolidBrush dFill;
	}
}
