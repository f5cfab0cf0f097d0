/*
 * Holds the pen settings for a series line and the fill settings for an area, and turns them into
 * GDI+ Pen and Brush objects for a given drawing rectangle. The Set methods for visibility,
 * colors, width, dash style and area style first push an entry onto the optional undo stack, then
 * store the value and call Modified, which runs the callback passed to the constructor. Each
 * settings object owns a TRtGradientSettings that gets the same callback and follows the same undo
 * stack; when that gradient is visible it takes precedence over the plain colors in GetPen and
 * GetBrush. Assign writes fields directly, so it records no undo and fires no callback, except for
 * the line's Visible flag.
 */
using System;
using System.ComponentModel ;
using System.Drawing ;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using RtStyles.Units;

namespace RtStyles {
	[TUnitNameAttribute("RtStyles")]
	public partial class TRtLineSettings: TRtSimpleLineSettings {
		/// <summary>
		/// An equal value returns early, with no undo entry and no callback. The undo entry is
		/// pushed before FVisible is written, so anything PushProperty reads from the Visible
		/// property still sees the old value.
		/// </summary>
		internal  void SetVisible(bool  Value) {
			if (FVisible != Value) {
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sLineVisible"), "Visible");
				FVisible = Value;
				Modified();
			}
			}
		/// <summary>
		/// Visible goes through the property setter, so a changed value records undo and fires
		/// Modified. base.Assign then copies dash style, color, width and gradient straight into
		/// fields. The base does not copy Visible, which is why it is handled here.
		/// </summary>
		public override void Assign(MarshalByRefObject  Source) {
			if (Source is TRtLineSettings) {
				TRtLineSettings  RtSourceLineSettings = ((TRtLineSettings) Source);
				Visible = RtSourceLineSettings.Visible;
				}
			base.Assign(Source);
			}

		[Browsable(true)]
		public   bool  Visible {
			get {
				bool   Result;
				Result = FVisible;
				return Result;
				}
			set {
				SetVisible(value);
				}
			}
		/// <summary>
		/// Forces the RtStyles unit's class constructor to run before this type is used.
		/// </summary>
		static TRtLineSettings() {
			RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
		}

		public TRtLineSettings(ModifiedCallback  WhenModified): base(WhenModified) {
			}
		[System.CLSCompliant(false)][System.Runtime.InteropServices.ComVisible(false)]public partial class ar : TRtSimpleLineSettings.at {
			/// <summary>
			/// Records TRtLineSettings as the instance type. The TRtSimpleLineSettings counterpart
			/// kept in TRtSimpleLineSettings.at.jt becomes its parent.
			/// </summary>
			public ar() {
				this.FInstanceTypeHandle = typeof(TRtLineSettings).TypeHandle;
				this.FClassParent = TRtSimpleLineSettings.at.jt;
			}
			/// <summary>
			/// Stores a single ar instance in js, then runs the static constructor of
			/// TRtLineSettings.
			/// </summary>
			static ar() {
				js = new TRtLineSettings.ar();
				RuntimeHelpers.RunClassConstructor(typeof(TRtLineSettings).TypeHandle);
					}
			/// <summary>
			/// Overrides the base version, so creation through this object yields a TRtLineSettings
			/// rather than a TRtSimpleLineSettings.
			/// </summary>
			public override Object __n44d8890f883820620ec58307(ModifiedCallback  WhenModified) {
				Object  Result = new TRtLineSettings(WhenModified);
				return Result;
				}
		}
	}

