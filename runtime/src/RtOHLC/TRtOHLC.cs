/*
 * Draws an open-high-low-close series with one bar per point, spanning the computed high and low
 * pixel rows, plus two horizontal ticks of IndicatorLength: one going left at the open row and one
 * going right at the point's own Y. PaintGr relies on CalculatePoints filling the parallel arrays
 * FPoints, FHighPoint, FLowPoint, FOpenPoint and FPointIndex, and it calls it again when
 * FRecalculatePoints is set. Every change to IndicatorLength goes through SetIndicatorLength,
 * which records undo, invalidates and refreshes legends. The binary, XML and INI readers assign
 * through the property, so they take the same path. A nested factory builds instances for the base
 * class-factory chain.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using RtAxis;
using RtLegend;
using RtLocalize;
using RtSeries;
using RtStyles;
using RtStringFunctions;
using RtGDI;
using System.Drawing;

namespace RtOHLC
{
	[TUnitName("RtOHLC")]
	public class TRtOHLC : TRtCustomOHLC
	{
		/// <summary>
		/// Tick length in pixels; the constructor sets 5, and the setter turns negative values into
		/// 1.
		/// </summary>
		protected internal float FIndicatorLength;

		internal void SetIndicatorLength(float Value)
		{
			// An equal value returns early, so it adds no undo entry and causes no redraw.
			if (FIndicatorLength != Value)
				{
					// The undo entry is pushed before the assignment so it can capture the old
					// value.
					if (FUndoStack != null)
						{
							FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sOHLCIndicatorLength"), "IndicatorLength");
						}
					FIndicatorLength = Value;
					// A negative value becomes 1, not 0: -3 is stored as 1, while 0 is kept as
					// given.
					if (FIndicatorLength < 0)
						{
							FIndicatorLength = 1F;
						}
					Invalidate();
					// Legend item height depends on IndicatorLength through GetItemHeight, so
					// legends must be laid out again.
					if (FGraph != null)
						{
							FGraph.LegendsModified();
						}
				}
		}


		/// <summary>
		/// Adds an "OHLC" child after the base content; ReadFrom(IXMLNode) looks the child up by
		/// that name.
		/// </summary>
		protected internal override void WriteToInner(IXMLNode Node)
		{
			base.WriteToInner(Node);
			var T = Node.AddChild("OHLC", -1);
			T.SetAttribute("IndicatorLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FIndicatorLength));
		}

		public TRtOHLC(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FIndicatorLength = 5F;
			Line.Color = RtGDI.Units.RtGDI.ColorToARGB("DarkBlue");
			Area.ForeColor = Line.Color;
			Area.Visible = true;
		}

		public override int GetItemHeight()
		{
			int result = 0;
			// BarWidth 6 and IndicatorLength 5 give 6 + 10 + 2 = 18.
			result = (int)Math.Round(Convert.ToDouble(BarWidth + 2 * IndicatorLength + 2));
			return result;
		}

		public override float ExtraSpaceAt(TRtAxisPosition Border)
		{
			float result = 0;
			// Ticks extend only sideways, so only the left and right borders get margin: BarWidth
			// 6 and length 5 give 3 + 5 = 8.
			if (Border == RtAxis.TRtAxisPosition.Left || Border == RtAxis.TRtAxisPosition.Right)
				result = Convert.ToSingle(BarWidth / 2D + IndicatorLength);
			else
				result = 0;
			return result;
		}

		public override void PaintGr(System.Drawing.Graphics Gr)
		{
			int I = 0;
			TRtPenEventArgs Pi = default;
			TRtBrushEventArgs B = default;
			if (XAxis != null && YAxis != null && FGraph != null && Visible)
				{
					if (FRecalculatePoints)
						{
							CalculatePoints();
						}
					if (FCount > 0)
						{
							B.Brush = AreaBrush;
							B.Visible = Area.Visible;
							Pi.Pen = LinePen;
							Pi.Visible = Line.Visible;
							// Loops over drawn points; FPointIndex maps each one to its data
							// index, which the event arguments use.
							int __5 = FPoints.Count - 1;
							for (int __6 = 0; __6 <= __5; ++__6)
								{
									I = __6;
									// B is not reset between points, so a brush or visibility set
									// by the handler stays for later points unless the handler
									// sets it again.
									if (mGetBrush != null)
										{
											int TempInt;
											TempInt = FPointIndex[I];
											B.Index = TempInt;
											B.X = TransformX(XData[TempInt], TempInt);
											B.Y = TransformY(YData[TempInt], TempInt);
											mGetBrush(this, ref B);
										}
									if (B.Visible)
										{
											var with_14 = Gr;
											var with_15 = B.Brush;
											var with_16 = FPoints[I];
											// The bar runs from the high row down to the low row:
											// a high of 40 and a low of 100 give a height of 60.
											with_14.FillRectangle(with_15, (float)(with_16.X - FBarWidth / 2D), FHighPoint[I], FBarWidth, (float)(FLowPoint[I] - FHighPoint[I]));
										}
									if (mGetPen != null)
										{
											int TempInt;
											TempInt = FPointIndex[I];
											Pi.Index = TempInt;
											Pi.X = TransformX(XData[TempInt], TempInt);
											Pi.Y = TransformY(YData[TempInt], TempInt);
											mGetPen(this, ref Pi);
										}
									if (Pi.Visible)
										{
											{
												var with_18 = Gr;
												var with_19 = Pi.Pen;
												var with_20 = FPoints[I];
												with_18.DrawRectangle(with_19, (float)(with_20.X - FBarWidth / 2D), FHighPoint[I], FBarWidth, (float)(FLowPoint[I] - FHighPoint[I]));
											}
											{
												var with_21 = Gr;
												var with_22 = Pi.Pen;
												var with_23 = FPoints[I];
												// The open tick starts at the bar's left edge and
												// extends FIndicatorLength further left at the open
												// row.
												with_21.DrawLine(with_22, (float)(with_23.X - FBarWidth / 2D), FOpenPoint[I], (float)(with_23.X - FIndicatorLength - FBarWidth / 2D), FOpenPoint[I]);
											}
											{
												var with_24 = Gr;
												var with_25 = Pi.Pen;
												var with_26 = FPoints[I];
												// The right tick starts at the bar's right edge at
												// the point's transformed Y.
												with_24.DrawLine(with_25, (float)(with_26.X + FBarWidth / 2D), with_26.Y, (float)(with_26.X + FIndicatorLength + FBarWidth / 2D), with_26.Y);
											}
										}
								}
						}
				}
		}

		public override void DrawListItem(TRtLegendItemDrawArgs e)
		{
			// The one-argument overload always uses the Filled style.
			DrawListItem(e, RtSeries.LegendItemStyle.Filled);
		}

		public override void DrawListItem(TRtLegendItemDrawArgs e, LegendItemStyle Style)
		{
			float MidY = default, X1 = default, X2 = default, YBarWidth = default;
			Pen P = default;
			// X1 and X2 are offsets of a quarter and three quarters of the width: a width of 40
			// gives 10 and 30.
			MidY = (float)(e.Rect.Y + e.Rect.Height / 2D - 1);
			X1 = (float)(e.Rect.Width / 4D);
			X2 = (float)(e.Rect.Width * 3 / 4D);
			YBarWidth = (float)(FBarWidth / 2D);
			{
				var with_34 = e;
				if (Area.Visible)
					{
						with_34.Graphics.FillRectangle(AreaBrush, with_34.Rect.X, (float)(MidY - FBarWidth / 2D), with_34.Rect.Width, FBarWidth);
					}
				if (Line.Visible)
					{
						P = Line.GetPen(with_34.Rect, 0F);
						{
							var with_36 = with_34.Graphics;
							var with_37 = P;
							// The outline is inset by half the pen width so the stroke stays
							// inside the legend rectangle.
							with_36.DrawRectangle(with_37, (float)(with_34.Rect.X + LinePen.Width / 2D), (float)(MidY - YBarWidth), e.Rect.Width - (float)(LinePen.Width), FBarWidth);
							// In the legend, ticks are vertical: one goes up from the bar top at
							// X1 and one goes down from the bar bottom at X2.
							with_36.DrawLine(with_37, (float)(with_34.Rect.X + X1), (float)(MidY - YBarWidth), (float)(with_34.Rect.X + X1), (float)(MidY - YBarWidth - FIndicatorLength));
							with_36.DrawLine(with_37, (float)(with_34.Rect.X + X2), (float)(MidY + YBarWidth), (float)(with_34.Rect.X + X2), (float)(MidY + YBarWidth + FIndicatorLength));
						}
						// The pen comes from GetPen for this call only, so it is freed here.
						TObjectHelper.Free(P);
					}
			}
		}

		public override void WriteTo(TStream Stream)
		{
			base.WriteTo(Stream);
			// Layout after the base data: a 4-byte float, then a 1-byte flag that is always
			// written false; ReadFrom must read the same sizes in the same order.
			Stream.Write(FIndicatorLength, 4);
			var B = false;
			Stream.Write(B, 1);
		}

		public override void ReadFrom(TStream Stream)
		{
			base.ReadFrom(Stream);
			float V = default;
			Stream.Read(ref V, 4);
			IndicatorLength = V;
			bool B = default;
			// The flag byte is read only to keep the stream position aligned; its value is not
			// used.
			Stream.Read(ref B, 1);
		}

		public override void ReadFrom(IXMLNode Node)
		{
			base.ReadFrom(Node);
			{
				var with_56 = Node.GetChildNodes().GetNode("OHLC");
				IndicatorLength = Convert.ToSingle(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(with_56.GetAttribute("IndicatorLength"))));
			}
		}

		public override void WriteTo(TCustomIniFile Ini, string Section)
		{
			base.WriteTo(Ini, Section);
			Ini.WriteString(Section, "IndicatorLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FIndicatorLength));
		}

		public override void ReadFrom(TCustomIniFile Ini, string Section)
		{
			base.ReadFrom(Ini, Section);
			// The current value is the default, so a missing key leaves IndicatorLength unchanged.
			IndicatorLength = Convert.ToSingle(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "IndicatorLength", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(FIndicatorLength))));
		}

		[System.ComponentModel.Browsable(true)]
		public float IndicatorLength
		{
			get
			{
				float result = 0;
				result = FIndicatorLength;
				return result;
			}

			set
			{
				SetIndicatorLength(value);
			}
		}

		/// <summary>
		/// Re-declares Area only to mark it Browsable; get and set go straight to the base.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new TRtAreaSettings Area
		{
			get
			{
				return base.Area;
			}

			set
			{
				base.Area = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TRtBrushEventHandler get_OnGetBrush()
		{
			return base.get_OnGetBrush();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnGetBrush(TRtBrushEventHandler Value)
		{
			base.set_OnGetBrush(Value);
		}

		/// <summary>
		/// Adding and removing handlers forward to the base event, under the same synchronization
		/// as the accessor methods.
		/// </summary>
		public new event TRtBrushEventHandler OnGetBrush
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnGetBrush += value;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnGetBrush -= value;
			}
		}
		/// <summary>
		/// Forces the static constructor of RtOHLC.Units.RtOHLC to run before this type is used.
		/// </summary>
		static TRtOHLC() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtOHLC.Units.RtOHLC).TypeHandle);
		}
		[System.CLSCompliant(false)]
    	[System.Runtime.InteropServices.ComVisible(false)]
		public class OhlcFactory:TRtCustomOHLC.ClassFactory{
			/// <summary>
			/// The singleton is created by the static constructor; the instance constructor links
			/// FClassParent to the base factory.
			/// </summary>
			public static OhlcFactory lp;
			public static OhlcFactory Instance { get { return lp; } }
			public OhlcFactory():base()
			{
				FInstanceTypeHandle=typeof(TRtOHLC).TypeHandle;
				FClassParent=TRtCustomOHLC.ClassFactory.lo;
			}
			static OhlcFactory(){
				lp = new OhlcFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtOHLC).TypeHandle);
			}
			/// <summary>
			/// Each call builds a new TRtOHLC owned by AOwner.
			/// </summary>
			public override object CreateInstance(System.ComponentModel.Component AOwner){
				object __Result= new TRtOHLC(AOwner);
				return __Result;
			}
		}
		/// <summary>
		/// Exposes the same singleton lp under another property name.
		/// </summary>
		public class __n806eb473f2d22d6569ee316b:OhlcFactory{
			public static OhlcFactory __nb235c1e93c71e7796b98d39c { get { return lp; } }
		}
	}
}
