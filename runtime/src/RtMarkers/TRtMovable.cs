/*
 * Abstract graph marker: a control that is not opaque and whose hot point is tied to X and Y
 * values on optional axes. The hot point is a pixel offset inside the control that descendants set
 * through SetHotDelta, and the control also carries a rich caption and line settings that the
 * descendant's PaintGr draws. Values become pixels in UpdatePosition and become values again in
 * SetRealPoint or SearchSeriesSnap; the FSetting and FDragging flags keep the SetBounds override
 * from turning a placement made by this code back into values. A mouse drag moves the hot point
 * and clamps it to the parent, then snaps it to a series or clips it to the axis ranges, then
 * places the control again and raises OnMarkerMoving, with OnMarkerMoved at release. Property
 * setters push the old value to an optional undo stack before changing it, and the state is saved
 * to a binary stream, an XML node or an ini section, each reader expecting the order and keys its
 * own writer produced.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using RtAxis;
using RtGraph2D;
using RtRichLabel;
using RtSeries;
using RtStyles;

namespace RtMarkers
{
	[TUnitName("RtMarkers")]
	public abstract class TRtMovable : TGraphicControl
	{
		private const int FileModeCreate = 0xFFFF;
		private const int FileModeReadShareDenyWrite = 0x20;

		/// <summary>
		/// Class reference for TRtMovable: it records the instance type and chains to the
		/// TGraphicControl reference as its parent, and its single static instance is also exposed
		/// as MetaClass.Instance.
		/// </summary>
		public class __nc6d85df873da4765be8bdb34 : TGraphicControl.GraphicControlClassRef
		{
			public static __nc6d85df873da4765be8bdb34 __nb235c1e93c71e7796b98d39c = new __nc6d85df873da4765be8bdb34();

			public __nc6d85df873da4765be8bdb34()
			{
				FInstanceTypeHandle = typeof(TRtMovable).TypeHandle;
				FClassParent = TGraphicControl.GraphicControlClassRef.Instance;
			}
		}

		public class MetaClass : __nc6d85df873da4765be8bdb34
		{
			public static new __nc6d85df873da4765be8bdb34 Instance = __nb235c1e93c71e7796b98d39c;
		}

		internal TRtRichCaptionRec FCaptionRec;
		internal bool FCaptionVisible;
		internal bool FCaptionVertical;
		internal int FCaptionDeltaX;
		internal int FCaptionDeltaY;
		internal TRtContentAlignment FCaptionPosition;
		internal TRtSimpleLineSettings FLineSettings;
		internal TRtAxis FXAxis;
		internal TRtAxis FYAxis;
		/// <summary>
		/// Marker position in axis values; in a direction without an axis it holds the pixel
		/// coordinate of the hot point in the parent instead.
		/// </summary>
		internal double FX;
		internal double FY;
		/// <summary>
		/// FHotPoint is the marked pixel in parent coordinates and FHotDelta its offset from the
		/// control's top-left corner, so Left = FHotPoint.X - FHotDelta.X whenever the control has
		/// been placed.
		/// </summary>
		internal TPoint FHotPoint;
		internal TPoint FHotDelta;
		internal bool FClipToData;
		internal System.Drawing.RectangleF FClipRect;
		internal bool FSnapToSeries;
		internal TRtSeries FSnappedSeries;
		/// <summary>
		/// Index of the series value the marker last snapped to, -1 when none was found.
		/// </summary>
		internal int FSnappedIdx;
		internal bool FMouseDrag;
		internal TShiftState FStartMoveKeys;
		internal bool FDragging;
		internal TPoint FDragStart;
		/// <summary>
		/// FRecalculate makes the first Paint measure the caption once; FSetting is raised while
		/// UpdatePosition calls SetBounds.
		/// </summary>
		internal bool FRecalculate;
		internal bool FSetting;
		internal RtUndoStack.TRtUndoStack FUndoStack;
		internal TNotifyEvent mMarkerMoving;
		internal TNotifyEvent mMarkerMoved;

		public TRtMovable(Component AOwner)
			: base(AOwner)
		{
			RtMarkers.Units.RtMarkers.TestDemo();
			// & binds tighter than |, so csOpaque is removed and csParentBackground added, letting
			// the parent show through.
			ControlStyle = ControlStyle & ~TControlStyle.csOpaque | TControlStyle.csParentBackground;
			FCaptionRec.Caption = "";
			// The font and line settings call Modified when they change, and a font change that
			// needs a new size calls Calculate to measure the caption again.
			FCaptionRec.Font = new TRtFont(Modified);
			FCaptionRec.Font.set_OnNeedsResize(Calculate);
			FLineSettings = new TRtSimpleLineSettings(Modified);
			FClipToData = true;
			FSnappedIdx = -1;
			FMouseDrag = true;
			FStartMoveKeys = TShiftState.ssLeft;
			FRecalculate = true;
		}

		/// <summary>
		/// Runs the RtMarkers unit's class constructor before this type is used.
		/// </summary>
		static TRtMovable()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtMarkers.Units.RtMarkers).TypeHandle);
		}

		/// <summary>
		/// Descendants set FHotDelta here; UpdatePosition calls it first on every placement.
		/// </summary>
		public abstract void SetHotDelta();

		/// <summary>
		/// Descendants draw on a Graphics made from the control canvas; Paint creates it and
		/// disposes it around this call.
		/// </summary>
		public abstract void PaintGr(System.Drawing.Graphics Gr);

		/// <summary>
		/// Places the control so that its hot point lies on X and Y of the axes; without an axis the
		/// hot point keeps its pixel position in that direction.
		/// </summary>
		public virtual void UpdatePosition()
		{
			// Example: hot delta (5,3) and an X axis that maps FX to pixel 120.4 give hot point X
			// 120 and a control Left of 115.
			SetHotDelta();
			if (FXAxis != null)
				FHotPoint.X = (int)Math.Round(FXAxis.NumberToWorld(FX));
			else
				FHotPoint.X = FLeft + FHotDelta.X;
			if (FYAxis != null)
				FHotPoint.Y = (int)Math.Round(FYAxis.NumberToWorld(FY));
			else
				FHotPoint.Y = FTop + FHotDelta.Y;
			// FSetting keeps the SetBounds override from turning the rounded pixel position back
			// into X and Y, which would lose precision and could clip them.
			FSetting = true;
			SetBounds(FHotPoint.X - FHotDelta.X, FHotPoint.Y - FHotDelta.Y, FWidth, FHeight);
			FSetting = false;
		}

		/// <summary>
		/// Does nothing until the marker has a parent. The first Invalidate repaints the old area,
		/// the second the area after UpdatePosition has moved the control.
		/// </summary>
		internal virtual void Modified()
		{
			if (Parent != null)
			{
				Invalidate();
				UpdatePosition();
				Invalidate();
			}
		}

		/// <summary>
		/// Measures the caption on the parent's canvas before the layout is made again.
		/// </summary>
		public void ParseCaption()
		{
			Calculate();
		}

		internal void Calculate()
		{
			if (Parent != null)
			{
				// The caption is measured on a GDI+ Graphics over the control canvas handle.
				// Without a parent nothing is measured and Modified does nothing either; SetParent
				// measures again once a parent is set.
				System.Drawing.Graphics Gr = System.Drawing.Graphics.FromHdc((IntPtr)Canvas.Handle);
				FCaptionRec.ParseForSize(Gr, this);
				Gr.Dispose();
			}
			Modified();
		}

		/// <summary>
		/// The pixel area the marker draws in, in its own coordinates: the data area of the graph
		/// with ClipToData, otherwise the whole parent.
		/// </summary>
		internal void GetClipRect()
		{
			if (FClipToData && Parent is TRtGraph2D)
				FClipRect = ((TRtGraph2D)Parent).FDrawingArea;
			else if (Parent != null)
				FClipRect = new System.Drawing.RectangleF(0, 0, Parent.Width, Parent.Height);
			else
				FClipRect = new System.Drawing.RectangleF(Left, Top, Width, Height);
			// Moves the rect into control coordinates. Example: a data area starting at (40,10)
			// with Left 100 and Top 50 starts at (-60,-40). Without a parent the rect is the
			// control's own bounds and becomes (0,0,Width,Height).
			FClipRect.Offset(-Left, -Top);
		}

		/// <summary>
		/// Turns the hot point back into axis values; with ClipToData a value is kept within its
		/// axis range and the hot point follows it.
		/// </summary>
		internal void SetRealPoint()
		{
			if (FXAxis != null)
			{
				FX = FXAxis.WorldToNumber(FHotPoint.X);
				// Min and Max are used since Start may exceed Stop. Example: Start 10, Stop 0 and
				// FX 12 give FX 10, and the hot point moves to the pixel of 10.
				if (FClipToData && (FX < Math.Min(FXAxis.Start, FXAxis.Stop) || FX > Math.Max(FXAxis.Start, FXAxis.Stop)))
				{
					FX = Math.Min(Math.Max(FX, Math.Min(FXAxis.Start, FXAxis.Stop)), Math.Max(FXAxis.Start, FXAxis.Stop));
					FHotPoint.X = (int)Math.Round(FXAxis.NumberToWorld(FX));
				}
			}
			else
				FX = FHotPoint.X;
			if (FYAxis != null)
			{
				FY = FYAxis.WorldToNumber(FHotPoint.Y);
				if (FClipToData && (FY < Math.Min(FYAxis.Start, FYAxis.Stop) || FY > Math.Max(FYAxis.Start, FYAxis.Stop)))
				{
					FY = Math.Min(Math.Max(FY, Math.Min(FYAxis.Start, FYAxis.Stop)), Math.Max(FYAxis.Start, FYAxis.Stop));
					FHotPoint.Y = (int)Math.Round(FYAxis.NumberToWorld(FY));
				}
			}
			else
				FY = FHotPoint.Y;
		}

		/// <summary>
		/// Moves the hot point onto the value of SnappedSeries nearest to it, measured in pixels along
		/// the axes the marker has, and takes that value as X and Y.
		/// </summary>
		internal void SearchSeriesSnap()
		{
			int Idx = -1;
			double Best = double.MaxValue;
			double D, XV, YV;
			// Distances are squared pixel distances over only the axes present; with only an X
			// axis the nearest value in X wins whatever its Y.
			if (FSnappedSeries != null && FSnappedSeries.XData != null && FSnappedSeries.YData != null && (FXAxis != null || FYAxis != null))
			{
				for (int I = 0; I <= FSnappedSeries.Count - 1; I++)
				{
					if (FSnappedSeries.HasValuesAt(I))
					{
						D = 0;
						if (FXAxis != null)
							D += Math.Pow(FXAxis.NumberToWorld(FSnappedSeries.TransformX(FSnappedSeries.XData[I], I)) - FHotPoint.X, 2);
						if (FYAxis != null)
							D += Math.Pow(FYAxis.NumberToWorld(FSnappedSeries.TransformY(FSnappedSeries.YData[I], I)) - FHotPoint.Y, 2);
						// Strict < keeps the first index among equal distances. Example: hot point
						// (100,50) and a value drawn at (103,54) give D = 9 + 16 = 25.
						if (D < Best)
						{
							Best = D;
							Idx = I;
						}
					}
				}
			}
			FSnappedIdx = Idx;
			// With no series, no data, no axis or no index where HasValuesAt holds, FSnappedIdx
			// becomes -1 and the hot point is turned into values as without snapping.
			if (Idx < 0)
			{
				SetRealPoint();
				return;
			}
			XV = FSnappedSeries.TransformX(FSnappedSeries.XData[Idx], Idx);
			YV = FSnappedSeries.TransformY(FSnappedSeries.YData[Idx], Idx);
			// A direction without an axis keeps its current value and hot point coordinate.
			if (FXAxis != null)
			{
				FX = XV;
				FHotPoint.X = (int)Math.Round(FXAxis.NumberToWorld(FX));
			}
			if (FYAxis != null)
			{
				FY = YV;
				FHotPoint.Y = (int)Math.Round(FYAxis.NumberToWorld(FY));
			}
		}

		internal void UpdateBkOnMove()
		{
			if (Parent is TRtGraph2D && ((TRtGraph2D)Parent).SmoothingMode == TRtSmoothingMode.None)
				Parent.Invalidate();
		}

		public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			base.SetBounds(ALeft, ATop, AWidth, AHeight);
			// Bounds set from outside move the hot point with the control and recompute X and Y;
			// placements made by UpdatePosition (FSetting) or during a drag are left alone.
			if (!FSetting && !FDragging && Parent != null)
			{
				FHotPoint.X = Left + FHotDelta.X;
				FHotPoint.Y = Top + FHotDelta.Y;
				SetRealPoint();
			}
		}

		protected internal override void SetParent(TWinControl AParent)
		{
			// Calculate needs the parent for its canvas, so it runs only after the base has set
			// one.
			base.SetParent(AParent);
			if (AParent != null)
				Calculate();
		}

		protected internal override void Paint()
		{
			if (FRecalculate)
			{
				// Only the first paint measures; later measuring comes from setters, SetParent and
				// the font calling Calculate.
				FRecalculate = false;
				Calculate();
			}
			System.Drawing.Graphics Gr = System.Drawing.Graphics.FromHdc((IntPtr)Canvas.Handle);
			try
			{
				PaintGr(Gr);
			}
			finally
			{
				Gr.Dispose();
			}
		}

		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// Drops references to components being freed, for which the setters requested
			// FreeNotification; the undo stack goes through its setter so the line settings
			// receive null too.
			if (Operation == TOperation.opRemove)
			{
				if (AComponent == FXAxis)
					FXAxis = null;
				if (AComponent == FYAxis)
					FYAxis = null;
				if (AComponent == FSnappedSeries)
					FSnappedSeries = null;
				if (AComponent == FUndoStack)
					UndoStack = null;
			}
		}

		/// <summary>
		/// A press with exactly the start keys begins a drag; the position before it goes to the undo
		/// stack as one step.
		/// </summary>
		internal virtual void DoMouseDown(TShiftState Shift, int X, int Y)
		{
			// Shift must equal the start keys exactly: with the default ssLeft, a left press with
			// Shift or Ctrl held starts no drag.
			if (FMouseDrag && Shift == FStartMoveKeys && !FDragging)
			{
				if (FUndoStack != null)
				{
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerMoved"));
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerX"), "X");
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerY"), "Y");
					FUndoStack.StopGroup();
				}
				FDragging = true;
				// The press point in control coordinates; DoMouseMove never changes it.
				FDragStart = new TPoint(X, Y);
			}
		}

		internal new virtual void DoMouseMove(TShiftState Shift, int X, int Y)
		{
			if (FDragging)
			{
				// The mouse position is relative to the control, which moves with the hot point,
				// so X - FDragStart.X is the movement since the last event. Example: press at
				// (5,5) and move to (8,5): the hot point moves 3 right, the control follows, and
				// the mouse is again at 5 in control coordinates.
				FHotPoint.X += X - FDragStart.X;
				FHotPoint.Y += Y - FDragStart.Y;
				// Keeps the hot point within the parent's pixels, 0 to Width - 1 and 0 to Height -
				// 1.
				if (FHotPoint.X < 0)
					FHotPoint.X = 0;
				else if (FHotPoint.X > Parent.Width - 1)
					FHotPoint.X = Parent.Width - 1;
				if (FHotPoint.Y < 0)
					FHotPoint.Y = 0;
				else if (FHotPoint.Y > Parent.Height - 1)
					FHotPoint.Y = Parent.Height - 1;
				if (FSnapToSeries)
					SearchSeriesSnap();
				else
					SetRealPoint();
				// SetBounds leaves X and Y as computed because FDragging is set; UpdatePosition
				// then places the control from those values, so a snap or a clip shows at once.
				SetBounds(FHotPoint.X - FHotDelta.X, FHotPoint.Y - FHotDelta.Y, Width, Height);
				UpdatePosition();
				UpdateBkOnMove();
				if (mMarkerMoving != null)
					mMarkerMoving(this);
			}
		}

		internal virtual void DoMouseUp(TShiftState Shift, int X, int Y)
		{
			if (FDragging)
			{
				FDragging = false;
				if (mMarkerMoved != null)
					mMarkerMoved(this);
			}
		}

		protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			DoMouseDown(Shift, X, Y);
			base.MouseDown(Button, Shift, X, Y);
		}

		protected internal override void MouseMove(TShiftState Shift, int X, int Y)
		{
			DoMouseMove(Shift, X, Y);
			base.MouseMove(Shift, X, Y);
		}

		protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			DoMouseUp(Shift, X, Y);
			base.MouseUp(Button, Shift, X, Y);
		}

		/// <summary>
		/// Pushes the old X to the undo stack before changing it. Without an X axis Value is a
		/// pixel position: 200.6 with hot delta 4 gives FLeft 197, and UpdatePosition puts the hot
		/// point at 201. OnMarkerMoved fires on every call, even when Value equals X.
		/// </summary>
		internal void SetX(double Value)
		{
			if (FUndoStack != null)
				FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerX"), "X");
			FX = Value;
			if (FXAxis == null)
			{
				// FLeft is written without SetBounds, so the old area is invalidated first and
				// Modified then places the control.
				Invalidate();
				FLeft = (int)Math.Round(Value) - FHotDelta.X;
			}
			Modified();
			if (mMarkerMoved != null)
				mMarkerMoved(this);
		}

		/// <summary>
		/// Same as SetX for the vertical direction, using FTop.
		/// </summary>
		internal void SetY(double Value)
		{
			if (FUndoStack != null)
				FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerY"), "Y");
			FY = Value;
			if (FYAxis == null)
			{
				Invalidate();
				FTop = (int)Math.Round(Value) - FHotDelta.Y;
			}
			Modified();
			if (mMarkerMoved != null)
				mMarkerMoved(this);
		}

		/// <summary>
		/// FreeNotification lets Notification clear the axis when it is freed; Modified places the
		/// marker from X on the new axis, or at its current pixel position when the axis is
		/// removed.
		/// </summary>
		internal void SetXAxis(TRtAxis Value)
		{
			if (Value != FXAxis)
			{
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerXAxis"), "XAxis");
				FXAxis = Value;
				if (Value != null)
					TComponentHelper.FreeNotification(Value, this);
				Modified();
			}
		}

		internal void SetYAxis(TRtAxis Value)
		{
			if (Value != FYAxis)
			{
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerYAxis"), "YAxis");
				FYAxis = Value;
				if (Value != null)
					TComponentHelper.FreeNotification(Value, this);
				Modified();
			}
		}

		/// <summary>
		/// Setting a series, or turning snapping on below, moves the marker at once through Snap,
		/// which acts only with snapping on, a series and a parent.
		/// </summary>
		internal void SetSnappedSeries(TRtSeries Value)
		{
			if (Value != FSnappedSeries)
			{
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerSnappedSeries"), "SnappedSeries");
				FSnappedSeries = Value;
				if (Value != null)
					TComponentHelper.FreeNotification(Value, this);
				Snap();
			}
		}

		internal void SetSnapToSeries(bool Value)
		{
			if (Value != FSnapToSeries)
			{
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerSnappedSeries"), "SnapToSeriesValues");
				FSnapToSeries = Value;
				Snap();
			}
		}

		/// <summary>
		/// With snapping on, the marker goes to the series value nearest to where it stands.
		/// </summary>
		internal void Snap()
		{
			// UpdatePosition first turns the current X and Y into a hot point, the search starts
			// from there, and Modified places the control at the value found.
			if (FSnapToSeries && FSnappedSeries != null && Parent != null)
			{
				UpdatePosition();
				SearchSeriesSnap();
				Modified();
			}
		}

		internal void SetClipToData(bool Value)
		{
			if (Value != FClipToData)
			{
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerClipToData"), "ClipToData");
				FClipToData = Value;
				Modified();
			}
		}

		internal void SetForeColor([RtGDI.TRtColor] int Value)
		{
			if (Value != FCaptionRec.Font.FillColor)
			{
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerForeColor"), "ForeColor");
				FCaptionRec.Font.FillColor = Value;
			}
		}

		/// <summary>
		/// Trailing spaces are trimmed before storing, and the caption is measured again since its
		/// size may change.
		/// </summary>
		internal void SetCaption([TRtRichCaption] string Value)
		{
			if (Value != FCaptionRec.Caption)
			{
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerCaption"), "Caption");
				FCaptionRec.Caption = Borland.Vcl.Units.SysUtils.TrimRight(Value);
				Calculate();
			}
		}

		internal void SetCaptionVisible(bool Value)
		{
			if (Value != FCaptionVisible)
			{
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerCaptionVisible"), "CaptionVisible");
				FCaptionVisible = Value;
				Modified();
			}
		}

		/// <summary>
		/// A vertical caption is turned by 90 degrees and reads upwards.
		/// </summary>
		internal virtual void SetCaptionVertical(bool Value)
		{
			if (Value != FCaptionVertical)
			{
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerCaptionVertical"), "CaptionVertical");
				FCaptionVertical = Value;
				FCaptionRec.Angle = Value ? 90 : 0;
				Modified();
			}
		}

		internal void SetCaptionDeltaX(int Value)
		{
			if (Value != FCaptionDeltaX)
			{
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerCaptionDeltaX"), "CaptionDeltaX");
				FCaptionDeltaX = Value;
				Modified();
			}
		}

		internal void SetCaptionDeltaY(int Value)
		{
			if (Value != FCaptionDeltaY)
			{
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerCaptionDeltaY"), "CaptionDeltaY");
				FCaptionDeltaY = Value;
				Modified();
			}
		}

		internal void SetCaptionPosition(TRtContentAlignment Value)
		{
			if (Value != FCaptionPosition)
			{
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkersCaptionPosition"), "CaptionPosition");
				FCaptionPosition = Value;
				Modified();
			}
		}

		/// <summary>
		/// The whole font state goes to the undo stack before Assign copies Value into the owned
		/// font; there is no check for an equal font.
		/// </summary>
		internal void SetFont(TRtFont Value)
		{
			if (FUndoStack != null)
				FCaptionRec.Font.PushToUndoStack(FUndoStack, Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sMarkerFont"));
			FCaptionRec.Font.Assign(Value);
			Calculate();
		}

		/// <summary>
		/// The line settings receive the same undo stack, including null.
		/// </summary>
		internal virtual void SetUndoStack(RtUndoStack.TRtUndoStack Value)
		{
			if (Value != FUndoStack)
			{
				FUndoStack = Value;
				if (Value != null)
					TComponentHelper.FreeNotification(Value, this);
				FLineSettings.UndoStack = FUndoStack;
			}
		}

		/// <summary>
		/// The stream is freed even when writing fails; ReadFrom below does the same.
		/// </summary>
		public void WriteTo(string FileName)
		{
			TStream Stream = new TFileStream(FileName, FileModeCreate);
			try
			{
				WriteTo(Stream);
			}
			finally
			{
				Stream.Free();
			}
		}

		public void ReadFrom(string FileName)
		{
			TStream Stream = new TFileStream(FileName, FileModeReadShareDenyWrite);
			try
			{
				ReadFrom(Stream);
			}
			finally
			{
				Stream.Free();
			}
		}

		/// <summary>
		/// Binary layout: class name, reference, caption with its settings and font, line, visibility, clipping and snapping, ending with a false flag. The descendants append
		/// their own position after it.
		/// </summary>
		public virtual void WriteTo(TStream Stream)
		{
			// ReadFrom reads these fields in this exact order and width (bools 1 byte, ints 4, the
			// caption position 1 byte), so any change must be made on both sides, and descendants
			// written after the flag depend on it too.
			RtIO.Units.RtIO.StringToStream(Stream, TObjectHelper.ClassName(TObjectHelper.ClassType(this)));
			RtIO.Units.RtIO.StringToStream(Stream, RtIO.Units.RtIO.GetComponentRef(this));
			RtIO.Units.RtIO.EncodeToStream(Stream, Caption);
			Stream.Write(FCaptionVisible, 1);
			Stream.Write(FCaptionVertical, 1);
			Stream.Write(FCaptionDeltaX, 4);
			Stream.Write(FCaptionDeltaY, 4);
			Stream.Write((byte)FCaptionPosition, 1);
			RtIO.Units.RtIO.ToStream(Stream, FCaptionRec.Font);
			RtIO.Units.RtIO.ToStream(Stream, FLineSettings);
			Stream.Write(Visible, 1);
			Stream.Write(FClipToData, 1);
			Stream.Write(FSnapToSeries, 1);
			RtIO.Units.RtIO.StringToStream(Stream, RtIO.Units.RtIO.GetComponentRef(FSnappedSeries));
			Stream.Write(FSnappedIdx, 4);
			bool More = false;
			Stream.Write(More, 1);
		}

		/// <summary>
		/// Skips the class name and reference written by WriteTo; properties are set through their
		/// setters, so undo and layout apply.
		/// </summary>
		public virtual void ReadFrom(TStream Stream)
		{
			bool B = false;
			int I = 0;
			byte Bt = 0;
			RtIO.Units.RtIO.StringFromStream(Stream);
			RtIO.Units.RtIO.StringFromStream(Stream);
			// Each value passes through its property, so each one pushes its own undo entry and
			// may move the marker as it is read.
			Caption = RtIO.Units.RtIO.DecodeFromStream(Stream);
			Stream.Read(ref B, 1);
			CaptionVisible = B;
			Stream.Read(ref B, 1);
			CaptionVertical = B;
			Stream.Read(ref I, 4);
			CaptionDeltaX = I;
			Stream.Read(ref I, 4);
			CaptionDeltaY = I;
			Stream.Read(ref Bt, 1);
			CaptionPosition = (TRtContentAlignment)Bt;
			// Font and line settings are filled in place rather than through SetFont.
			RtIO.Units.RtIO.FromStream(Stream, FCaptionRec.Font);
			RtIO.Units.RtIO.FromStream(Stream, FLineSettings);
			Stream.Read(ref B, 1);
			Visible = B;
			Stream.Read(ref B, 1);
			ClipToData = B;
			Stream.Read(ref B, 1);
			// SnapToSeriesValues is set before SnappedSeries, so assigning the series can snap the
			// marker at once; SnappedIdx is then taken as stored, without moving the marker.
			SnapToSeriesValues = B;
			SnappedSeries = RtIO.Units.RtIO.GetComponentFromRef(RtIO.Units.RtIO.StringFromStream(Stream)) as TRtSeries;
			Stream.Read(ref I, 4);
			SnappedIdx = I;
			// Reads the trailing flag written by WriteTo; its value is not used.
			Stream.Read(ref B, 1);
		}

		/// <summary>
		/// Writes into a new child named after the class; ReadFrom(IXMLNode) must be given that
		/// child, since it looks up Caption and Properties directly below its argument.
		/// </summary>
		public void WriteTo(IXMLNode Node)
		{
			WriteToInner(Node.AddChild(TObjectHelper.ClassName(TObjectHelper.ClassType(this)), -1));
		}

		protected internal virtual void WriteToInner(IXMLNode Node)
		{
			IXMLNode Child;
			Node.SetAttribute("Name", RtIO.Units.RtIO.GetComponentRef(this));
			Child = Node.AddChild("Caption", -1);
			Child.SetAttribute("Text", Caption);
			Child.SetAttribute("Visible", FCaptionVisible);
			Child.SetAttribute("Vertical", FCaptionVertical);
			Child.SetAttribute("DeltaX", FCaptionDeltaX);
			Child.SetAttribute("DeltaY", FCaptionDeltaY);
			Child.SetAttribute("Position", (byte)FCaptionPosition);
			RtIO.Units.RtIO.ToNode(Child, FCaptionRec.Font);
			Child = Node.AddChild("Properties", -1);
			Child.SetAttribute("Visible", Visible);
			Child.SetAttribute("ClipToData", FClipToData);
			Child.SetAttribute("SnapToSeriesValues", FSnapToSeries);
			Child.SetAttribute("SnappedSeries", RtIO.Units.RtIO.GetComponentRef(FSnappedSeries));
			Child.SetAttribute("SnappedIdx", FSnappedIdx);
			// Line settings go on the marker node itself, not under Properties; ReadFrom reads
			// them from the same place.
			RtIO.Units.RtIO.ToNode(Node, FLineSettings);
		}

		public virtual void ReadFrom(IXMLNode Node)
		{
			IXMLNode Child = Node.GetChildNodes().GetNode("Caption");
			Caption = Convert.ToString(Child.GetAttribute("Text"));
			CaptionVisible = Convert.ToBoolean(Child.GetAttribute("Visible"));
			CaptionVertical = Convert.ToBoolean(Child.GetAttribute("Vertical"));
			CaptionDeltaX = Convert.ToInt32(Child.GetAttribute("DeltaX"));
			CaptionDeltaY = Convert.ToInt32(Child.GetAttribute("DeltaY"));
			CaptionPosition = (TRtContentAlignment)Convert.ToByte(Child.GetAttribute("Position"));
			RtIO.Units.RtIO.FromNode(Child, FCaptionRec.Font);
			Child = Node.GetChildNodes().GetNode("Properties");
			Visible = Convert.ToBoolean(Child.GetAttribute("Visible"));
			ClipToData = Convert.ToBoolean(Child.GetAttribute("ClipToData"));
			SnapToSeriesValues = Convert.ToBoolean(Child.GetAttribute("SnapToSeriesValues"));
			SnappedSeries = RtIO.Units.RtIO.GetComponentFromRef(Convert.ToString(Child.GetAttribute("SnappedSeries"))) as TRtSeries;
			SnappedIdx = Convert.ToInt32(Child.GetAttribute("SnappedIdx"));
			RtIO.Units.RtIO.FromNode(Node, FLineSettings);
		}

		/// <summary>
		/// The Type and Name keys are written here but ReadFrom(TCustomIniFile) does not read them.
		/// </summary>
		public virtual void WriteTo(TCustomIniFile Ini, string Section)
		{
			Ini.WriteString(Section, "Type", TObjectHelper.ClassName(TObjectHelper.ClassType(this)));
			Ini.WriteString(Section, "Name", RtIO.Units.RtIO.GetComponentRef(this));
			Ini.WriteString(Section, "Caption", RtIO.Units.RtIO.EncodeForIni(Caption));
			Ini.WriteBool(Section, "Caption.Visible", FCaptionVisible);
			Ini.WriteBool(Section, "Caption.Vertical", FCaptionVertical);
			Ini.WriteInteger(Section, "Caption.DeltaX", FCaptionDeltaX);
			Ini.WriteInteger(Section, "Caption.DeltaY", FCaptionDeltaY);
			Ini.WriteInteger(Section, "Caption.Position", (byte)FCaptionPosition);
			RtIO.Units.RtIO.ToIni(Ini, Section, "Caption.Font", FCaptionRec.Font);
			RtIO.Units.RtIO.ToIni(Ini, Section, "Line", FLineSettings);
			Ini.WriteBool(Section, "Visible", Visible);
			Ini.WriteBool(Section, "ClipToData", FClipToData);
			Ini.WriteBool(Section, "SnapToSeriesValues", FSnapToSeries);
			Ini.WriteString(Section, "SnappedSeries", RtIO.Units.RtIO.GetComponentRef(FSnappedSeries));
			Ini.WriteInteger(Section, "SnappedIdx", FSnappedIdx);
		}

		/// <summary>
		/// Every read uses the current value as its default, so a missing key leaves that property
		/// unchanged.
		/// </summary>
		public virtual void ReadFrom(TCustomIniFile Ini, string Section)
		{
			AnsiString EncodedCaption;
			// The caption string is turned into bytes with the system default code page before
			// DecodeFomIni.
			EncodedCaption.Data = System.Text.Encoding.Default.GetBytes(Ini.ReadString(Section, "Caption", RtIO.Units.RtIO.EncodeForIni(Caption)) ?? "");
			Caption = RtIO.Units.RtIO.DecodeFomIni(EncodedCaption);
			CaptionVisible = Ini.ReadBool(Section, "Caption.Visible", FCaptionVisible);
			CaptionVertical = Ini.ReadBool(Section, "Caption.Vertical", FCaptionVertical);
			CaptionDeltaX = Ini.ReadInteger(Section, "Caption.DeltaX", FCaptionDeltaX);
			CaptionDeltaY = Ini.ReadInteger(Section, "Caption.DeltaY", FCaptionDeltaY);
			CaptionPosition = (TRtContentAlignment)(byte)Ini.ReadInteger(Section, "Caption.Position", (byte)FCaptionPosition);
			RtIO.Units.RtIO.FromIni(Ini, Section, "Caption.Font", FCaptionRec.Font);
			RtIO.Units.RtIO.FromIni(Ini, Section, "Line", FLineSettings);
			Visible = Ini.ReadBool(Section, "Visible", Visible);
			ClipToData = Ini.ReadBool(Section, "ClipToData", FClipToData);
			SnapToSeriesValues = Ini.ReadBool(Section, "SnapToSeriesValues", FSnapToSeries);
			SnappedSeries = RtIO.Units.RtIO.GetComponentFromRef(Ini.ReadString(Section, "SnappedSeries", RtIO.Units.RtIO.GetComponentRef(FSnappedSeries))) as TRtSeries;
			SnappedIdx = Ini.ReadInteger(Section, "SnappedIdx", FSnappedIdx);
		}

		public TNotifyEvent get_OnMarkerMoving()
		{
			return mMarkerMoving;
		}

		public void set_OnMarkerMoving(TNotifyEvent Value)
		{
			mMarkerMoving = Value;
		}

		public TNotifyEvent get_OnMarkerMoved()
		{
			return mMarkerMoved;
		}

		public void set_OnMarkerMoved(TNotifyEvent Value)
		{
			mMarkerMoved = Value;
		}

		/// <summary>
		/// Holds one handler: add replaces any earlier one, and remove clears it only when given
		/// that same handler.
		/// </summary>
		public event TNotifyEvent OnMarkerMoving
		{
			add { set_OnMarkerMoving(value); }
			remove
			{
				if (mMarkerMoving == (object)value)
					set_OnMarkerMoving(null);
			}
		}

		public event TNotifyEvent OnMarkerMoved
		{
			add { set_OnMarkerMoved(value); }
			remove
			{
				if (mMarkerMoved == (object)value)
					set_OnMarkerMoved(null);
			}
		}

		[Browsable(false)]
		public double X
		{
			get { return FX; }
			set { SetX(value); }
		}

		[Browsable(false)]
		public double Y
		{
			get { return FY; }
			set { SetY(value); }
		}

		[Browsable(false)]
		public TRtAxis XAxis
		{
			get { return FXAxis; }
			set { SetXAxis(value); }
		}

		[Browsable(false)]
		public TRtAxis YAxis
		{
			get { return FYAxis; }
			set { SetYAxis(value); }
		}

		[Browsable(false)]
		public TRtSimpleLineSettings Line
		{
			get { return FLineSettings; }
			// Copies Value into the owned settings object, which is never replaced.
			set { FLineSettings.Assign(value); }
		}

		[TRtRichCaption]
		[Browsable(false)]
		public new string Caption
		{
			[return: TRtRichCaption]
			get { return FCaptionRec.Caption; }
			[param: TRtRichCaption]
			set { SetCaption(value); }
		}

		[Browsable(false)]
		public bool CaptionVisible
		{
			get { return FCaptionVisible; }
			set { SetCaptionVisible(value); }
		}

		[Browsable(false)]
		public bool CaptionVertical
		{
			get { return FCaptionVertical; }
			set { SetCaptionVertical(value); }
		}

		[Browsable(false)]
		public int CaptionDeltaX
		{
			get { return FCaptionDeltaX; }
			set { SetCaptionDeltaX(value); }
		}

		[Browsable(false)]
		public int CaptionDeltaY
		{
			get { return FCaptionDeltaY; }
			set { SetCaptionDeltaY(value); }
		}

		[Browsable(false)]
		public TRtContentAlignment CaptionPosition
		{
			get { return FCaptionPosition; }
			set { SetCaptionPosition(value); }
		}

		public new TRtFont Font
		{
			get { return FCaptionRec.Font; }
			set { SetFont(value); }
		}

		public new bool stored_Font()
		{
			return true;
		}

		/// <summary>
		/// The colour of the caption text.
		/// </summary>
		[RtGDI.TRtColor]
		public int ForeColor
		{
			get { return FCaptionRec.Font.FillColor; }
			set { SetForeColor(value); }
		}

		public bool ClipToData
		{
			get { return FClipToData; }
			set { SetClipToData(value); }
		}

		public bool SnapToSeriesValues
		{
			get { return FSnapToSeries; }
			set { SetSnapToSeries(value); }
		}

		public TRtSeries SnappedSeries
		{
			get { return FSnappedSeries; }
			set { SetSnappedSeries(value); }
		}

		[Browsable(false)]
		public int SnappedIdx
		{
			get { return FSnappedIdx; }
			// Set without undo, snapping or a new position; the readers use it to restore the
			// stored index.
			set { FSnappedIdx = value; }
		}

		public bool MouseDrag
		{
			get { return FMouseDrag; }
			set { FMouseDrag = value; }
		}

		public TShiftState StartMovingKeys
		{
			get { return FStartMoveKeys; }
			set { FStartMoveKeys = value; }
		}

		[Browsable(false)]
		public RtUndoStack.TRtUndoStack UndoStack
		{
			get { return FUndoStack; }
			set { SetUndoStack(value); }
		}
	}
}