	[TUnitNameAttribute("RtStyles")]
	public partial class TRtSimpleLineSettings: MarshalByRefObject, IDisposable, __n55dcf512b8b3d981086a5e3e {
		/// <summary>
		/// Passes the stack on to the gradient as well, so gradient edits are recorded on the same
		/// stack. No undo entry is pushed for this change itself.
		/// </summary>
		internal  void SetUndoStack(RtUndoStack.TRtUndoStack  Value) {
			FUndoStack = Value;
			FGradient.UndoStack = Value;
			}
		/// <summary>
		/// Copies Value into the gradient already held rather than replacing the reference, so a
		/// Gradient object obtained earlier stays the one in use.
		/// </summary>
		internal  void SetGradient(TRtGradientSettings  Value) {
			FGradient.Assign(Value);
			}
		/// <summary>
		/// The constructor accepts any callback, and a null one makes this a no-op.
		/// </summary>
		internal  void Modified() {
			if (mModifiedCallBack != null)
				{ mModifiedCallBack(); }
			}
		/// <summary>
		/// Compares as a float for exact equality. Any value, including zero or a negative one, is
		/// stored as given, and GetPen hands it straight to Pen.Width.
		/// </summary>
		internal  void SetWidth(Single  Value) {
			if (FWidth != Value) {
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sLineWidth"), "Width");
				FWidth = Value;
				Modified();
				}
			}
		internal  void SetDashStyle(DashStyle  Value) {
			if (FDashStyle != Value) {
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sDashStyle"), "DashStyle");
				FDashStyle = Value;
				Modified();
				}
			}
		/// <summary>
		/// Value is a 32-bit ARGB number, since GetPen reads it with Color.FromArgb. For example,
		/// 0xFF0000FF, stored as Int32 -16776961, is opaque blue.
		/// </summary>
		internal  void SetColor([RtGDI.TRtColor] Int32  Value) {
			if (FColor != Value) {
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sLineColor"), "Color");
				FColor = Value;
				Modified();
				}
			}
		/// <summary>
		/// TPersistentHelper.Create runs before any field is set. The gradient receives the same
		/// callback, so its changes reach the owner's listener too. The defaults are red, visible
		/// and width 1. FDashStyle keeps its zero value, DashStyle.Solid, which matches
		/// DefaultValue(0) on the property. FUndoStack starts null, so nothing is recorded until
		/// UndoStack is set.
		/// </summary>
		public TRtSimpleLineSettings(ModifiedCallback  WhenModified) {
			TPersistentHelper.Create(this);
			mModifiedCallBack = WhenModified;
			FGradient = new TRtGradientSettings(mModifiedCallBack);
			FColor = RtGDI.Units.RtGDI.ColorToARGB("Red");
			FVisible = true;
			FWidth = 1;
			}
		/// <summary>
		/// Disposed_ turns a second call into a no-op, so the gradient is freed only once.
		/// </summary>
		public virtual void Dispose() {
			if (!Disposed_) {
				FGradient.Free();
				Disposed_ = true;
				}
			}
		/// <summary>
		/// Sources of any other type go to TPersistentHelper.Assign. Visible is not copied here;
		/// TRtLineSettings.Assign does that.
		/// </summary>
		public virtual void Assign(MarshalByRefObject  Source) {
			if (Source is TRtSimpleLineSettings) {
				TRtSimpleLineSettings  RtSourceLineSettings = ((TRtSimpleLineSettings) Source);
				FDashStyle = RtSourceLineSettings.DashStyle;
				FColor = RtSourceLineSettings.Color;
				FWidth = RtSourceLineSettings.Width;
				FGradient.Assign(RtSourceLineSettings.Gradient);
				}
			else
				TPersistentHelper.Assign(this, Source);
			}

		/// <summary> Pen-Handle holen </summary>
		public Pen  GetPen(Borland.Vcl.TRect  View, Single  Angle = 0f) {
			// Converts the VCL rectangle with TRectToRectF and delegates to the RectangleF
			// overload.
			return GetPen(RtDrawing.Units.RtDrawing.TRectToRectF(View), Angle);
			}

