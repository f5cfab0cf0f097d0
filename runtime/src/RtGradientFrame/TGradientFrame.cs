/*
 * Edits a gradient settings object through two panels of controls, one for linear gradients and
 * one shared by radial and elliptical ones, and repaints preview images as values change.
 * SetGradient loads the settings into every control with FCanSet cleared, so the controls' own
 * change handlers don't write back, then SetPanels shows the matching panel and repaints it. User
 * edits go through handlers that write to FGradient, mirror shared colors to both panels, repaint
 * and raise the single OnChanged callback through Changed. A marker drag starts in NoChange; the
 * moving handlers only refresh the edits and previews, and the moved handler commits the position.
 */
namespace RtGradientFrame {
	using RtMarkers;
	using RtColorPicker;
	using RtStyles;
	using RtLocalize.Units;
	using RtDrawing.Units;
	using RtFloatEdit;
	using RtGDI.Units;
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	
	using Borland.Delphi;
	using Borland.Vcl;
	[Borland.Delphi.TUnitNameAttribute("RtGradientFrame")]
	public partial class TGradientFrame : TFrame
	{
		public TRadioButton  LinearRadio;
		public TRadioButton  RadialRadio;
		public TRadioButton  EllipticalRadio;
		public TPanel  LinearGradientPanel;
		public TLabel  FirstLab;
		public TLabel  LinMiddleLab;
		public TLabel  LastLab;
		public TLabel  AngleLab;
		public TLabel  LinearCenterLab;
		public TImage  LinearSamplePic;
		public TPanel  LinearCenterPanel;
		public TImage  LinearCenterPic;
		public TRtVerticalMarker LinearCenterMarker;
		public TRtColorPickCombo LinearFirstColor;
		public TRtColorPickCombo LinearMiddleColor;
		public TRtColorPickCombo LinearLastColor;
		public TRtDoubleEdit LinearCenterEdit;
		public TRtNumericUpDn AngleEdit;
		public TPanel  RadialGradientPanel;
		public TLabel  BorderLab;
		public TLabel  RadialMiddleLab;
		public TLabel  RadialCenterLab;
		public TLabel  CenterXLab;
		public TLabel  CenterYLab;
		public TPanel  RadialSamplePanel;
		public TImage  RadialSamplePic;
		public TRtCrossHair RadialCenterMarker;
		public TRtColorPickCombo RadialFirstColor;
		public TRtColorPickCombo RadialMiddleColor;
		public TRtColorPickCombo RadialLastColor;
		public TRtDoubleEdit RadialCenterX;
		public TRtDoubleEdit RadialCenterY;
		/// <summary>
		/// Gate for every edit handler: false while code itself sets control values, so those sets
		/// neither write into FGradient nor raise OnChanged.
		/// </summary>
		internal bool FCanSet;
		/// <summary>
		/// Set at mouse-down by NoChange; the moved handlers commit only when it is set, so marker
		/// positions set in code, as in SetGradient, commit nothing.
		/// </summary>
		internal bool FDragging;
		/// <summary>
		/// Holds one callback, not a list; see OnChanged.
		/// </summary>
		internal TNotifyEvent mChanged;
		internal TRtGradientSettings FGradient;
		internal RtUndoStack.TRtUndoStack FUndoStack;
		/// <summary>
		/// Linear is the default, and the radial and elliptical checks override it in turn.
		/// </summary>
		public void RadioChanged(Object Sender)
		{
			TRtGradientStyle GS;
			if (FCanSet)
			{
				GS = TRtGradientStyle.Linear;
				if (RadialRadio.Checked)
				{
					GS = TRtGradientStyle.Radial;
				}
				if (EllipticalRadio.Checked)
				{
					GS = TRtGradientStyle.Elliptical;
				}
				FGradient.Style = GS;
				SetPanels();
				Changed();
			}
		}
		/// <summary>
		/// Mouse-down on a marker; clearing FCanSet keeps the edit handlers from writing FGradient
		/// on each step of the drag.
		/// </summary>
		public void NoChange(Object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			FCanSet = false;
			FDragging = true;
		}
		public void LinearCenterMarkerMarkerMoved(Object Sender)
		{
			if (FGradient!= null && FDragging)
			{
				// Maps the marker pixel to a 0..1 fraction: with a 201-pixel-wide strip, X = 100
				// gives 100 / 200 = 0.5.
				FGradient.LinearCenter = (float)(LinearCenterMarker.X / (LinearCenterPic.Width-1));
				FCanSet = true;
				FDragging = false;
				Changed();
			}
		}
		public void LinearCenterMarkerMarkerMoving(Object Sender)
		{
			// The edit is set before repainting because UpdateLinearPic reads the center from the
			// edit, not from FGradient.
			LinearCenterEdit.Value = LinearCenterMarker.X / (LinearCenterPic.Width-1);
			UpdateLinearPic();
		}
		public void FirstColorChanged(Object Sender)
		{
			if (FCanSet)
			{
				// One handler serves both color combos, so the sender picks the new color; the
				// other combo is then synced with FCanSet false so its own change handler does
				// nothing.
				FGradient.FirstColor = ((TRtColorPickCombo)Sender).ActiveColor;
				FCanSet = false;
				LinearFirstColor.ActiveColor = FGradient.FirstColor;
				RadialFirstColor.ActiveColor = FGradient.FirstColor;
				SetPanels();
				FCanSet = true;
				Changed();
			}
		}
		/// <summary>
		/// Same sync pattern as FirstColorChanged, for the middle color.
		/// </summary>
		public void MiddleColorChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGradient.MiddleColor = ((TRtColorPickCombo)Sender).ActiveColor;
				FCanSet = false;
				LinearMiddleColor.ActiveColor = FGradient.MiddleColor;
				RadialMiddleColor.ActiveColor = FGradient.MiddleColor;
				SetPanels();
				FCanSet = true;
				Changed();
			}
		}
		/// <summary>
		/// Same sync pattern as FirstColorChanged, for the last color.
		/// </summary>
		public void LastColorChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGradient.LastColor = ((TRtColorPickCombo)Sender).ActiveColor;
				FCanSet = false;
				LinearLastColor.ActiveColor = FGradient.LastColor;
				RadialLastColor.ActiveColor = FGradient.LastColor;
				SetPanels();
				FCanSet = true;
				Changed();
			}
		}
		public void AngleEditValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGradient.LinearAngle = (float)AngleEdit.Value;
				UpdateLinearPic();
				Changed();
			}
		}
		public void LinearCenterEditValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGradient.LinearCenter = (float)LinearCenterEdit.Value;
				// Inverse of the drag mapping: 0.25 on a 201-pixel strip puts the marker at 0.25 *
				// 200 = 50.
				LinearCenterMarker.X = (double)FGradient.LinearCenter * (LinearCenterPic.Width-1);
				UpdateLinearPic();
				Changed();
			}
		}
		public void RadialCenterMarkerMarkerMoved(Object Sender)
		{
			if (FGradient!= null && FDragging)
			{
				if (FUndoStack!= null)
				{
					// Grouping makes the X and Y writes below a single undo step; StopGroup must
					// follow both writes.
					FUndoStack.StartGroup(Borland.Delphi.Units.System.LoadResString(typeof(RtLocalize), "RtLocalize:sGradientRadialCenter"));
				}
				FGradient.RadialCenterX = (float)(RadialCenterMarker.X / (RadialSamplePic.Width-1));
				FGradient.RadialCenterY = (float)(RadialCenterMarker.Y / (RadialSamplePic.Height-1));
				if (FUndoStack!= null)
				{
					FUndoStack.StopGroup();
				}
				FCanSet = true;
				FDragging = false;
				Changed();
			}
		}
		public void RadialCenterMarkerMarkerMoving(Object Sender)
		{
			// Same fraction mapping as the linear marker, done for each axis against the image's
			// own width and height.
			RadialCenterX.Value = RadialCenterMarker.X / (RadialSamplePic.Width-1);
			RadialCenterY.Value = RadialCenterMarker.Y / (RadialSamplePic.Height-1);
			UpdateRadialPic();
		}
		public void RadialCenterXValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGradient.RadialCenterX = (float)RadialCenterX.Value;
				RadialCenterMarker.X = (double)FGradient.RadialCenterX * (RadialSamplePic.Width-1);
				UpdateRadialPic();
				Changed();
			}
		}
		public void RadialCenterYValueChanged(Object Sender)
		{
			if (FCanSet)
			{
				FGradient.RadialCenterY = (float)RadialCenterY.Value;
				RadialCenterMarker.Y = (double)FGradient.RadialCenterY * (RadialSamplePic.Height-1);
				UpdateRadialPic();
				Changed();
			}
		}
		internal void Changed()
		{
			if (mChanged!= null)
			{
				mChanged(this);
			}
		}
		/// <summary>
		/// A null value is stored, but the controls keep their current values. FCanSet is cleared
		/// again after each control set and is restored only at the end.
		/// </summary>
		internal void SetGradient(TRtGradientSettings Value)
		{
			FGradient = Value;
			if (FGradient!= null)
			{
				FCanSet = false;
				LinearRadio.Checked = FGradient.Style == TRtGradientStyle.Linear;
				RadialRadio.Checked = FGradient.Style == TRtGradientStyle.Radial;
				EllipticalRadio.Checked = FGradient.Style == TRtGradientStyle.Elliptical;
				RadialCenterMarker.X = (double)FGradient.RadialCenterX * (RadialSamplePic.Width-1);
				FCanSet = false;
				RadialCenterMarker.Y = (double)FGradient.RadialCenterY * (RadialSamplePic.Height-1);
				FCanSet = false;
				RadialCenterX.Value = FGradient.RadialCenterX;
				FCanSet = false;
				RadialCenterY.Value = FGradient.RadialCenterY;
				FCanSet = false;
				LinearCenterMarker.X = (double)FGradient.LinearCenter * (LinearCenterPic.Width-1);
				FCanSet = false;
				LinearCenterEdit.Value = FGradient.LinearCenter;
				FCanSet = false;
				LinearFirstColor.ActiveColor = FGradient.FirstColor;
				LinearMiddleColor.ActiveColor = FGradient.MiddleColor;
				LinearLastColor.ActiveColor = FGradient.LastColor;
				RadialFirstColor.ActiveColor = FGradient.FirstColor;
				RadialMiddleColor.ActiveColor = FGradient.MiddleColor;
				RadialLastColor.ActiveColor = FGradient.LastColor;
				AngleEdit.Value = FGradient.LinearAngle;
				// Runs after every control is loaded, because the previews are drawn from the
				// controls' values.
				SetPanels();
				FCanSet = true;
			}
		}
		/// <summary>
		/// The radial panel is shown for both the radial and elliptical styles.
		/// </summary>
		internal void SetPanels()
		{
			LinearGradientPanel.Visible = FGradient.Style == TRtGradientStyle.Linear;
			RadialGradientPanel.Visible = FGradient.Style != TRtGradientStyle.Linear;
			if (LinearGradientPanel.Visible)
			{
				UpdateLinearPic();
			}
			if (RadialGradientPanel.Visible)
			{
				UpdateRadialPic();
			}
		}
		/// <summary>
		/// Draws from the control values rather than FGradient, so the previews follow a drag
		/// before it commits. The marker line takes a color that contrasts with the middle color.
		/// </summary>
		internal void UpdateLinearPic()
		{
			LinearCenterMarker.Line.Color = RtGDI.ContrastForeColorARGB(LinearMiddleColor.ActiveColor);
            // Paints straight onto the image canvas's device context; the Invalidate calls then
            // make each image show the new pixels.
            Graphics gr = Graphics.FromHdc((IntPtr)(int) LinearSamplePic.Canvas.Handle);
			Brush br = RtDrawing.LinearBrush(
				LinearSamplePic.ClientRect, 
				(float)AngleEdit.Value, 
				(float)LinearCenterEdit.Value,
				LinearFirstColor.ActiveColor,
				LinearMiddleColor.ActiveColor,
				LinearLastColor.ActiveColor);
            gr.FillRectangle(br, LinearSamplePic.ClientRect.Left, LinearSamplePic.ClientRect.Top-1, LinearSamplePic.ClientWidth, LinearSamplePic.ClientHeight);
			TObjectHelper.Free(br);
			TObjectHelper.Free(gr);
			LinearSamplePic.Invalidate();
			// The center strip is always drawn at angle 0, so the center fraction lines up with
			// the marker's horizontal position.
			gr = Graphics.FromHdc((IntPtr)(int) LinearCenterPic.Canvas.Handle);
			br = RtDrawing.LinearBrush(
				LinearCenterPic.ClientRect,
				0f,
				(float)LinearCenterEdit.Value,
				LinearFirstColor.ActiveColor,
				LinearMiddleColor.ActiveColor,
				LinearLastColor.ActiveColor);
			gr.FillRectangle(br, LinearCenterPic.ClientRect.Left, LinearCenterPic.ClientRect.Top, LinearCenterPic.ClientWidth, LinearCenterPic.ClientHeight);
			TObjectHelper.Free(br);
			TObjectHelper.Free(gr);
			LinearCenterPic.Invalidate();
		}
		/// <summary>
		/// The center point is given as 0..1 fractions from the edits, and the marker line
		/// contrasts with the last color. Radial is used only when its radio is checked; every
		/// other case draws elliptical.
		/// </summary>
		internal void UpdateRadialPic()
		{
			RadialCenterMarker.Line.Color = RtGDI.ContrastForeColorARGB(RadialLastColor.ActiveColor);
			Brush br;
			Graphics gr = Graphics.FromHdc((IntPtr)(int) RadialSamplePic.Canvas.Handle);
			PointF point = new PointF();
			point.X = (float)RadialCenterX.Value;
			point.Y = (float)RadialCenterY.Value;
			if (RadialRadio.Checked)
			{
				br = RtDrawing.RadialBrush(RadialSamplePic.ClientRect, point, RadialFirstColor.ActiveColor, RadialMiddleColor.ActiveColor, RadialLastColor.ActiveColor);
			}
			else 
			{
				br = RtDrawing.EllipticalBrush(RadialSamplePic.ClientRect, point, RadialFirstColor.ActiveColor, RadialMiddleColor.ActiveColor, RadialLastColor.ActiveColor);
			}
			gr.FillRectangle(br, RadialSamplePic.ClientRect.Left, RadialSamplePic.ClientRect.Top, RadialSamplePic.ClientWidth, RadialSamplePic.ClientHeight);
			TObjectHelper.Free(br);
			TObjectHelper.Free(gr);
			RadialSamplePic.Invalidate();
		}
		/// <summary>
		/// Setting this reloads all controls through SetGradient.
		/// </summary>
		[Browsable(false)]
		public TRtGradientSettings Gradient
		{
			get
			{
				return FGradient;
			}
			set
			{
				SetGradient(value);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChanged()
		{
			return mChanged;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChanged(TNotifyEvent Value)
		{
			mChanged = Value;
		}
		/// <summary>
		/// Adding replaces any earlier handler; removing clears it only when the same handler is
		/// passed.
		/// </summary>
		[Browsable(false)]
		public event TNotifyEvent OnChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnChanged(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (get_OnChanged() == value)
				{
					set_OnChanged(null);
				}
			}
		}
		/// <summary>
		/// Runs the class constructor of the Units class before the frame is first used.
		/// </summary>
		static TGradientFrame()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::RtGradientFrame.Units.RtGradientFrame).TypeHandle);
		}
		public TGradientFrame(Component AOwner) : base(AOwner)
		{
		}
	}
}
