/*
 * An editor frame that shows a gradient's settings in linked controls, writes user edits back into
 * the gradient object and raises OnChanged after each accepted edit. Assigning Gradient fills
 * every control, picks the visible panel and redraws the previews. The color, angle, center and
 * style handlers update the gradient, mirror the value into the twin control on the other panel
 * and repaint. FCanSet is the shared gate: while it is false, control change events don't write to
 * the gradient, so loading values in code or dragging a marker doesn't echo back.
 */
namespace RtGradientFrame {
	using Borland.Delphi;
	using Borland.Delphi.System;
	using RtLocalize;
	using RtStyles;
	using RtMarkers;
	using RtColorPicker;
	using RtFloatEdit;
	using RtGDI;
	using RtDrawing;
	using Borland.Vcl;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using System;

	public partial class TGradientFrame : TFrame {
		
		//predefined by component palette
		public TRadioButton LinearRadio, RadialRadio, EllipticalRadio;
		public TPanel LinearGradientPanel;
		public TLabel FirstLab, LinMiddleLab, LastLab, AngleLab, LinearCenterLab;
		public TImage LinearSamplePic;
		public TPanel LinearCenterPanel;
		public TImage LinearCenterPic;
		public TRtVerticalMarker LinearCenterMarker;
		public TRtColorPickCombo LinearFirstColor;
		public TRtColorPickCombo LinearMiddleColor;
		public TRtColorPickCombo LinearLastColor;
		public TRtDoubleEdit LinearCenterEdit;
		public TRtNumericUpDn AngleEdit;
		public TPanel RadialGradientPanel;
		public TLabel BorderLab, RadialMiddleLab, RadialCenterLab, CenterXLab, CenterYLab;
		public TPanel RadialSamplePanel;
		public TImage RadialSamplePic;
		public TRtCrossHair RadialCenterMarker;
		public TRtColorPickCombo RadialFirstColor;
		public TRtColorPickCombo RadialMiddleColor;
		public TRtColorPickCombo RadialLastColor;
		public TRtDoubleEdit RadialCenterX;
		public TRtDoubleEdit RadialCenterY;
		//End predefined by component palette

		//private fields
		internal bool FCanSet = false;
		/// <summary>
		/// FCanSet allows edits to reach the gradient and stays false while values are loaded in
		/// code or a marker drag is in progress. FDragging is set by a mouse-down and lets only the
		/// next MarkerMoved commit.
		/// </summary>
		internal bool FDragging = false;

		public void RadioChanged(System.Object Sender) {
			if (FCanSet) {
				TRtGradientStyle LocalStyle = TRtGradientStyle.Linear;
				if (RadialRadio.Checked) {
					LocalStyle = TRtGradientStyle.Radial;
				}
				if (EllipticalRadio.Checked) {
					LocalStyle = TRtGradientStyle.Elliptical;
				}
				FGradient.Style = LocalStyle;
				SetPanels();
				Changed();
			}
		}

		/// <summary>
		/// Starts a drag by closing the FCanSet gate, so the edit boxes that the Moving handlers
		/// update during the drag only refresh the preview. The matching MarkerMoved handler
		/// commits the value and reopens the gate.
		/// </summary>
		public void NoChange(System.Object Sender, TMouseButton Button, TShiftState Shift, int X, int Y) {
			FCanSet = false;
			FDragging = true;
		}

		public void LinearCenterMarkerMarkerMoved(System.Object Sender) {
			if (FGradient != null && FDragging) {
				// The marker position becomes a 0..1 fraction of the strip width; for a 201-pixel
				// strip, X = 100 gives 100 / 200 = 0.5.
				FGradient.LinearCenter = unchecked((float)(LinearCenterMarker.X / (LinearCenterPic.Width - 1)));
				FCanSet = true;
				FDragging = false;
				Changed();
			}
		}

