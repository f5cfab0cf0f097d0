/*
 * Implements a chart marker: a horizontal line across its parent, with an optional caption, that
 * the user drags up and down. SetHotDelta lays out the control in local coordinates. It computes
 * the line and caption rectangles, the control's size and left edge, and FHotDelta.Y, the offset
 * of the line's centre row from the control's top. UpdatePosition turns the Y value into a pixel
 * row through the Y axis and moves the control so the line sits on it. PaintGr draws from the
 * rectangles, DoMouseMove shifts the hot point while dragging, and CMHitTest limits mouse hits to
 * the line and caption. The Y axis reference and Y are saved and loaded after the base data in
 * binary, XML and INI forms.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using RtAxis;
using RtGraph2D;
using RtRichLabel;
using RtStyles;

namespace RtMarkers
{
	[TUnitName("RtMarkers")]
	public class TRtHorizontalMarker : TRtMovable
	{
		/// <summary>
		/// Class descriptor: its constructor records the marker's type handle and the base
		/// descriptor as parent, CreateInstance builds a marker for the given owner, and the static
		/// field holds one shared descriptor.
		/// </summary>
		public class __n1447b72154c917df02650c6e : TRtMovable.__nc6d85df873da4765be8bdb34
		{
			public static new __n1447b72154c917df02650c6e __nb235c1e93c71e7796b98d39c = new __n1447b72154c917df02650c6e();

			public __n1447b72154c917df02650c6e()
			{
				FInstanceTypeHandle = typeof(TRtHorizontalMarker).TypeHandle;
				FClassParent = TRtMovable.__nc6d85df873da4765be8bdb34.__nb235c1e93c71e7796b98d39c;
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TRtHorizontalMarker(AOwner);
			}
		}

		/// <summary>
		/// Gives the shared descriptor through Instance; it is the same object as the static field
		/// above.
		/// </summary>
		public class HorizontalMarkerFactory : __n1447b72154c917df02650c6e
		{
			public static __n1447b72154c917df02650c6e Instance = __nb235c1e93c71e7796b98d39c;
		}

		/// <summary>
		/// Both rectangles are in the control's own coordinates, written by SetHotDelta and read by
		/// PaintGr and CMHitTest, so they are only current after SetHotDelta has run.
		/// </summary>
		internal TRect FLineRect;
		internal TRect FCaptionRect;

		/// <summary>
		/// This and the following properties re-declare base members with Browsable(true); each
		/// getter and setter passes straight through to the base member.
		/// </summary>
		[Browsable(true)]
		public new TRtSimpleLineSettings Line
		{
			get
			{
				var result = base.Line;
				return result;
			}
			set
			{
				base.Line = value;
			}
		}

		[Browsable(true)]
		public new TRtAxis YAxis
		{
			get
			{
				var result = base.YAxis;
				return result;
			}
			set
			{
				base.YAxis = value;
			}
		}

		[Browsable(true)]
		public new double Y
		{
			get
			{
				var result = base.Y;
				return result;
			}
			set
			{
				base.Y = value;
			}
		}

		/// <summary>
		/// The TRtRichCaption attribute sits on the property, on the getter's return value and on
		/// the setter's parameter.
		/// </summary>
		[TRtRichCaption]
		[Browsable(true)]
		public new string Caption
		{
			[return: TRtRichCaption]
			get
			{
				var result = base.Caption;
				return result;
			}
			[param: TRtRichCaption]
			set
			{
				base.Caption = value;
			}
		}

		[Browsable(true)]
		public new bool CaptionVisible
		{
			get
			{
				var result = base.CaptionVisible;
				return result;
			}
			set
			{
				base.CaptionVisible = value;
			}
		}

		[Browsable(true)]
		public new bool CaptionVertical
		{
			get
			{
				var result = base.CaptionVertical;
				return result;
			}
			set
			{
				base.CaptionVertical = value;
			}
		}

		[Browsable(true)]
		public new int CaptionDeltaX
		{
			get
			{
				var result = base.CaptionDeltaX;
				return result;
			}
			set
			{
				base.CaptionDeltaX = value;
			}
		}

		[Browsable(true)]
		public new int CaptionDeltaY
		{
			get
			{
				var result = base.CaptionDeltaY;
				return result;
			}
			set
			{
				base.CaptionDeltaY = value;
			}
		}

		[Browsable(true)]
		public new TRtContentAlignment CaptionPosition
		{
			get
			{
				var result = base.CaptionPosition;
				return result;
			}
			set
			{
				base.CaptionPosition = value;
			}
		}

		/// <summary>
		/// Only vertical mouse movement counts, measured from FDragStart. The hot point is clamped
		/// to the rows 0 to Parent.Height-1: with a parent 200 high, a hot point at 190 moved down
		/// 20 gives 210 and is clamped to 199.
		/// </summary>
		internal override void DoMouseMove(TShiftState Shift, int X, int Y)
		{
			if (FDragging)
			{
				var DeltaY = Y - FDragStart.Y;
				{
					ref var withRef = ref FHotPoint;
					withRef.Y += DeltaY;
				}

				if (FHotPoint.Y < 0)
				{
					FHotPoint.Y = 0;
				}
				else
				{
					if (FHotPoint.Y > Parent.Height - 1)
					{
						FHotPoint.Y = Parent.Height - 1;
					}
				}

				// The new pixel row is turned back into a value either by snapping to a series or
				// through SetRealPoint.
				if (FSnapToSeries)
				{
					SearchSeriesSnap();
				}
				else
				{
					SetRealPoint();
				}

				// Setting the top to hot point minus FHotDelta.Y keeps the line's centre under the
				// cursor; left, width and height stay as they are.
				SetBounds(Left, FHotPoint.Y - FHotDelta.Y, Width, Height);
				this.UpdateBkOnMove();
				if (mMarkerMoving is not null)
				{
					mMarkerMoving(this);
				}
			}
		}

		/// <summary>
		/// Result 1 claims the point for this control. With a visible, non-empty caption, only
		/// points inside the caption or line rectangle return 1, so the rest of the control's area
		/// returns 0. Without a caption the whole control answers.
		/// </summary>
		[MessageMethod(45066)]
		public virtual void CMHitTest(ref TWMPosition Message)
		{
			if (FCaptionVisible && !string.IsNullOrEmpty(Caption))
			{
				if (RtMath.Units.RtMath.PointInRect(Message.Pos, FCaptionRect))
				{
					Message.Result = 1;
				}
				else
				{
					if (RtMath.Units.RtMath.PointInRect(Message.Pos, FLineRect))
					{
						Message.Result = 1;
					}
					else
					{
						Message.Result = 0;
					}
				}
			}
			else
			{
				Message.Result = 1;
			}
		}

		/// <summary>
		/// A north-south sizing cursor suits a marker that moves only vertically; the caption
		/// defaults to the top right.
		/// </summary>
		public TRtHorizontalMarker(Component AOwner)
			: base(AOwner)
		{
			Cursor = TCursor.crSizeNS;
			FCaptionPosition = TRtContentAlignment.TopRight;
		}

		/// <summary>
		/// The line is drawn when clipping is off, there is no Y axis, or Y lies within the axis
		/// Start..Stop range. The caption is tested separately further down and ignores
		/// FClipToData.
		/// </summary>
		public override void PaintGr(System.Drawing.Graphics Gr)
		{
			if (!FClipToData || FYAxis is null || Y >= YAxis.Start && Y <= YAxis.Stop)
			{
				GetClipRect();
				var APen = Line.GetPen(FClipRect, 0.0f);
				// A gap is left in the line where the caption overlaps the line horizontally and
				// spans its centre row FHotDelta.Y, with tolerance from the line width. For width
				// 4, caption rows 0..14 and centre 12: 14+2-1.5=14.5 > 12 and 0-2+3=1 < 12, so two
				// segments are drawn.
				if (FCaptionVisible && !string.IsNullOrEmpty(Caption) && FCaptionRect.Right > FLineRect.Left && FCaptionRect.Left < FLineRect.Right && FCaptionRect.Bottom + Line.Width / 2.0 - 1.5 > FHotDelta.Y && FCaptionRect.Top - Line.Width / 2.0 + 3 < FHotDelta.Y)
				{
					if (FLineRect.Left < FCaptionRect.Left)
					{
						Gr.DrawLine(APen, FLineRect.Left, FHotDelta.Y, FCaptionRect.Left, FHotDelta.Y);
					}

					if (FCaptionRect.Right < FLineRect.Right)
					{
						Gr.DrawLine(APen, FCaptionRect.Right, FHotDelta.Y, FLineRect.Right, FHotDelta.Y);
					}
				}
				else
				{
					Gr.DrawLine(APen, FLineRect.Left, FHotDelta.Y, FLineRect.Right, FHotDelta.Y);
				}

				// The pen from GetPen is freed after each paint.
				TObjectHelper.Free(APen);
			}

			if (FCaptionVisible && !string.IsNullOrEmpty(Caption))
			{
				if (FYAxis is null || Y >= YAxis.Start && Y <= YAxis.Stop)
				{
					FCaptionRec.PaintGr(Gr);
				}
			}
		}

		/// <summary>
		/// SetHotDelta runs first so the offsets match the current caption and line settings.
		/// Without an axis the control keeps its top, and the hot point follows from it.
		/// </summary>
		public override void UpdatePosition()
		{
			this.SetHotDelta();
			if (FYAxis is not null)
			{
				FHotPoint.Y = (int)Math.Round(FYAxis.NumberToWorld(FY));
			}
			else
			{
				FHotPoint.Y = FTop + FHotDelta.Y;
			}

			// FSetting is raised only for the duration of this SetBounds call.
			FSetting = true;
			SetBounds(FLeft, FHotPoint.Y - FHotDelta.Y, FWidth, FHeight);
			FSetting = false;
		}

		/// <summary>
		/// Lays out the whole control. NWidth ends up as the control's height (FHeight) and AWidth
		/// as its width (FWidth). ALeft is the left edge, shifted left when a caption must stick
		/// out past the line's start.
		/// </summary>
		public override void SetHotDelta()
		{
			int LWidth;
			int NWidth;
			int ALeft;
			int AWidth;
			int NTop;
			int rtmp;
			NTop = Top;
			// Line thickness is rounded with a minimum of 5, so the control is at least 5 pixels
			// tall: a width of 1.5 rounds to 2 and becomes 5.
			LWidth = (int)Math.Round(FLineSettings.Width);
			if (LWidth < 5)
			{
				LWidth = 5;
			}

			NWidth = LWidth;
			// Horizontal span: the graph's drawing area when clipping to data on a TRtGraph2D,
			// otherwise the whole parent from 0, or 300 pixels with no parent.
			if (FClipToData && Parent is not null && Parent is TRtGraph2D)
			{
				ALeft = (int)Math.Round(((TRtGraph2D)Parent).FDrawingArea.X);
				AWidth = (int)Math.Round(((TRtGraph2D)Parent).FDrawingArea.Width);
			}
			else
			{
				ALeft = 0;
				if (Parent is not null)
				{
					AWidth = Parent.Width;
				}
				else
				{
					AWidth = 300;
				}
			}

			FLineRect.Left = 0;
			FLineRect.Right = AWidth;
			if (FCaptionVisible && !string.IsNullOrEmpty(Caption))
			{
				// For a vertical caption the rectangle uses the caption's Width as its vertical
				// size and its Height as its horizontal size.
				if (FCaptionVertical)
				{
					if (FCaptionRec.Width > NWidth)
					{
						NWidth = (int)Math.Round(FCaptionRec.Width);
					}

					switch (CaptionPosition)
					{
						case TRtContentAlignment.TopLeft:
						case TRtContentAlignment.TopCenter:
						case TRtContentAlignment.TopRight:
							FCaptionRec.Align = TRtContentAlignment.TopLeft;
							// Top positions: with FCaptionDeltaY 3 and LWidth 5, rtmp is
							// Round(5.5)=6. With a caption Width of 40, NWidth becomes 46 and the
							// line occupies rows 41..46 under the caption's rows 0..40.
							rtmp = (int)Math.Round(FCaptionDeltaY + LWidth / 2.0);
							FCaptionRec.Y = FCaptionRec.Width;
							if (rtmp > 0)
							{
								NWidth += rtmp;
								FLineRect.Top = NWidth - LWidth;
							}
							else
							{
								FLineRect.Top = (int)Math.Round(FCaptionRec.Width + FCaptionDeltaY - LWidth / 2.0);
							}

							FCaptionRect.Top = (int)Math.Round(FCaptionRec.Y - FCaptionRec.Width);
							break;
						case TRtContentAlignment.MiddleLeft:
						case TRtContentAlignment.MiddleCenter:
						case TRtContentAlignment.MiddleRight:
							FCaptionRec.Align = TRtContentAlignment.TopCenter;
							rtmp = (int)Math.Round(System.Math.Abs(FCaptionDeltaY) + LWidth / 2.0);
							// The control only grows when the offset line reaches past half of the
							// current height. The sign of FCaptionDeltaY decides whether the
							// caption or the line starts at row 0.
							if (2 * rtmp > NWidth)
							{
								NWidth = (int)Math.Round((NWidth + LWidth) / 2.0 + System.Math.Abs(FCaptionDeltaY));
								if (FCaptionDeltaY >= 0)
								{
									FCaptionRec.Y = (float)(FCaptionRec.Width / 2.0);
									FCaptionRect.Top = 0;
									FLineRect.Top = (int)Math.Round(FCaptionRec.Width / 2.0 + FCaptionDeltaY);
								}
								else
								{
									FCaptionRec.Y = (float)(LWidth / 2.0 - FCaptionDeltaY);
									FCaptionRect.Top = (int)Math.Round(FCaptionRec.Y - FCaptionRec.Width / 2.0);
									FLineRect.Top = 0;
								}
							}
							else
							{
								FCaptionRec.Y = (float)(FCaptionRec.Width / 2.0);
								FCaptionRect.Top = 0;
								FLineRect.Top = (int)Math.Round(FCaptionRec.Width / 2.0 + FCaptionDeltaY);
							}

							break;
						case TRtContentAlignment.BottomLeft:
						case TRtContentAlignment.BottomCenter:
						case TRtContentAlignment.BottomRight:
							FCaptionRec.Align = TRtContentAlignment.TopRight;
							rtmp = (int)Math.Round(FCaptionDeltaY + LWidth / 2.0);
							// A positive offset pushes the caption below the line and grows the
							// control. Otherwise the caption stays at row 0 and the line moves
							// down by -FCaptionDeltaY.
							if (rtmp > 0)
							{
								NWidth += rtmp;
								FCaptionRec.Y = (float)(FCaptionDeltaY + LWidth / 2.0);
								FCaptionRect.Top = rtmp;
								FLineRect.Top = 0;
							}
							else
							{
								FCaptionRec.Y = 0;
								FCaptionRect.Top = 0;
								FLineRect.Top = LWidth / 2 - FCaptionDeltaY;
							}

							break;
					}

					FCaptionRect.Bottom = (int)Math.Round(FCaptionRect.Top + FCaptionRec.Width);
					FLineRect.Bottom = FLineRect.Top + LWidth;
					// Horizontal placement. A positive left offset widens the control to the left:
					// with ALeft 50, AWidth 400 and FCaptionDeltaX 20, the left edge is 30, the
					// width 420 and the line runs 20..420, so it stays in the same place on
					// screen.
					switch (CaptionPosition)
					{
						case TRtContentAlignment.TopLeft:
						case TRtContentAlignment.BottomLeft:
							if (FCaptionDeltaX > 0)
							{
								AWidth += FCaptionDeltaX;
								ALeft = ALeft - FCaptionDeltaX;
								FLineRect.Left = FCaptionDeltaX;
								FLineRect.Right = AWidth;
								FCaptionRec.X = 0;
								FCaptionRect.Left = 0;
							}
							else
							{
								FCaptionRec.X = -FCaptionDeltaX;
								FCaptionRect.Left = -FCaptionDeltaX;
							}

							break;
						case TRtContentAlignment.TopCenter:
						case TRtContentAlignment.MiddleCenter:
						case TRtContentAlignment.BottomCenter:
							FCaptionRec.X = (float)(AWidth / 2.0 - FCaptionRec.Height / 2.0);
							FCaptionRect.Left = (int)Math.Round(FCaptionRec.X);
							break;
						case TRtContentAlignment.TopRight:
						case TRtContentAlignment.BottomRight:
							// The caption's right edge sits FCaptionDeltaX past the line's end;
							// the control widens only when that offset is positive.
							FCaptionRec.X = AWidth - FCaptionRec.Height + FCaptionDeltaX;
							FCaptionRect.Left = (int)Math.Round(FCaptionRec.X);
							if (FCaptionDeltaX > 0)
							{
								AWidth += FCaptionDeltaX;
							}

							break;
						case TRtContentAlignment.MiddleLeft:
							// MiddleLeft puts the whole caption thickness before the line, so rtmp
							// includes the caption's Height as well as the offset.
							rtmp = (int)Math.Round(FCaptionRec.Height + FCaptionDeltaX);
							if (rtmp > 0)
							{
								AWidth += rtmp;
								ALeft = ALeft - rtmp;
								FLineRect.Left = rtmp;
								FLineRect.Right = AWidth;
								FCaptionRec.X = 0;
								FCaptionRect.Left = 0;
							}
							else
							{
								FCaptionRec.X = -FCaptionDeltaX - FCaptionRec.Height;
								FCaptionRect.Left = (int)Math.Round(FCaptionRec.X);
							}

							break;
						case TRtContentAlignment.MiddleRight:
							FCaptionRec.X = AWidth + FCaptionDeltaX;
							FCaptionRect.Left = (int)Math.Round(FCaptionRec.X);
							if (FCaptionRec.Height + FCaptionDeltaX > 0)
							{
								AWidth = (int)Math.Round(FCaptionRec.Height + AWidth + FCaptionDeltaX);
							}

							break;
					}

					FCaptionRect.Right = (int)Math.Round(FCaptionRect.Left + FCaptionRec.Height);
				}
				else
				{
					// For a horizontal caption, Height is its vertical size and Width its
					// horizontal size.
					if (FCaptionRec.Height > NWidth)
					{
						NWidth = (int)Math.Round(FCaptionRec.Height);
					}

					// Align chooses which edge of the caption FCaptionRec.X anchors: left for
					// TopLeft, centre for TopCenter, right for TopRight. That is why the
					// rectangle's left edge is X, X-Width/2 or X-Width.
					switch (CaptionPosition)
					{
						case TRtContentAlignment.TopLeft:
						case TRtContentAlignment.BottomLeft:
							FCaptionRec.Align = TRtContentAlignment.TopLeft;
							if (FCaptionDeltaX > 0)
							{
								AWidth += FCaptionDeltaX;
								ALeft = ALeft - FCaptionDeltaX;
								FLineRect.Left = FCaptionDeltaX;
								FLineRect.Right = AWidth;
								FCaptionRec.X = 0;
								FCaptionRect.Left = 0;
							}
							else
							{
								FCaptionRec.X = -FCaptionDeltaX;
								FCaptionRect.Left = -FCaptionDeltaX;
							}

							break;
						case TRtContentAlignment.TopCenter:
						case TRtContentAlignment.MiddleCenter:
						case TRtContentAlignment.BottomCenter:
							FCaptionRec.Align = TRtContentAlignment.TopCenter;
							FCaptionRec.X = (float)(AWidth / 2.0 + FCaptionDeltaX);
							FCaptionRect.Left = (int)Math.Round(FCaptionRec.X - FCaptionRec.Width / 2.0);
							break;
						case TRtContentAlignment.TopRight:
						case TRtContentAlignment.BottomRight:
							FCaptionRec.Align = TRtContentAlignment.TopRight;
							FCaptionRec.X = AWidth + FCaptionDeltaX;
							FCaptionRect.Left = (int)Math.Round(FCaptionRec.X - FCaptionRec.Width);
							if (FCaptionDeltaX > 0)
							{
								AWidth += FCaptionDeltaX;
							}

							break;
						case TRtContentAlignment.MiddleLeft:
							FCaptionRec.Align = TRtContentAlignment.TopRight;
							// With a caption Width of 60 and FCaptionDeltaX -10, rtmp is 50. The
							// control grows 50 to the left, the line starts at 50 and the
							// caption's right edge is at 60.
							rtmp = (int)Math.Round(FCaptionRec.Width + FCaptionDeltaX);
							if (rtmp > 0)
							{
								AWidth += rtmp;
								ALeft = ALeft - rtmp;
								FLineRect.Left = rtmp;
								FLineRect.Right = AWidth;
								FCaptionRec.X = FCaptionRec.Width;
								FCaptionRect.Left = 0;
							}
							else
							{
								FCaptionRec.X = -FCaptionDeltaX;
								FCaptionRect.Left = (int)Math.Round(-FCaptionRec.Width - FCaptionDeltaX);
							}

							break;
						case TRtContentAlignment.MiddleRight:
							FCaptionRec.Align = TRtContentAlignment.TopLeft;
							rtmp = (int)Math.Round(FCaptionRec.Width + FCaptionDeltaX);
							FCaptionRec.X = AWidth + FCaptionDeltaX;
							FCaptionRect.Left = AWidth + FCaptionDeltaX;
							if (rtmp > 0)
							{
								AWidth += rtmp;
							}

							break;
					}

					FCaptionRect.Right = (int)Math.Round(FCaptionRect.Left + FCaptionRec.Width);
					// Vertical placement. For Top positions with a caption Height of 16, offset 0
					// and LWidth 5, the line top is Round(13.5)-1=13.
					switch (CaptionPosition)
					{
						case TRtContentAlignment.TopLeft:
						case TRtContentAlignment.TopCenter:
						case TRtContentAlignment.TopRight:
							if (FCaptionDeltaY > 0)
							{
								NWidth += FCaptionDeltaY;
							}

							FCaptionRec.Y = 0;
							FLineRect.Top = (int)Math.Round(FCaptionRec.Height + FCaptionDeltaY - LWidth / 2.0) - 1;
							break;
						case TRtContentAlignment.MiddleLeft:
						case TRtContentAlignment.MiddleCenter:
						case TRtContentAlignment.MiddleRight:
							rtmp = (int)Math.Round(System.Math.Abs(FCaptionDeltaY) + LWidth / 2.0);
							if (2 * rtmp > NWidth)
							{
								NWidth = NWidth / 2 + rtmp;
								if (FCaptionDeltaY > 0)
								{
									FCaptionRec.Y = 0;
									FLineRect.Top = NWidth - LWidth;
								}
								else
								{
									FCaptionRec.Y = (float)(FCaptionDeltaY + FCaptionRec.Height - LWidth / 2.0);
									FLineRect.Top = 0;
								}
							}
							else
							{
								FCaptionRec.Y = 0;
								FLineRect.Top = (int)Math.Round((NWidth - LWidth) / 2.0 + FCaptionDeltaY);
							}

							break;
						case TRtContentAlignment.BottomLeft:
						case TRtContentAlignment.BottomCenter:
						case TRtContentAlignment.BottomRight:
							// When the offset lifts the caption above the line's half width, the
							// caption stays at row 0 and the line drops. Otherwise the caption
							// sits FCaptionDeltaY below the line's centre and the control grows by
							// that amount.
							if (FCaptionDeltaY < -LWidth / 2.0)
							{
								if (System.Math.Abs(FCaptionDeltaY) > LWidth / 2.0)
								{
									FCaptionRec.Y = 0;
									FLineRect.Top = -FCaptionDeltaY - LWidth / 2;
								}
								else
								{
									FCaptionRec.Y = FCaptionDeltaY;
									FLineRect.Top = 0;
								}
							}
							else
							{
								NWidth += FCaptionDeltaY;
								FCaptionRec.Y = FCaptionDeltaY + LWidth / 2;
								FLineRect.Top = 0;
							}

							break;
					}

					FLineRect.Bottom = FLineRect.Top + LWidth;
					FCaptionRect.Top = (int)Math.Round(FCaptionRec.Y);
					FCaptionRect.Bottom = (int)Math.Round(FCaptionRec.Y + FCaptionRec.Height);
				}
			}
			else
			{
				// With no caption the line fills the full minimum height.
				FLineRect.Top = 0;
				FLineRect.Bottom = NWidth;
			}

			// The layout is committed straight to the fields without calling SetBounds;
			// UpdatePosition calls SetBounds afterwards. FHotDelta.Y is the line's centre row, and
			// the hot point is that row in parent coordinates.
			FTop = NTop;
			FLeft = ALeft;
			FWidth = AWidth;
			FHeight = NWidth;
			FHotDelta.Y = FLineRect.Top + LWidth / 2;
			FHotDelta.X = 0;
			FHotPoint.Y = FTop + FHotDelta.Y;
			FHotPoint.X = FLeft;
		}

		/// <summary>
		/// Adds a Location child holding the Y axis reference and Y as text, next to the base data.
		/// </summary>
		protected internal override void WriteToInner(IXMLNode Node)
		{
			base.WriteToInner(Node);
			var ANode = Node.AddChild("Location", -1);
			ANode.SetAttribute("YAxis", RtIO.Units.RtIO.GetComponentRef(YAxis));
			ANode.SetAttribute("Y", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Y));
		}

		/// <summary>
		/// Binary layout after the base data: axis reference string, 8-byte Y, then one byte
		/// written as false. ReadFrom below reads the same fields in the same order and discards
		/// that byte.
		/// </summary>
		public override void WriteTo(TStream Stream)
		{
			base.WriteTo(Stream);
			RtIO.Units.RtIO.StringToStream(Stream, RtIO.Units.RtIO.GetComponentRef(YAxis));
			Stream.Write(Y, 8);
			var Dummy = false;
			Stream.Write(Dummy, 1);
		}

		public override void ReadFrom(TStream Stream)
		{
			base.ReadFrom(Stream);
			double Dummy = default;
			YAxis = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as RtAxis.TRtAxis;
			Stream.Read(ref Dummy, 8);
			Y = Dummy;
			bool bDummy = default;
			Stream.Read(ref bDummy, 1);
		}

		/// <summary>
		/// Expects the Location child written by WriteToInner.
		/// </summary>
		public override void ReadFrom(IXMLNode Node)
		{
			base.ReadFrom(Node);
			var ANode = Node.GetChildNodes().GetNode("Location");
			YAxis = RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(ANode.GetAttribute("YAxis"))) as RtAxis.TRtAxis;
			Y = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Convert.ToString(ANode.GetAttribute("Y")));
		}

		public override void WriteTo(TCustomIniFile Ini, string Section)
		{
			base.WriteTo(Ini, Section);
			Ini.WriteString(Section, "YAxis", RtIO.Units.RtIO.GetComponentRef(FYAxis));
			Ini.WriteString(Section, "Y", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Y));
		}

		/// <summary>
		/// A missing Y key falls back to the marker's current Y, and a missing YAxis key looks up
		/// an empty reference.
		/// </summary>
		public override void ReadFrom(TCustomIniFile Ini, string Section)
		{
			base.ReadFrom(Ini, Section);
			YAxis = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "YAxis", "")) as RtAxis.TRtAxis;
			Y = RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString(Section, "Y", RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Y)));
		}
	}
}
