/*
 * Property editors for the Rt design-time package that draw previews in the Object Inspector. The
 * dash, area and point-symbol editors are enum editors that paint a small swatch, a dash line, a
 * filled rectangle or a symbol, to the left of each value name in the drop-down list and in the
 * value cell. Each reads its preview colours and widths from the first selected component, falling
 * back to fixed defaults when that component is none of the known types. The rich-caption editor
 * opens a modal caption form and copies the edited text and font back to every selected component.
 * The content-alignment editor offers its enum as a plain value list.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using SysUtils = Borland.Vcl.Units.SysUtils;
using TypInfo = Borland.Vcl.Units.TypInfo;
using Types = Borland.Vcl.Units.Types;

namespace RtDesign
{
	using System.Runtime.InteropServices;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using RtDashStylesList;
	using RtDashStylesCombo;
	using RtAreaStylesList;
	using RtAreaStylesCombo;
	using RtPointSymbolsList;
	using RtPointSymbolsCombo;
	using RtGDI;
	using RtStyles;
	using RtDrawing;
	using RtRichLabel;
	using RtAxis;
	using RtCaptionEditor;
	using RtGraph2D;
	using RtLegend;
	using RtMarkers;

	// ***************************** TRtDashStyleEditor *****************************
	[TUnitName("RtDesign")]
	public partial class TRtDashStyleEditor : TEnumProperty, ICustomPropertyDrawing, ICustomPropertyListDrawing
	{
		/// <summary>
		/// Running the RtDesign unit's class constructor first ensures unit-level initialisation
		/// has happened before this editor is used; the other editors' static constructors do the
		/// same.
		/// </summary>
		static TRtDashStyleEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDesign.Units.RtDesign).TypeHandle);
		}

		public TRtDashStyleEditor([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		/// <summary>
		/// Maps a dash style name to its ordinal without regard to case, so "dashdot" and "DashDot"
		/// both give 3. An unrecognised or empty name falls through every comparison and yields 0,
		/// the same as "Solid".
		/// </summary>
		internal int StringToOrd(String Value)
		{
			int Result;
			string s;

			// Upper-casing here is what makes the comparisons below case-insensitive, since
			// CompareOrdinal itself is exact.
			s = SysUtils.UpperCase(Value);
			Result = 0;
			if (System.String.CompareOrdinal(s, "SOLID") == 0)
				Result = 0;
			else if (System.String.CompareOrdinal(s, "DASH") == 0)
				Result = 1;
			else if (System.String.CompareOrdinal(s, "DOT") == 0)
				Result = 2;
			else if (System.String.CompareOrdinal(s, "DASHDOT") == 0)
				Result = 3;
			else if (System.String.CompareOrdinal(s, "DASHDOTDOT") == 0)
				Result = 4;
			return Result;
		}


		/// <summary>
		/// A drop-down value list, editable across a multi-selection and revertable to the
		/// inherited value.
		/// </summary>
		public override TPropertyAttributes GetAttributes()
		{
			TPropertyAttributes Result = TPropertyAttributes.paValueList | TPropertyAttributes.paMultiSelect | TPropertyAttributes.paRevertable;
			return Result;
		}

		/// <summary>
		/// Converts the stored ordinal back to the same names GetValues offers, so the list and the
		/// cell text agree. An ordinal outside 0..4 matches no case and returns null.
		/// </summary>
		public override String GetValue()
		{
			String Result = default(String);
			switch (this.GetOrdValue())
			{
				case 0:
					{
						Result = "Solid";
						break;
					}
				case 1:
					{
						Result = "Dash";
						break;
					}
				case 2:
					{
						Result = "Dot";
						break;
					}
				case 3:
					{
						Result = "DashDot";
						break;
					}
				case 4:
					{
						Result = "DashDotDot";
						break;
					}
			}
			return Result;
		}

		/// <summary>
		/// The order here matches the ordinals in StringToOrd, so the n-th entry maps to ordinal n.
		/// </summary>
		public override void GetValues(TGetStrProc Proc)
		{
			Proc("Solid");
			Proc("Dash");
			Proc("Dot");
			Proc("DashDot");
			Proc("DashDotDot");
		}

		/// <summary>
		/// Setting goes through StringToOrd, so a typed name that is not one of the five silently
		/// becomes Solid.
		/// </summary>
		public override void SetValue([In]String Value)
		{
			this.SetOrdValue(StringToOrd(Value));
		}

		// ***************** ICustomPropertyListDrawing implementation *****************
		public void ListMeasureHeight([In]String Value, TCanvas ACanvas, ref int AHeight)
		{
			float vh;
			System.MarshalByRefObject component;

			component = this.GetComponent(0);
			if ((component as RtDashStylesList.TRtDashStylesList) != null)
			{
				vh = (component as RtDashStylesList.TRtDashStylesList).LineWidth;
			}
			else if ((component as RtDashStylesCombo.TRtDashStylesCombo) != null)
			{
				vh = (component as RtDashStylesCombo.TRtDashStylesCombo).LineWidth;
			}
			else if ((component as RtStyles.TRtLineSettings) != null)
			{
				vh = ((component as RtStyles.TRtLineSettings)).Width;
			}
			else
			{
				vh = 1;
			}
			// Widths below 1, including zero or negative values, are treated as 1 so the preview
			// never collapses.
			if (vh < 1)
			{
				vh = 1;
			}
			if (AHeight < (double?)(vh + 6))
				AHeight = (int)Math.Round(vh + 6);
		}

		/// <summary>
		/// Reserves room on the left for the swatch that ListDrawValue paints. With a text height
		/// of 13 and a line width of 2 the added width is 13 * (2 + 1.5) = 45.5, rounded to 46.
		/// </summary>
		public void ListMeasureWidth([In]String Value, TCanvas ACanvas, ref int AWidth)
		{
			System.MarshalByRefObject component;
			float vh;

			component = this.GetComponent(0);
			if ((component as RtDashStylesList.TRtDashStylesList) != null)
			{
				vh = (component as RtDashStylesList.TRtDashStylesList).LineWidth;
			}
			else if ((component as RtDashStylesCombo.TRtDashStylesCombo) != null)
			{
				vh = (component as RtDashStylesCombo.TRtDashStylesCombo).LineWidth;
			}
			else if ((component as RtStyles.TRtLineSettings) != null)
			{
				vh = ((component as RtStyles.TRtLineSettings)).Width;
			}
			else
			{
				vh = 1;
			}
			if (vh < 1)
			{
				vh = 1;
			}
			AWidth = AWidth + (int)Math.Round(ACanvas.TextHeight("X") * (2 + vh * 0.75));
		}

		/// <summary>
		/// Paints the dash swatch first, then lets the default drawer write the name to its right.
		/// The pen comes from the component's line settings when there are any; otherwise a pen is
		/// built from the colour and width read here.
		/// </summary>
		public void ListDrawValue([In]String Value, TCanvas ACanvas, [In] TRect ARect, bool ASelected)
		{
			int Right;
			float vh;
			System.MarshalByRefObject component;
			TColor lh;
			TColor last;
			TPenStyle lt;
			int Color;
			System.Drawing.Graphics g;
			Pen vt;

			component = this.GetComponent(0);
			vh = 1;
			Color = 0;
			vt = null;
			if ((component as RtDashStylesList.TRtDashStylesList) != null)
			{
				if ((component as RtDashStylesList.TRtDashStylesList).UseLineSettings != null)
				{
					// GetPen receives the row rectangle, so any geometry the settings derive from
					// the bounds is sized to this row.
					vt = (component as RtDashStylesList.TRtDashStylesList).UseLineSettings.GetPen(ARect, 0);
				}
				Color = (component as RtDashStylesList.TRtDashStylesList).LineColor;
				vh = (component as RtDashStylesList.TRtDashStylesList).LineWidth;
			}
			else if ((component as RtDashStylesCombo.TRtDashStylesCombo) != null)
			{
				if ((component as RtDashStylesCombo.TRtDashStylesCombo).UseLineSettings != null)
				{
					vt = (component as RtDashStylesCombo.TRtDashStylesCombo).UseLineSettings.GetPen(ARect, 0);
				}
				Color = (component as RtDashStylesCombo.TRtDashStylesCombo).LineColor;
				vh = (component as RtDashStylesCombo.TRtDashStylesCombo).LineWidth;
			}
			else if ((component as RtStyles.TRtLineSettings) != null)
			{
				vt = ((component as RtStyles.TRtLineSettings)).GetPen(ARect, 0);
				// A flat end cap keeps the settings' own cap from overhanging the swatch border.
				vt.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
			}
			else
			{
				// No known component type: the preview falls back to a one-pixel black line.
				Color = RtGDI.Units.RtGDI.ColorToARGB("Black");
				vh = 1;
			}
			if (vh < 1)
			{
				vh = 1;
			}
			// Swatch width scales with row height and line width: a 16-pixel row with width 2
			// gives 16 * (1 + 1.5) = 40, so the swatch spans Left to Left + 40 and the text starts
			// there.
			Right = (int)Math.Round((ARect.Bottom - ARect.Top) * (1 + vh * 0.75) + ARect.Left);
			// Pen colour, brush colour and pen style are saved here and restored after drawing, so
			// the caller's canvas state is unchanged for the text drawn afterwards.
			lh = ACanvas.Pen.Color;
			last = ACanvas.Brush.Color;
			lt = ACanvas.Pen.Style;
			// First rectangle uses the brush colour for its outline so it blanks the swatch area;
			// the second, one pixel inside, draws the framed box in fixed colours.
			ACanvas.Pen.Color = ACanvas.Brush.Color;
			ACanvas.Rectangle(ARect.Left, ARect.Top, Right, ARect.Bottom);
			ACanvas.Pen.Color = (TColor)unchecked((int)0xFF000008);
			ACanvas.Brush.Color = (TColor)unchecked((int)0xFF000005);
			ACanvas.Rectangle(ARect.Left + 1, ARect.Top + 1, Right - 1, ARect.Bottom - 1);
			// GDI+ draws straight onto the canvas device context, which gives access to dash
			// patterns and fractional widths.
			g = System.Drawing.Graphics.FromHdc((IntPtr)(int)ACanvas.Handle);
			if (vt == null)
			{
				vt = new System.Drawing.Pen(System.Drawing.Color.FromArgb(Color));
				vt.Width = vh;
			}
			// The ordinals 0..4 line up with System.Drawing.Drawing2D.DashStyle Solid, Dash, Dot,
			// DashDot and DashDotDot, so the cast selects the matching pattern.
			vt.DashStyle = (System.Drawing.Drawing2D.DashStyle)StringToOrd(Value);
			float step;
			float x1;
			float y1;
			float x2;
			float y2;

			// The line runs horizontally through the vertical middle of the row, inset 3 pixels on
			// the left and 4 on the right so it stays inside the frame.
			step = (float)((ARect.Bottom - ARect.Top) * 0.5);
			x1 = (ARect.Left + 3);
			y1 = (float)(ARect.Top + step);
			x2 = (Right - 4);
			y2 = (float)(ARect.Top + step);
			g.DrawLine(vt, x1, y1, x2, y2);
			// The pen, whether it came from GetPen or was created here, is disposed now that the
			// line is drawn; the Graphics wrapper is disposed as well.
			vt.Dispose();
			g.Dispose();
			ACanvas.Brush.Color = last;
			ACanvas.Pen.Style = lt;
			ACanvas.Pen.Color = lh;
			// The text rectangle starts at Right, so the name is drawn beside the swatch rather
			// than over it.
			Borland.Vcl.Design.Units.VCLEditors.DefaultPropertyListDrawValue(Value, ACanvas, Types.Rect(Right, ARect.Top, ARect.Right, ARect.Bottom), ASelected);
		}

		public void PropDrawName(TCanvas ACanvas, [In] TRect ARect, bool ASelected)
		{
			Borland.Vcl.Design.Units.VCLEditors.DefaultPropertyDrawName(this, ACanvas, ARect);
		}

		/// <summary>
		/// The value cell reuses the list drawing when there is a visual value; an empty visual
		/// value falls back to the default text-only drawing.
		/// </summary>
		public void PropDrawValue(TCanvas ACanvas, [In] TRect ARect, bool ASelected)
		{
			if (!System.String.IsNullOrEmpty(GetVisualValue()))
			{
				this.ListDrawValue(GetVisualValue(), ACanvas, ARect, ASelected);
			}
			else
			{
				Borland.Vcl.Design.Units.VCLEditors.DefaultPropertyDrawValue(this, ACanvas, ARect);
			}
		}
	}

	// ***************************** TRtAreaStyleEditor *****************************
	[TUnitName("RtDesign")]
	public partial class TRtAreaStyleEditor : TEnumProperty, ICustomPropertyDrawing, ICustomPropertyListDrawing
	{
		static TRtAreaStyleEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDesign.Units.RtDesign).TypeHandle);
		}

		public TRtAreaStyleEditor([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		/// <summary>
		/// Same value-list, multi-select and revertable behaviour as the dash style editor.
		/// </summary>
		public override TPropertyAttributes GetAttributes()
		{
			TPropertyAttributes Result = TPropertyAttributes.paValueList | TPropertyAttributes.paMultiSelect | TPropertyAttributes.paRevertable;
			return Result;
		}

		// ***************** ICustomPropertyListDrawing implementation *****************
		public void ListMeasureHeight([In]String Value, TCanvas ACanvas, ref int AHeight)
		{
		}

		/// <summary>
		/// Adds twice the text height, matching the swatch that is twice as wide as the row is
		/// tall.
		/// </summary>
		public void ListMeasureWidth([In]String Value, TCanvas ACanvas, ref int AWidth)
		{
			AWidth = AWidth + (ACanvas.TextHeight("M") << 1);
		}

		/// <summary>
		/// Paints a filled rectangle showing the area style in the component's fore and back
		/// colours, then the value name beside it.
		/// </summary>
		public void ListDrawValue([In]String Value, TCanvas ACanvas, [In] TRect ARect, bool ASelected)
		{
			int Right;
			System.MarshalByRefObject component;
			int vh;
			int ah;
			TColor last;
			TColor rh;
			TPenStyle lt;
			System.Drawing.Graphics g;
			System.Drawing.Brush b;

			component = this.GetComponent(0);
			if ((component as RtAreaStylesList.TRtAreaStylesList) != null)
			{
				vh = (component as RtAreaStylesList.TRtAreaStylesList).AreaForeColor;
				ah = (component as RtAreaStylesList.TRtAreaStylesList).AreaBackColor;
			}
			else if ((component as RtAreaStylesCombo.TRtAreaStylesCombo) != null)
			{
				vh = (component as RtAreaStylesCombo.TRtAreaStylesCombo).AreaForeColor;
				ah = (component as RtAreaStylesCombo.TRtAreaStylesCombo).AreaBackColor;
			}
			else if ((component as RtStyles.TRtAreaSettings) != null)
			{
				vh = (component as RtStyles.TRtAreaSettings).ForeColor;
				ah = (component as RtStyles.TRtAreaSettings).BackColor;
			}
			else
			{
				// Defaults for a component of no known type: blue foreground over a transparent
				// background.
				vh = RtGDI.Units.RtGDI.ColorToARGB("Blue");
				ah = RtGDI.Units.RtGDI.ColorToARGB("Transparent");
			}
			// Swatch is twice the row height wide: a 16-pixel row gives Right = Left + 32.
			Right = (int)Math.Round((double)(((ARect.Bottom - ARect.Top) << 1) + ARect.Left));
			last = ACanvas.Pen.Color;
			rh = ACanvas.Brush.Color;
			lt = ACanvas.Pen.Style;
			ACanvas.Pen.Color = ACanvas.Brush.Color;
			ACanvas.Rectangle(ARect.Left, ARect.Top, Right, ARect.Bottom);
			ACanvas.Pen.Color = (TColor)unchecked((int)0xFF000008);
			ACanvas.Brush.Color = (TColor)unchecked((int)0xFF000005);
			ACanvas.Rectangle(ARect.Left + 1, ARect.Top + 1, Right - 1, ARect.Bottom - 1);
			g = System.Drawing.Graphics.FromHdc((IntPtr)(int)ACanvas.Handle);
			// The value name is mapped to its ordinal through the property's own enum type info,
			// then cast to the area style enum, so the list names must be the enum's identifiers.
			// The brush returned is disposed below.
			b = RtGDI.Units.RtGDI.GetAreaBrush((RtGDI.TRtAreaStyle)((byte)TypInfo.GetEnumValue(TPropInfoHelper.PropType(this.GetPropInfo()), Value)), vh, ah);
			// The fill is inset 3 pixels on each side; for a 32 by 16 swatch that is a 26 by 10
			// rectangle inside the frame.
			g.FillRectangle(b, ARect.Left + 3, ARect.Top + 3, Right - ARect.Left - 6, ARect.Bottom - ARect.Top - 6);
			g.Dispose();
			b.Dispose();
			ACanvas.Brush.Color = rh;
			ACanvas.Pen.Style = lt;
			ACanvas.Pen.Color = last;
			Borland.Vcl.Design.Units.VCLEditors.DefaultPropertyListDrawValue(Value, ACanvas, Types.Rect(Right, ARect.Top, ARect.Right, ARect.Bottom), ASelected);
		}

		public void PropDrawName(TCanvas ACanvas, [In] TRect ARect, bool ASelected)
		{
			Borland.Vcl.Design.Units.VCLEditors.DefaultPropertyDrawName(this, ACanvas, ARect);
		}

		/// <summary>
		/// Same fallback rule as the dash editor: list-style drawing when a visual value exists,
		/// plain text otherwise.
		/// </summary>
		public void PropDrawValue(TCanvas ACanvas, [In] TRect ARect, bool ASelected)
		{
			if (!System.String.IsNullOrEmpty(GetVisualValue()))
			{
				this.ListDrawValue(GetVisualValue(), ACanvas, ARect, ASelected);
			}
			else
			{
				Borland.Vcl.Design.Units.VCLEditors.DefaultPropertyDrawValue(this, ACanvas, ARect);
			}
		}
	}

	// ***************************** TRtPointSymbolEditor *****************************
	[TUnitName("RtDesign")]
	public partial class TRtPointSymbolEditor : TEnumProperty, ICustomPropertyDrawing, ICustomPropertyListDrawing
	{
		static TRtPointSymbolEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDesign.Units.RtDesign).TypeHandle);
		}

		public TRtPointSymbolEditor([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		public override TPropertyAttributes GetAttributes()
		{
			TPropertyAttributes Result = TPropertyAttributes.paValueList | TPropertyAttributes.paMultiSelect | TPropertyAttributes.paRevertable;
			return Result;
		}

		// ***************** ICustomPropertyListDrawing implementation *****************
		public void ListMeasureHeight([In]String Value, TCanvas ACanvas, ref int AHeight)
		{
			if (AHeight < 20)
			{
				AHeight = 20;
			}
		}

		/// <summary>
		/// Adds twice the text height for the swatch and enforces a 20-pixel minimum width.
		/// </summary>
		public void ListMeasureWidth([In]String Value, TCanvas ACanvas, ref int AWidth)
		{
			AWidth = AWidth + (ACanvas.TextHeight("M") << 1);
			if (AWidth < 20)
			{
				AWidth = 20;
			}
		}

		/// <summary>
		/// Paints a square swatch with the point symbol drawn in the component's border and fill
		/// colours at its border line width, then the name to the right.
		/// </summary>
		public void ListDrawValue([In]String Value, TCanvas ACanvas, [In] TRect ARect, bool ASelected)
		{
			System.MarshalByRefObject component;
			int Right;
			int hr;
			int vh;
			int ah;
			float d;
			TColor last;
			TColor rh;
			TPenStyle lt;
			System.Drawing.Graphics g;
			System.Drawing.SolidBrush b;

			// Border width starts at 0 so the fallback branch, which sets only colours, still has
			// a defined width for the pen.
			d = 0;
			component = this.GetComponent(0);
			if ((component as RtPointSymbolsList.TRtPointSymbolsList) != null)
			{
				vh = (component as RtPointSymbolsList.TRtPointSymbolsList).SymbolBorderColor;
				ah = (component as RtPointSymbolsList.TRtPointSymbolsList).SymbolFillColor;
				d = (component as RtPointSymbolsList.TRtPointSymbolsList).SymbolBorderLineWidth;
			}
			else if ((component as RtPointSymbolsCombo.TRtPointSymbolsCombo) != null)
			{
				vh = (component as RtPointSymbolsCombo.TRtPointSymbolsCombo).SymbolBorderColor;
				ah = (component as RtPointSymbolsCombo.TRtPointSymbolsCombo).SymbolFillColor;
				d = (component as RtPointSymbolsCombo.TRtPointSymbolsCombo).SymbolBorderLineWidth;
			}
			else if ((component as RtStyles.TRtPointSymbolSettings) != null)
			{
				vh = (component as RtStyles.TRtPointSymbolSettings).BorderColor;
				ah = (component as RtStyles.TRtPointSymbolSettings).FillColor;
				d = (component as RtStyles.TRtPointSymbolSettings).BorderLineWidth;
			}
			else
			{
				vh = RtGDI.Units.RtGDI.ColorToARGB("Red");
				ah = RtGDI.Units.RtGDI.ColorToARGB("Gainsboro");
			}
			// The swatch is square, as wide as the row is high.
			hr = (ARect.Bottom - ARect.Top);
			Right = (int)Math.Round((double)(hr + ARect.Left));
			last = ACanvas.Pen.Color;
			rh = ACanvas.Brush.Color;
			lt = ACanvas.Pen.Style;
			ACanvas.Pen.Color = ACanvas.Brush.Color;
			ACanvas.Rectangle(ARect.Left, ARect.Top, Right, ARect.Bottom);
			ACanvas.Pen.Color = (TColor)unchecked((int)0xFF000008);
			ACanvas.Brush.Color = (TColor)unchecked((int)0xFF000005);
			ACanvas.Rectangle(ARect.Left + 1, ARect.Top + 1, Right - 1, ARect.Bottom - 1);
			g = System.Drawing.Graphics.FromHdc((IntPtr)(int)ACanvas.Handle);
			// Anti-aliasing smooths the diagonal and curved edges of the small symbols.
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			double x;
			double y;
			float size;

			System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.FromArgb(vh));
			p.Width = d;
			b = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(ah));
				// Symbol centre sits one pixel up and left of the swatch midpoint; in a 20-pixel
				// row it is Left + 9, Top + 9.
				x = ARect.Left + ((Right - ARect.Left) / (double)2 - 1);
				y = ARect.Top + ((ARect.Bottom - ARect.Top) / (double)2 - 1);
				// Symbol size leaves a 3-pixel margin each side: a 20-pixel row gives size 14.
				size = ARect.Bottom - ARect.Top - 6;
				// As with area styles, the name is converted via the property's enum type info and
				// cast to the point symbol enum before drawing.
				RtDrawing.Units.RtDrawing.DrawPointSymbol(g, p, b, (float) x, (float) y, size, (RtDrawing.TRtPointSymbol)((byte)TypInfo.GetEnumValue(TPropInfoHelper.PropType(this.GetPropInfo()), Value)));

			p.Dispose();
			g.Dispose();
			b.Dispose();
			ACanvas.Brush.Color = rh;
			ACanvas.Pen.Style = lt;
			ACanvas.Pen.Color = last;
			// The text rectangle is shifted down 2 pixels, which lowers the name slightly within
			// the taller symbol rows.
			Borland.Vcl.Design.Units.VCLEditors.DefaultPropertyListDrawValue(Value, ACanvas, Types.Rect(Right, ARect.Top + 2, ARect.Right, ARect.Bottom), ASelected);
		}

		public void PropDrawName(TCanvas ACanvas, [In] TRect ARect, bool ASelected)
		{
			Borland.Vcl.Design.Units.VCLEditors.DefaultPropertyDrawName(this, ACanvas, ARect);
		}

		public void PropDrawValue(TCanvas ACanvas, [In] TRect ARect, bool ASelected)
		{
			if (!System.String.IsNullOrEmpty(GetVisualValue()))
			{
				this.ListDrawValue(GetVisualValue(), ACanvas, ARect, ASelected);
			}
			else
			{
				Borland.Vcl.Design.Units.VCLEditors.DefaultPropertyDrawValue(this, ACanvas, ARect);
			}
		}
	}

	// ***************************** TRtRichCaptionEditor *****************************
	[TUnitName("RtDesign")]
	public partial class TRtRichCaptionEditor : TStringProperty
	{
		/// <summary>
		/// The form's modal result value that means the user accepted the dialog.
		/// </summary>
		private const int ModalResultOk = 1;

		static TRtRichCaptionEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDesign.Units.RtDesign).TypeHandle);
		}

		public TRtRichCaptionEditor([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		/// <summary>
		/// Opens the caption dialog seeded with the first selected component's font and current
		/// caption text. On acceptance it copies the font name, and the colour when it differs, to
		/// every selected component, then stores the caption on all of them. The form is freed in
		/// the finally block whether or not the user accepted.
		/// </summary>
		public override void Edit()
		{
			TCaptionEditFrm frmEd;
			System.MarshalByRefObject component;
			int i;

			frmEd = new TCaptionEditFrm(null);
			try
			{
				component = this.GetComponent(0);
				if ((component as TRtRichLabel) != null)
				{
					frmEd.CaptionEdit.Font.Color = ((TRtRichLabel)component).Font.Color;
					frmEd.CaptionEdit.Font.Name = ((TRtRichLabel)component).Font.Name;
					frmEd.CaptionEdit.Font.Style = ((TRtRichLabel)component).Font.Style;
					// The edit background is a contrasting colour derived from the font colour so
					// the text stays readable in the dialog.
					frmEd.CaptionEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGround(((TRtRichLabel)component).Font.Color));
				}
				else if ((component as TRtAxis) != null)
				{
					frmEd.CaptionEdit.Font.Color = RtGDI.Units.RtGDI.ARGBToTColor(((TRtAxis)component).CaptionColor);
					frmEd.CaptionEdit.Font.Name = ((TRtAxis)component).CaptionFont.Name;
					frmEd.CaptionEdit.Font.Style = ((TRtAxis)component).CaptionFont.Style;
					frmEd.CaptionEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGround(((TRtAxis)component).CaptionFont.Color));
				}
				else if ((component as TControl) != null)
				{
					frmEd.CaptionEdit.Font.Color = ((TControl)component).Font.Color;
					frmEd.CaptionEdit.Font.Name = ((TControl)component).Font.Name;
					frmEd.CaptionEdit.Color = RtGDI.Units.RtGDI.ARGBToTColor(RtGDI.Units.RtGDI.ContrastBackGround(((TControl)component).Font.Color));
				}
				// Set before assigning Caption so that the caption text is parsed by the edit
				// control.
				frmEd.CaptionEdit.FNeedParse = true;
				frmEd.CaptionEdit.Caption = GetValue();
				if (frmEd.ShowModal() == ModalResultOk)
				{
					// Walks all selected components, not just the first, because the editor allows
					// multi-selection.
					for (i = 0; i <= PropCount - 1; i++)
					{
						component = this.GetComponent(i);
						if ((component as TRtAxis) != null)
						{
							((TRtAxis)component).CaptionFont.Name = frmEd.CaptionEdit.Font.Name;
							// Colour is written only when it differs, and goes through the
							// component's ARGB colour property rather than the font, so an
							// unchanged colour is not rewritten.
							if (((TRtAxis)component).CaptionFont.Color != frmEd.CaptionEdit.Font.Color)
							{
								((TRtAxis)component).CaptionColor = RtGDI.Units.RtGDI.TColorToARGB(frmEd.CaptionEdit.Font.Color);
							}
						}
						else if ((component as TRtGraph2D) != null)
						{
							((TRtGraph2D)component).CaptionFont.Name = frmEd.CaptionEdit.Font.Name;
							if (((TRtGraph2D)component).CaptionFont.Color != frmEd.CaptionEdit.Font.Color)
							{
								((TRtGraph2D)component).CaptionColor = RtGDI.Units.RtGDI.TColorToARGB(frmEd.CaptionEdit.Font.Color);
							}
						}
						else if ((component as TRtLegend) != null)
						{
							((TRtLegend)component).CaptionFont.Name = frmEd.CaptionEdit.Font.Name;
							if (((TRtLegend)component).CaptionFont.Color != frmEd.CaptionEdit.Font.Color)
							{
								((TRtLegend)component).CaptionColor = RtGDI.Units.RtGDI.TColorToARGB(frmEd.CaptionEdit.Font.Color);
							}
						}
						else if ((component as TRtRichLabel) != null)
						{
							((TRtRichLabel)component).Font.Name = frmEd.CaptionEdit.Font.Name;
							if (((TRtRichLabel)component).Font.Color != frmEd.CaptionEdit.Font.Color)
							{
								((TRtRichLabel)component).ForeColor = RtGDI.Units.RtGDI.TColorToARGB(frmEd.CaptionEdit.Font.Color);
							}
						}
						else if ((component as TRtCrossHair) != null)
						{
							((TRtCrossHair)component).Font.Name = frmEd.CaptionEdit.Font.Name;
							if (((TRtCrossHair)component).Font.Color != frmEd.CaptionEdit.Font.Color)
							{
								((TRtCrossHair)component).ForeColor = RtGDI.Units.RtGDI.TColorToARGB(frmEd.CaptionEdit.Font.Color);
							}
						}
						else if ((component as TRtLabelWithArrowMarker) != null)
						{
							((TRtLabelWithArrowMarker)component).Font.Name = frmEd.CaptionEdit.Font.Name;
							if (((TRtLabelWithArrowMarker)component).Font.Color != frmEd.CaptionEdit.Font.Color)
							{
								((TRtLabelWithArrowMarker)component).ForeColor = RtGDI.Units.RtGDI.TColorToARGB(frmEd.CaptionEdit.Font.Color);
							}
						}
					}
					// SetValue applies the text to all selected components; Modified then notifies
					// the designer of the change.
					SetValue(frmEd.CaptionEdit.Caption);
					Modified();
				}
			}
			finally
			{
				frmEd.Free();
			}
		}

		/// <summary>
		/// A dialog editor (the ellipsis button calls Edit) that also works on multi-selections,
		/// refreshes immediately and can be reverted.
		/// </summary>
		public override TPropertyAttributes GetAttributes()
		{
			TPropertyAttributes Result = TPropertyAttributes.paDialog | TPropertyAttributes.paMultiSelect | TPropertyAttributes.paAutoUpdate | TPropertyAttributes.paRevertable;
			return Result;
		}
	}

	// ***************************** TRtContentAlignmentEditor *****************************
	[TUnitName("RtDesign")]
	public class TRtContentAlignmentEditor : TEnumProperty
	{
		/// <summary>
		/// Class reference for this editor: it records this type's handle and its parent class, and
		/// its override constructs a TRtContentAlignmentEditor from the designer and property
		/// count.
		/// </summary>
		public class MetaClass : TEnumProperty.__n5d2f161a97f4a093cc998533
		{
			public static MetaClass Instance = new MetaClass();

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TRtContentAlignmentEditor).TypeHandle;
				FClassParent = TEnumProperty.__n5d2f161a97f4a093cc998533.__nb235c1e93c71e7796b98d39c;
			}

			public override object __n44d8890f883820620ec58307([In] IDesigner ADesigner, int APropCount)
			{
				return new TRtContentAlignmentEditor(ADesigner, APropCount);
			}
		}

		static TRtContentAlignmentEditor()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtDesign.Units.RtDesign).TypeHandle);
		}

		public TRtContentAlignmentEditor([In] IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount)
		{
		}

		/// <summary>
		/// Offers the alignment enum as a drop-down list, with multi-select and revert, using the
		/// base enum editor's default drawing.
		/// </summary>
		public override TPropertyAttributes GetAttributes()
		{
			TPropertyAttributes Result = TPropertyAttributes.paValueList | TPropertyAttributes.paMultiSelect | TPropertyAttributes.paRevertable;
			return Result;
		}
	}
}
