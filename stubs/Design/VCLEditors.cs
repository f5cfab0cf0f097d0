// Stands in for the IDE's VCLEditors unit: owner-drawn property values, the font property editor and the default drawing.
using Borland.Vcl.Design;

namespace Borland.Vcl.Design
{
	public interface ICustomPropertyDrawing
	{
		void PropDrawName(TCanvas ACanvas, TRect ARect, bool ASelected);
		void PropDrawValue(TCanvas ACanvas, TRect ARect, bool ASelected);
	}

	public interface ICustomPropertyListDrawing
	{
		void ListMeasureWidth(string Value, TCanvas ACanvas, ref int AWidth);
		void ListMeasureHeight(string Value, TCanvas ACanvas, ref int AHeight);
		void ListDrawValue(string Value, TCanvas ACanvas, TRect ARect, bool ASelected);
	}

	/// <summary>
	/// Adds no dialog editing in this stub, unlike the IDE's TFontProperty, which adds paDialog to
	/// its attributes and opens a font dialog from Edit.
	/// </summary>
	public class TFontProperty : TClassProperty
	{
		public class TFontPropertyClass : TClassPropertyClass
		{
			public static new TFontPropertyClass Instance = new TFontPropertyClass();
			public TFontPropertyClass() { FInstanceTypeHandle = typeof(TFontProperty).TypeHandle; FClassParent = TClassPropertyClass.Instance; }
		}

		public TFontProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
	}
}

namespace Borland.Vcl.Design.Units
{
	public static class VCLEditors
	{
		public static void DefaultPropertyDrawName(TPropertyEditor Prop, TCanvas Canvas, TRect Rect)
		{
			Canvas.TextRect(Rect, Rect.Left + 2, Rect.Top + 1, Prop.GetName());
		}

		public static void DefaultPropertyDrawValue(TPropertyEditor Prop, TCanvas Canvas, TRect Rect)
		{
			Canvas.TextRect(Rect, Rect.Left + 1, Rect.Top + 1, Prop.GetVisualValue());
		}

		public static void DefaultPropertyListDrawValue(string Value, TCanvas Canvas, TRect Rect, bool Selected)
		{
			Canvas.TextRect(Rect, Rect.Left + 1, Rect.Top + 1, Value);
		}
	}
}