		/// <summary> Pen-Handle holen </summary>
		public Pen  GetPen(Rectangle  View, Single  Angle = 0f) {
			// Widens the integer bounds, so Rectangle(10, 20, 30, 40) becomes RectangleF(10, 20,
			// 30, 40).
			return GetPen(new System.Drawing.RectangleF(new System.Drawing.PointF(View.X, View.Y), new System.Drawing.SizeF(View.Width, View.Height)), Angle);
			}

		/// <summary> Pen-Handle holen </summary>
		public virtual Pen  GetPen(System.Drawing.RectangleF  View, Single  Angle = 0f) {
			Pen  Result;
			if (FGradient.Visible) {
				Brush RtStyles_Units_RtStyles_GetPen_Brush = FGradient.GetBrush(View, Angle);
				Result = new Pen(RtStyles_Units_RtStyles_GetPen_Brush);
				// The gradient brush is freed as soon as the pen has been built from it.
				TObjectHelper.Free(RtStyles_Units_RtStyles_GetPen_Brush);
				}
			else
				Result = new Pen(System.Drawing.Color.FromArgb(FColor));
			Result.MiterLimit = 0;
			Result.Width = FWidth;
			Result.DashStyle = FDashStyle;
			return Result;
			}

		[Browsable(false)]
		public  RtUndoStack.TRtUndoStack UndoStack {
			get {
				RtUndoStack.TRtUndoStack   Result;
				Result = FUndoStack;
				return Result;
				}
			set {
				SetUndoStack(value);
				}
			}

		[Browsable(true)]
		[RtGDI.TRtColor]
		public   Int32  Color {
			[return: RtGDI.TRtColor]
			get {
				Int32   Result;
				Result = FColor;
				return Result;
				}
			[param: RtGDI.TRtColor]
			set {
				SetColor(value);
				}
			}

		[Browsable(true)]
		[DefaultValue(0)]
		public   DashStyle  DashStyle {
			get {
				DashStyle   Result;
				Result = FDashStyle;
				return Result;
				}
			set {
				SetDashStyle(value);
				}
			}

		[Browsable(true)]
		public   Single  Width {
			get {
				Single   Result;
				Result = FWidth;
				return Result;
				}
			set {
				SetWidth(value);
				}
			}

		/// <summary> Verlauf </summary>
		[Browsable(true)]
		public   TRtGradientSettings  Gradient {
			get {
				TRtGradientSettings   Result;
				Result = FGradient;
				return Result;
				}
			set {
				SetGradient(value);
				}
			}

		protected internal virtual void AssignTo(MarshalByRefObject  Dest) {
			Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
			}
		/// <summary>
		/// The explicit interface members forward to the protected virtual versions. Overrides in
		/// subclasses are therefore reached through the interface as well.
		/// </summary>
		void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject  Dest) {
			this.AssignTo(Dest);
			}