		public void LinearCenterMarkerMarkerMoving(System.Object Sender) {
			// Mirrors the live marker position into the edit box and repaints, without touching
			// the gradient, so the preview follows the drag.
			LinearCenterEdit.Value = LinearCenterMarker.X / (LinearCenterPic.Width - 1);
			UpdateLinearPic();
		}

		public void FirstColorChanged(System.Object Sender) {
			if (FCanSet) {
				// The sender is whichever of the two combos changed. Both are then set to the same
				// color with FCanSet false, so their own change events don't re-enter this
				// handler.
				FGradient.FirstColor = ((TRtColorPickCombo)Sender).ActiveColor;
				FCanSet = false;
				LinearFirstColor.ActiveColor = FGradient.FirstColor;
				RadialFirstColor.ActiveColor = FGradient.FirstColor;
				// SetPanels redraws the visible preview with the new color, then the gate is
				// reopened before listeners are told.
				SetPanels();
				FCanSet = true;
				Changed();
			}
		}

		public void MiddleColorChanged(System.Object Sender) {
			if (FCanSet) {
				FGradient.MiddleColor = ((TRtColorPickCombo)Sender).ActiveColor;
				FCanSet = false;
				LinearMiddleColor.ActiveColor = FGradient.MiddleColor;
				RadialMiddleColor.ActiveColor = FGradient.MiddleColor;
				SetPanels();
				FCanSet = true;
				Changed();
			}
		}

		public void LastColorChanged(System.Object Sender) {
			if (FCanSet) {
				FGradient.LastColor = ((TRtColorPickCombo)Sender).ActiveColor;
				FCanSet = false;
				LinearLastColor.ActiveColor = FGradient.LastColor;
				RadialLastColor.ActiveColor = FGradient.LastColor;
				SetPanels();
				FCanSet = true;
				Changed();
			}
		}

		public void AngleEditValueChanged(System.Object Sender) {
			if (FCanSet) {
				FGradient.LinearAngle = unchecked((float)AngleEdit.Value);
				UpdateLinearPic();
				Changed();
			}
		}

		public void LinearCenterEditValueChanged(System.Object Sender) {
			if (FCanSet) {
				FGradient.LinearCenter = unchecked((float)LinearCenterEdit.Value);
				// Moves the marker back to pixels, the inverse of the MarkerMoved division: 0.25
				// on a 201-pixel strip gives X = 50.
				LinearCenterMarker.X = (double)FGradient.LinearCenter * (LinearCenterPic.Width - 1);
				UpdateLinearPic();
				Changed();
			}
		}

		public void RadialCenterMarkerMarkerMoved(System.Object Sender) {
			if (FGradient != null && FDragging) {
				// Wraps the X and Y writes in one undo group, so a single drag undoes as a single
				// step.
				if (FUndoStack != null) {
					FUndoStack.StartGroup(RtLocalize.Units.RtLocalize.sGradientRadialCenter);
				}
				// X and Y are scaled separately against width and height, so the center is stored
				// as fractions of the sample picture.
				FGradient.RadialCenterX = unchecked((float)(RadialCenterMarker.X / (RadialSamplePic.Width - 1)));
				FGradient.RadialCenterY = unchecked((float)(RadialCenterMarker.Y / (RadialSamplePic.Height - 1)));
				if (FUndoStack != null) {
					FUndoStack.StopGroup();
				}
				FCanSet = true;
				FDragging = false;
				Changed();
			}
		}

		public void RadialCenterMarkerMarkerMoving(System.Object Sender) {
			RadialCenterX.Value = RadialCenterMarker.X / (RadialSamplePic.Width - 1);
			RadialCenterY.Value = RadialCenterMarker.Y / (RadialSamplePic.Height - 1);
			UpdateRadialPic();
		}

		public void RadialCenterXValueChanged(System.Object Sender) {
			if (FCanSet) {
				FGradient.RadialCenterX = unchecked((float)RadialCenterX.Value);
				RadialCenterMarker.X = (double)FGradient.RadialCenterX * (RadialSamplePic.Width - 1);
				UpdateRadialPic();
				Changed();
			}
		}