		protected internal virtual void DefineProperties(Borland.Vcl.TFiler  Filer) {
			Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
			}
		void __n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler  Filer) {
			this.DefineProperties(Filer);
			}

		protected internal virtual MarshalByRefObject  GetOwner() {
			return Borland.Vcl.TPersistentHelper.GetOwner(this);
			}
		MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner() {
			return this.GetOwner();
			}

		public virtual string  GetNamePath() {
			return Borland.Vcl.TPersistentHelper.GetNamePath(this);
			}

		public virtual Borland.Vcl.IDesignerNotify  GetRootDesigner() {
			return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
			}

		public void  Free() {
			TObjectHelper.Free(this);
			}
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b  ClassType() {
			return TObjectHelper.ClassType(this);
			}
		/// <summary>
		/// These TMethod(4) statics take a class-reference object as Self in place of an instance
		/// and pass it on to TObjectHelper.
		/// </summary>
		[TMethod(4)]
		static public string  ClassName(TRtSimpleLineSettings.at Self) {
			return TObjectHelper.ClassName(Self);
			}
		[TMethod(4)]
		static public bool  ClassNameIs(TRtSimpleLineSettings.at Self, [In] string  Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
			}
		[TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		static public __na21253d601aa31a4612b438b  ClassParent(TRtSimpleLineSettings.at Self) {
			return TObjectHelper.ClassParent(Self);
			}
		[TMethod(4)]
		static public Type  ClassInfo(TRtSimpleLineSettings.at Self) {
			return TObjectHelper.ClassInfo(Self);
			}
		[TMethod(4)]
		static public bool  InheritsFrom(TRtSimpleLineSettings.at Self, __na21253d601aa31a4612b438b  AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
			}
		[TMethod(4)]
		static public MemberInfo  MethodAddress(TRtSimpleLineSettings.at Self, [In] string  AName) {
			return TObjectHelper.MethodAddress(Self, AName);
			}
		[TMethod(4)]
		static public string  MethodName(TRtSimpleLineSettings.at Self, MemberInfo  ACode) {
			return TObjectHelper.MethodName(Self, ACode);
			}
		public Object  FieldAddress([In] string  AName) {
			return TObjectHelper.FieldAddress(this, AName);
			}
		public void  Dispatch(ref Object  Message) {
			TObjectHelper.Dispatch(this, ref Message);
			}
		static TRtSimpleLineSettings() {
			RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
			}

		[System.CLSCompliant(false)][System.Runtime.InteropServices.ComVisible(false)]public partial class at : __na21253d601aa31a4612b438b {
			/// <summary>
			/// The root of this pair of class objects: unlike ar, it sets no FClassParent.
			/// </summary>
			public at() {
				this.FInstanceTypeHandle = typeof(TRtSimpleLineSettings).TypeHandle;
			}
			/// <summary>
			/// Stores a single at instance in jt, which the constructor of ar reads as its parent.
			/// </summary>
			static at() {
				jt = new TRtSimpleLineSettings.at();
				RuntimeHelpers.RunClassConstructor(typeof(TRtSimpleLineSettings).TypeHandle);
					}
			/// <summary>
			/// Virtual so that ar can return a TRtLineSettings instead.
			/// </summary>
			public virtual Object __n44d8890f883820620ec58307(ModifiedCallback  WhenModified) {
				Object  Result = new TRtSimpleLineSettings(WhenModified);
				return Result;
				}
		}
	}

	[TUnitNameAttribute("RtStyles")]
	public partial class TRtAreaSettings: MarshalByRefObject, IDisposable, __n55dcf512b8b3d981086a5e3e {
		/// <summary>
		/// As in the line settings, the gradient follows the same undo stack.
		/// </summary>
		internal  void SetUndoStack(RtUndoStack.TRtUndoStack  Value) {
			FUndoStack = Value;
			FGradient.UndoStack = Value;
			}
		internal  void SetGradient(TRtGradientSettings  Value) {
			FGradient.Assign(Value);
			}
		internal  void Modified() {
			if (mModifiedCallBack != null)
				{ mModifiedCallBack(); }
			}
		/// <summary>
		/// Like every other Set method here, an unchanged value skips both undo and the callback.
		/// </summary>
		internal  void SetVisible(bool  Value) {
			if (FVisible != Value) {
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAreaVisible"), "Visible");
				FVisible = Value;
				Modified();
				}
			}
		internal  void SetAreaStyle(RtGDI.TRtAreaStyle  Value) {
			if (FAreaStyle != Value) {
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAreaStyle"), "AreaStyle");
				FAreaStyle = Value;
				Modified();
				}
			}
		/// <summary>
		/// ForeColor and BackColor are ARGB numbers. GetBrush passes them, together with the area
		/// style, to GetAreaBrush.
		/// </summary>
		internal  void SetForeColor([RtGDI.TRtColor] Int32  Value) {
			if (FForeColor != Value) {
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAreaForeColor"), "ForeColor");
				FForeColor = Value;
				Modified();
				}
			}
		internal  void SetBackColor([RtGDI.TRtColor] Int32  Value) {
			if (FBackColor != Value) {
				if (FUndoStack != null)
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAreaBackColor"), "BackColor");
				FBackColor = Value;
				Modified();
				}
			}

		/// <summary> solide </summary>
		public bool  Solid() {
			// True only for TRtAreaStyle.Total, the constructor's default. Every other style gives
			// false, whether or not a gradient is visible.
			return FAreaStyle == RtGDI.TRtAreaStyle.Total;
			}

		/// <summary> Brush-Handle holen </summary>
		public Brush  GetBrush(Borland.Vcl.TRect  View) {
			return GetBrush(RtDrawing.Units.RtDrawing.TRectToRectF(View));
			}

		/// <summary> Brush-Handle holen </summary>
		public Brush  GetBrush(Rectangle  View) {
			return GetBrush(new System.Drawing.RectangleF(new System.Drawing.PointF(View.X, View.Y), new System.Drawing.SizeF(View.Width, View.Height)));
			}

		/// <summary> Brush-Handle holen </summary>
		public Brush  GetBrush(System.Drawing.RectangleF  View) {
			// A visible gradient wins and is always drawn at angle 0; otherwise GetAreaBrush
			// builds the fill from the style and both colors. Visible is not consulted. Unlike
			// GetPen, nothing here frees a brush; the result goes back to the caller.
			Brush  Result;
			if (FGradient.Visible)
				Result = FGradient.GetBrush(View, 0);
			else
				Result = RtGDI.Units.RtGDI.GetAreaBrush(FAreaStyle, FForeColor, FBackColor);
			return Result;
			}

		/// <summary>
		/// FVisible is never set here, so a new area starts invisible, unlike a line. The defaults
		/// are style Total, a light gray foreground and a dark gray background.
		/// </summary>
		public TRtAreaSettings(ModifiedCallback  WhenModified) {
			TPersistentHelper.Create(this);
			mModifiedCallBack = WhenModified;
			FAreaStyle = RtGDI.TRtAreaStyle.Total;
			FForeColor = RtGDI.Units.RtGDI.ColorToARGB("LightGray");
			FBackColor = RtGDI.Units.RtGDI.ColorToARGB("DarkGray");
			FGradient = new TRtGradientSettings(WhenModified);
			}
		public virtual void Dispose() {
			if (!Disposed_) {
				FGradient.Free();
				Disposed_ = true;
				}
			}
		/// <summary>
		/// Unlike the line classes, Visible is copied here, directly into the field with no undo
		/// entry or callback.
		/// </summary>
		public virtual void Assign(MarshalByRefObject  Source) {
			if (Source is TRtAreaSettings) {
				TRtAreaSettings  RtSourceAreaSettings = ((TRtAreaSettings) Source);
				FVisible = RtSourceAreaSettings.Visible;
				FAreaStyle = RtSourceAreaSettings.AreaStyle;
				FForeColor = RtSourceAreaSettings.ForeColor;
				FBackColor = RtSourceAreaSettings.BackColor;
				FGradient.Assign(RtSourceAreaSettings.Gradient);
				}
			else
				TPersistentHelper.Assign(this, Source);
			}

		[Browsable(false)]
		public  RtUndoStack.TRtUndoStack UndoStack {
			get {
				RtUndoStack.TRtUndoStack   Result;
				Result = FUndoStack;
				return Result;
				}
			set {
				SetUndoStack(value);
				}
			}

		[Browsable(true)]
		public   bool  Visible {
			get {
				bool   Result;
				Result = FVisible;
				return Result;
				}
			set {
				SetVisible(value);
				}
			}

		[Browsable(true)]
		[RtGDI.TRtColor]
		public   Int32  ForeColor {
			[return: RtGDI.TRtColor]
			get {
				Int32   Result;
				Result = FForeColor;
				return Result;
				}
			[param: RtGDI.TRtColor]
			set {
				SetForeColor(value);
				}
			}

		[Browsable(true)]
		[RtGDI.TRtColor]
		public   Int32  BackColor {
			[return: RtGDI.TRtColor]
			get {
				Int32   Result;
				Result = FBackColor;
				return Result;
				}
			[param: RtGDI.TRtColor]
			set {
				SetBackColor(value);
				}
			}

		/// <summary> füllstil </summary>
		[Browsable(true)]
		public   RtGDI.TRtAreaStyle  AreaStyle {
			get {
				RtGDI.TRtAreaStyle   Result;
				Result = FAreaStyle;
				return Result;
				}
			set {
				SetAreaStyle(value);
				}
			}

		/// <summary> Verlauf </summary>
		[Browsable(true)]
		public   TRtGradientSettings  Gradient {
			get {
				TRtGradientSettings   Result;
				Result = FGradient;
				return Result;
				}
			set {
				SetGradient(value);
				}
			}

		protected internal virtual void AssignTo(MarshalByRefObject  Dest) {
			Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
			}
		void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject  Dest) {
			this.AssignTo(Dest);
			}

		protected internal virtual void DefineProperties(Borland.Vcl.TFiler  Filer) {
			Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
			}
		void __n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler  Filer) {
			this.DefineProperties(Filer);
			}

		protected internal virtual MarshalByRefObject  GetOwner() {
			return Borland.Vcl.TPersistentHelper.GetOwner(this);
			}
		MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner() {
			return this.GetOwner();
			}

		public virtual string  GetNamePath() {
			return Borland.Vcl.TPersistentHelper.GetNamePath(this);
			}

		public virtual Borland.Vcl.IDesignerNotify  GetRootDesigner() {
			return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
			}

		public void  Free() {
			TObjectHelper.Free(this);
			}
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b  ClassType() {
			return TObjectHelper.ClassType(this);
			}
		[TMethod(4)]
		static public string  ClassName(TRtAreaSettings.au Self) {
			return TObjectHelper.ClassName(Self);
			}
		[TMethod(4)]
		static public bool  ClassNameIs(TRtAreaSettings.au Self, [In] string  Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
			}
		[TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		static public __na21253d601aa31a4612b438b  ClassParent(TRtAreaSettings.au Self) {
			return TObjectHelper.ClassParent(Self);
			}
		[TMethod(4)]
		static public Type  ClassInfo(TRtAreaSettings.au Self) {
			return TObjectHelper.ClassInfo(Self);
			}
		[TMethod(4)]
		static public bool  InheritsFrom(TRtAreaSettings.au Self, __na21253d601aa31a4612b438b  AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
			}
		[TMethod(4)]
		static public MemberInfo  MethodAddress(TRtAreaSettings.au Self, [In] string  AName) {
			return TObjectHelper.MethodAddress(Self, AName);
			}
		[TMethod(4)]
		static public string  MethodName(TRtAreaSettings.au Self, MemberInfo  ACode) {
			return TObjectHelper.MethodName(Self, ACode);
			}
		public Object  FieldAddress([In] string  AName) {
			return TObjectHelper.FieldAddress(this, AName);
			}
		public void  Dispatch(ref Object  Message) {
			TObjectHelper.Dispatch(this, ref Message);
			}
		static TRtAreaSettings() {
			RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
			}

		[System.CLSCompliant(false)][System.Runtime.InteropServices.ComVisible(false)]public partial class au : __na21253d601aa31a4612b438b {
			public au() {
				this.FInstanceTypeHandle = typeof(TRtAreaSettings).TypeHandle;
			}
			static au() {
				ju = new TRtAreaSettings.au();
				RuntimeHelpers.RunClassConstructor(typeof(TRtAreaSettings).TypeHandle);
					}
			public virtual Object __n44d8890f883820620ec58307(ModifiedCallback  WhenModified) {
				Object  Result = new TRtAreaSettings(WhenModified);
				return Result;
				}
		}
	}
}