		public void RadialCenterYValueChanged(System.Object Sender) {
			if (FCanSet) {
				FGradient.RadialCenterY = unchecked((float)RadialCenterY.Value);
				RadialCenterMarker.Y = (double)FGradient.RadialCenterY * (RadialSamplePic.Height - 1);
				UpdateRadialPic();
				Changed();
			}
		}

		/// <summary>
		/// Raises OnChanged with this frame as sender. Does nothing when no handler is attached.
		/// </summary>
		internal void Changed() {
			if (mChanged != null) {
				(mChanged)(this);
			}
		}

		/// <summary>
		/// Loads a gradient into the frame. With a null value only the field is cleared, and the
		/// controls keep their old values. FCanSet stays false during every control write, so the
		/// change handlers skip the gradient and fire no Changed. It becomes true only after
		/// SetPanels has redrawn.
		/// </summary>
		internal void SetGradient(TRtGradientSettings Value) {
			FGradient = Value;
			if (FGradient != null) {
				FCanSet = false;
				LinearRadio.Checked = FGradient.Style == TRtGradientStyle.Linear;
				RadialRadio.Checked = FGradient.Style == TRtGradientStyle.Radial;
				EllipticalRadio.Checked = FGradient.Style == TRtGradientStyle.Elliptical;
				// Fractions are turned into marker pixels the same way the edit handlers do, with
				// size minus one as the span.
				RadialCenterMarker.X = unchecked((double)FGradient.RadialCenterX * (RadialSamplePic.Width - 1));
				FCanSet = false;
				RadialCenterMarker.Y = unchecked((double)FGradient.RadialCenterY * (RadialSamplePic.Height - 1));
				FCanSet = false;
				RadialCenterX.Value = unchecked((double)FGradient.RadialCenterX);
				FCanSet = false;
				RadialCenterY.Value = unchecked((double)FGradient.RadialCenterY);
				FCanSet = false;
				LinearCenterMarker.X = unchecked((double)FGradient.LinearCenter * (LinearCenterPic.Width - 1));
				FCanSet = false;
				LinearCenterEdit.Value = unchecked((double)FGradient.LinearCenter);
				FCanSet = false;
				LinearFirstColor.ActiveColor = FGradient.FirstColor;
				LinearMiddleColor.ActiveColor = FGradient.MiddleColor;
				LinearLastColor.ActiveColor = FGradient.LastColor;
				RadialFirstColor.ActiveColor = FGradient.FirstColor;
				RadialMiddleColor.ActiveColor = FGradient.MiddleColor;
				RadialLastColor.ActiveColor = FGradient.LastColor;
				AngleEdit.Value = unchecked((double)FGradient.LinearAngle);
				SetPanels();
				FCanSet = true;
			}
		}

		/// <summary>
		/// The linear panel serves the Linear style only; Radial and Elliptical share the radial
		/// panel. Only the visible preview is repainted.
		/// </summary>
		internal void SetPanels() {
			LinearGradientPanel.Visible = FGradient.Style == TRtGradientStyle.Linear;
			RadialGradientPanel.Visible = FGradient.Style != TRtGradientStyle.Linear;
			if (LinearGradientPanel.Visible) {
				UpdateLinearPic();
			}
			if (RadialGradientPanel.Visible) {
				UpdateRadialPic();
			}
		}

		internal void UpdateLinearPic() {
			// The center marker line takes a color that contrasts with the middle color, so it
			// stays visible over the band it sits on.
			LinearCenterMarker.Line.Color = RtGDI.Units.RtGDI.ContrastForeColorARGB(LinearMiddleColor.ActiveColor);
			// Paints straight onto the image canvas through its device context, then Invalidate
			// makes the control repaint with the new pixels.
			using (Graphics Graph = Graphics.FromHdc((IntPtr)LinearSamplePic.Canvas.Handle))
			using (Brush B = RtDrawing.Units.RtDrawing.LinearBrush(LinearSamplePic.ClientRect, unchecked((float)AngleEdit.Value), unchecked((float)LinearCenterEdit.Value), LinearFirstColor.ActiveColor, LinearMiddleColor.ActiveColor, LinearLastColor.ActiveColor)
			) {
				Graph.FillRectangle(B, LinearSamplePic.ClientRect.Left, LinearSamplePic.ClientRect.Top - 1, LinearSamplePic.ClientWidth, LinearSamplePic.ClientHeight);
			};
			LinearSamplePic.Invalidate();
			// The center strip uses angle 0, so the gradient always runs left to right there and
			// lines up with the horizontal marker.
			using (Graphics Graph = Graphics.FromHdc((IntPtr)LinearCenterPic.Canvas.Handle))
			using (Brush B = RtDrawing.Units.RtDrawing.LinearBrush(LinearCenterPic.ClientRect, 0f, unchecked((float)LinearCenterEdit.Value), LinearFirstColor.ActiveColor, LinearMiddleColor.ActiveColor, LinearLastColor.ActiveColor)
			) {
				Graph.FillRectangle(B, LinearCenterPic.ClientRect.Left, LinearCenterPic.ClientRect.Top, LinearCenterPic.ClientWidth, LinearCenterPic.ClientHeight);
			};
			LinearCenterPic.Invalidate();
		}

		internal void UpdateRadialPic() {
			RadialCenterMarker.Line.Color = RtGDI.Units.RtGDI.ContrastForeColorARGB(RadialLastColor.ActiveColor);
			// The center comes from the edit boxes as 0..1 fractions, not from the marker's pixel
			// position.
			var Center = new PointF(unchecked((float)RadialCenterX.Value), unchecked((float)RadialCenterY.Value));
			// The style is read from the radio buttons: the radial brush when Radial is checked
			// and the elliptical brush otherwise. This is why the handler only runs while the
			// radial panel is shown.
			using (Graphics Graph = Graphics.FromHdc((IntPtr)RadialSamplePic.Canvas.Handle))
			using (Brush B = RadialRadio.Checked ? RtDrawing.Units.RtDrawing.RadialBrush(RadialSamplePic.ClientRect, Center, RadialFirstColor.ActiveColor, RadialMiddleColor.ActiveColor, RadialLastColor.ActiveColor) : RtDrawing.Units.RtDrawing.EllipticalBrush(RadialSamplePic.ClientRect, Center, RadialFirstColor.ActiveColor, RadialMiddleColor.ActiveColor, RadialLastColor.ActiveColor)
			) {
				Graph.FillRectangle(B, RadialSamplePic.ClientRect.Left, RadialSamplePic.ClientRect.Top, RadialSamplePic.ClientWidth, RadialSamplePic.ClientHeight);
			};
			RadialSamplePic.Invalidate();
		}

		static TGradientFrame() {
			// Forces the static constructor of Units.RtGradientFrame to run before this type is
			// first used.
			RuntimeHelpers.RunClassConstructor(typeof(Units.RtGradientFrame).TypeHandle);
		}

		[Browsable(false)]
		public TRtGradientSettings Gradient {
			get { return FGradient; }
			set { SetGradient(value); }
		}
		/// <summary>
		/// One handler slot backs OnChanged, so the event holds at most one listener.
		/// </summary>
		internal TNotifyEvent mChanged;

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChanged() {
			return mChanged;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChanged(TNotifyEvent Value) {
			mChanged = Value;
		}

		[Browsable(false)]
		public event TNotifyEvent OnChanged {
			// Adding a handler replaces any previous one instead of combining them. Removing
			// clears the slot only when the given handler is the one stored, and otherwise leaves
			// it alone.
			[MethodImpl(MethodImplOptions.Synchronized)] add { set_OnChanged(value); }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { if (mChanged == value) set_OnChanged(null); }
		}

		public TGradientFrame(System.ComponentModel.Component AOwner) : base(AOwner) {
		}
	}
}
