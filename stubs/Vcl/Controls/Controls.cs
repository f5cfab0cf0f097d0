// Stands in for the Controls unit: TControl, TWinControl (wrapping a Windows Forms control), TCustomControl, TGraphicControl.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using WF = System.Windows.Forms;

[assembly: InternalsVisibleTo("Runtime")]
[assembly: InternalsVisibleTo("Design")]

namespace Borland.Vcl
{
	[Flags]
	public enum TShiftState { ssShift = 1, ssAlt = 2, ssCtrl = 4, ssLeft = 8, ssRight = 16, ssMiddle = 32, ssDouble = 64 }
	public enum TMouseButton { mbLeft, mbRight, mbMiddle }
	public enum TAlign { alNone, alTop, alBottom, alLeft, alRight, alClient, alCustom }
	public enum TAnchorKind { akLeft, akTop, akRight, akBottom }
	[Flags]
	public enum TAnchors { akLeft = 1, akTop = 2, akRight = 4, akBottom = 8 }
	public enum TCursor : short
	{
		crDefault = 0, crNone = -1, crArrow = -2, crCross = -3, crIBeam = -4, crSizeNESW = -6, crSizeNS = -7, crSizeNWSE = -8, crSizeWE = -9,
		crUpArrow = -10, crHourGlass = -11, crDrag = -12, crNoDrop = -13, crHSplit = -14, crVSplit = -15, crMultiDrag = -16, crSQLWait = -17,
		crNo = -18, crAppStart = -19, crHelp = -20, crHandPoint = -21, crSizeAll = -22
	}
	[Flags]
	public enum TControlStyle
	{
		csAcceptsControls = 1, csCaptureMouse = 2, csDesignInteractive = 4, csClickEvents = 8, csFramed = 16, csSetCaption = 32, csOpaque = 64,
		csDoubleClicks = 128, csFixedWidth = 256, csFixedHeight = 512, csNoDesignVisible = 1024, csReplicatable = 2048, csNoStdEvents = 4096,
		csDisplayDragImage = 8192, csReflector = 16384, csActionClient = 32768, csMenuEvents = 65536, csNeedsBorderPaint = 131072, csParentBackground = 262144
	}
	[Flags]
	public enum TControlState
	{
		csLButtonDown = 1, csClicked = 2, csPalette = 4, csReadingState = 8, csAlignmentNeeded = 16, csFocusing = 32, csCreating = 64,
		csPaintCopy = 128, csCustomPaint = 256, csDestroyingHandle = 512, csDocking = 1024
	}
	public enum TDragMode { dmManual, dmAutomatic }
	public enum TDragKind { dkDrag, dkDock }
	public enum TDragState { dsDragEnter, dsDragLeave, dsDragMove }
	public enum TBevelCut { bvNone, bvLowered, bvRaised, bvSpace }
	public enum TBevelKind { bkNone, bkTile, bkSoft, bkFlat }
	[Flags]
	public enum TBevelEdges { beLeft = 1, beTop = 2, beRight = 4, beBottom = 8 }
	public enum TBorderStyle { bsNone, bsSingle, bsSizeable, bsDialog, bsToolWindow, bsSizeToolWin }

	public delegate void TMouseEvent(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y);
	public delegate void TMouseMoveEvent(object Sender, TShiftState Shift, int X, int Y);
	public delegate void TKeyEvent(object Sender, ref ushort Key, TShiftState Shift);
	public delegate void TKeyPressEvent(object Sender, ref char Key);
	public delegate void TDragOverEvent(object Sender, object Source, int X, int Y, TDragState State, ref bool Accept);
	public delegate void TDragDropEvent(object Sender, object Source, int X, int Y);
	public delegate void TStartDragEvent(object Sender, ref TDragObject DragObject);
	public delegate void TEndDragEvent(object Sender, object Target, int X, int Y);
	public delegate void TStartDockEvent(object Sender, ref TDragDockObject DragObject);
	public delegate void TContextPopupEvent(object Sender, TPoint MousePos, ref bool Handled);

	public class TDragObject { }
	public class TDragDockObject : TDragObject { }

	public struct TCreateParams
	{
		public string Caption;
		public uint Style, ExStyle;
		public int X, Y, Width, Height;
		public IntPtr WndParent;
	}

	public class TSizeConstraints
	{
		public int MaxHeight, MaxWidth, MinHeight, MinWidth;
	}

	public class TControl : Component, IVclComponent, IPersistent
	{
		internal TWinControl FParent;
		internal int FLeft, FTop, FWidth, FHeight;
		internal bool FVisible = true, FEnabled = true;
		TAlign FAlign;
		TAnchors FAnchors = TAnchors.akLeft | TAnchors.akTop;
		internal TColor FColor = TColor.clBtnFace;
		internal TFont FFont;
		internal string FCaption = "";
		internal TCursor FCursor;
		internal TControlStyle FControlStyle = TControlStyle.csCaptureMouse | TControlStyle.csClickEvents | TControlStyle.csSetCaption | TControlStyle.csDoubleClicks;
		internal TControlState FControlState;
		TSizeConstraints FConstraints = new TSizeConstraints();

		public TControl(Component AOwner)
		{
			FFont = new TFont();
			FFont.OnChange = delegate { ParentFont = false; FontChanged(); Notify(CM_FONTCHANGED); };
			TComponentHelper.Create(this, AOwner);
		}

		public string Name { get { return TComponentHelper.GetName(this); } set { TComponentHelper.SetName(this, value); } }
		public TComponentState ComponentState { get { return TComponentHelper.get_ComponentState(this); } }
		public void FreeNotification(Component AComponent) { TComponentHelper.FreeNotification(this, AComponent); }
		public string Hint { get; set; } = "";
		public bool DesktopFont { get; set; }
		bool FShowHint;
		public bool ShowHint { get { return FShowHint; } set { if (FShowHint != value) { FShowHint = value; ParentShowHint = false; } } }
		internal bool HintShown() { return ParentShowHint && FParent != null ? FParent.HintShown() : FShowHint; }
		public bool ParentShowHint { get; set; } = true;
		public bool ParentColor { get; set; }
		public bool ParentFont { get; set; } = true;
		public TPopupMenu PopupMenu { get; set; }
		public TDragMode DragMode { get; set; }
		public TDragKind DragKind { get; set; }
		public TCursor DragCursor { get; set; } = TCursor.crDrag;
		/// <summary>
		/// The setter ignores its value, and nothing here reads Constraints, so SetBounds never
		/// clamps a size. In the VCL, the setter copies the given constraints with Assign, and
		/// SetBounds checks each new size against them.
		/// </summary>
		public TSizeConstraints Constraints { get { return FConstraints; } set { } }
		public TControlStyle ControlStyle { get { return FControlStyle; } set { FControlStyle = value; } }
		TAction FAction;
		public TAction Action
		{
			get { return FAction; }
			set
			{
				if (FAction != null)
					FAction.FClients.Remove(this);
				FAction = value;
				if (value == null)
					return;
				value.FClients.Add(this);
				Enabled = value.Enabled;
				Visible = value.Visible;
				if (value.Caption.Length > 0)
					Caption = value.Caption;
				if (value.Hint.Length > 0)
					Hint = value.Hint;
			}
		}

		public TNotifyEvent OnClick { get; set; }
		public TNotifyEvent OnDblClick { get; set; }
		public TNotifyEvent OnResize { get; set; }
		public TMouseEvent OnMouseDown { get; set; }
		public TMouseMoveEvent OnMouseMove { get; set; }
		public TMouseEvent OnMouseUp { get; set; }
		public TNotifyEvent OnMouseEnter { get; set; }
		public TNotifyEvent OnMouseLeave { get; set; }
		public TDragOverEvent OnDragOver { get; set; }
		public TDragDropEvent OnDragDrop { get; set; }
		public TStartDragEvent OnStartDrag { get; set; }
		public TEndDragEvent OnEndDrag { get; set; }
		/// <summary>
		/// OnStartDock and OnEndDock are stored but never raised here. BeginDrag always takes the
		/// plain drag path, whatever DragKind holds. In the VCL, DragKind dkDock makes BeginDrag
		/// start a docking operation instead.
		/// </summary>
		public TStartDockEvent OnStartDock { get; set; }
		public TEndDragEvent OnEndDock { get; set; }
		public TContextPopupEvent OnContextPopup { get; set; }

		[Browsable(false)]
		public TWinControl Parent { get { return FParent; } set { if (FParent != value) SetParent(value); } }

		protected internal virtual void SetParent(TWinControl AParent)
		{
			if (FParent != null)
				FParent.RemoveControl(this);
			if (AParent != null)
			{
				AParent.InsertControl(this);
				TakeParentFont();
			}
		}

		internal void TakeParentFont()
		{
			if (!ParentFont || FParent == null)
				return;
			FFont.Assign(FParent.Font);
			ParentFont = true;
		}

		public virtual int Left { get { return FLeft; } set { SetBounds(value, Top, Width, Height); } }
		public virtual int Top { get { return FTop; } set { SetBounds(Left, value, Width, Height); } }
		public virtual int Width { get { return FWidth; } set { SetBounds(Left, Top, value, Height); } }
		public virtual int Height { get { return FHeight; } set { SetBounds(Left, Top, Width, value); } }
		public TRect BoundsRect { get { return new TRect(Left, Top, Left + Width, Top + Height); } set { SetBounds(value.Left, value.Top, value.Right - value.Left, value.Bottom - value.Top); } }
		public virtual int ClientWidth { get { return Width; } set { Width = value; } }
		public virtual int ClientHeight { get { return Height; } set { Height = value; } }
		public TRect ClientRect { get { return new TRect(0, 0, ClientWidth, ClientHeight); } }

		public virtual void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			bool sized = AWidth != FWidth || AHeight != FHeight;
			if (ALeft == FLeft && ATop == FTop && !sized)
				return;
			Invalidate();
			FLeft = ALeft; FTop = ATop; FWidth = AWidth; FHeight = AHeight;
			Invalidate();
			if (sized)
				DoResize();
			if (FAlign != TAlign.alNone && FParent != null)
				FParent.Realign();
		}

		public bool Visible { get { return FVisible; } set { if (FVisible != value) { VisibleChanging(); SetVisible(value); Notify(CM_VISIBLECHANGED); } } }
		internal virtual void SetVisible(bool Value)
		{
			if (!Value)
				Invalidate();
			FVisible = Value;
			if (Value)
				Invalidate();
			if (FAlign != TAlign.alNone && FParent != null)
				FParent.Realign();
		}
		protected internal virtual void VisibleChanging() { }

		/// <summary>
		/// No CM_ENABLEDCHANGED is sent when Enabled changes, so a handler marked for that message
		/// never runs from here. The VCL performs that message on every change of Enabled.
		/// </summary>
		public bool Enabled { get { return FEnabled; } set { if (FEnabled != value) SetEnabled(value); } }
		protected internal virtual void SetEnabled(bool Value)
		{
			FEnabled = Value;
			Invalidate();
		}

		public TAlign Align { get { return FAlign; } set { if (FAlign != value) { FAlign = value; AlignChanged(); } } }
		public TAnchors Anchors { get { return FAnchors; } set { FAnchors = value; AlignChanged(); } }
		internal virtual void AlignChanged()
		{
			if (FParent != null)
				FParent.Realign();
		}

		public TColor Color { get { return FColor; } set { FColor = value; ParentColor = false; ColorChanged(); } }
		internal virtual void ColorChanged() { Invalidate(); }

		public TFont Font { get { return FFont; } set { if (value != null && value != FFont) { FFont.Assign(value); ParentFont = false; FontChanged(); Notify(CM_FONTCHANGED); } } }
		internal virtual void FontChanged() { Invalidate(); }

		public TCursor Cursor { get { return FCursor; } set { FCursor = value; CursorChanged(); } }
		internal virtual void CursorChanged()
		{
			if (FParent != null && FParent.FMouseControl == this)
				FParent.FWindow.Cursor = TWinControl.ToCursor(FCursor);
		}

		public string Caption { get { return GetText(); } set { if (GetText() != (value ?? "")) { SetText(value); Notify(CM_TEXTCHANGED); } } }
		public string Text { get { return Caption; } set { Caption = value; } }
		internal virtual string GetText() { return FCaption; }
		internal virtual void SetText(string Value)
		{
			FCaption = Value ?? "";
			Invalidate();
		}

		public virtual void Invalidate()
		{
			if (FParent != null && FVisible)
				FParent.InvalidateRect(BoundsRect);
		}
		public virtual void Repaint()
		{
			Invalidate();
			Update();
		}
		public virtual void Update()
		{
			if (FParent != null)
				FParent.Update();
		}
		public void Show() { Visible = true; }
		public void Hide() { Visible = false; }
		public virtual void BringToFront()
		{
			if (FParent != null)
				FParent.ChangeOrder(this, true);
		}
		public virtual void SendToBack()
		{
			if (FParent != null)
				FParent.ChangeOrder(this, false);
		}

		public virtual TPoint ClientOrigin
		{
			get
			{
				if (FParent == null)
					return new TPoint(Left, Top);
				TPoint p = FParent.ClientOrigin;
				return new TPoint(p.X + Left, p.Y + Top);
			}
		}
		public TPoint ClientToScreen(TPoint Point)
		{
			TPoint o = ClientOrigin;
			return new TPoint(Point.X + o.X, Point.Y + o.Y);
		}
		public TPoint ScreenToClient(TPoint Point)
		{
			TPoint o = ClientOrigin;
			return new TPoint(Point.X - o.X, Point.Y - o.Y);
		}

		internal virtual TWinControl WindowParent() { return FParent; }

		public int Perform(int Msg, int WParam, int LParam)
		{
			TMessage m = new TMessage();
			m.Msg = Msg;
			m.WParam = WParam;
			m.LParam = LParam;
			Send(Msg, ref m);
			return m.Result;
		}

		public int Perform(uint Msg, int WParam, int LParam)
		{
			return Perform((int)Msg, WParam, LParam);
		}

		static Dictionary<Type, Dictionary<int, MethodInfo>> FHandlers = new Dictionary<Type, Dictionary<int, MethodInfo>>();

		static MethodInfo Handler(Type T, int Msg)
		{
			Dictionary<int, MethodInfo> map;
			lock (FHandlers)
			{
				if (!FHandlers.TryGetValue(T, out map))
				{
					map = new Dictionary<int, MethodInfo>();
					for (Type t = T; t != null && t != typeof(Component); t = t.BaseType)
						foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							foreach (MessageMethodAttribute a in m.GetCustomAttributes(typeof(MessageMethodAttribute), false))
								if (!map.ContainsKey(a.Message) && m.GetParameters().Length == 1)
									map[a.Message] = m;
					FHandlers[T] = map;
				}
			}
			MethodInfo h;
			map.TryGetValue(Msg, out h);
			return h;
		}

		// Calls the handler marked with the message's number, the most derived one; the record is converted by field names when the handler takes another.
		internal bool Send<T>(int Msg, ref T Message) where T : struct
		{
			MethodInfo h = Handler(GetType(), Msg);
			if (h == null)
				return false;
			Type p = h.GetParameters()[0].ParameterType.GetElementType();
			object[] a = { p == typeof(T) ? (object)Message : Convert(Message, p) };
			h.Invoke(this, a);
			Message = p == typeof(T) ? (T)a[0] : (T)Convert(a[0], typeof(T));
			return true;
		}

		static object Convert(object Source, Type To)
		{
			object r = Activator.CreateInstance(To);
			foreach (FieldInfo f in Source.GetType().GetFields())
			{
				FieldInfo t = To.GetField(f.Name);
				if (t != null && t.FieldType == f.FieldType)
					t.SetValue(r, f.GetValue(Source));
			}
			return r;
		}

		internal void Notify(int Msg)
		{
			TMessage m = new TMessage();
			m.Msg = Msg;
			Send(Msg, ref m);
		}

		protected internal virtual void WndProc(ref TMessage Message)
		{
			Dispatch(ref Message);
		}
		/// <summary>
		/// A message with no handler marked for its number goes nowhere here, and Perform then
		/// returns 0. In the VCL, Dispatch passes such a message to DefaultHandler, which for a
		/// windowed control calls its window procedure.
		/// </summary>
		public virtual void Dispatch(ref TMessage Message)
		{
			Send(Message.Msg, ref Message);
		}

		[MessageMethod(CM_HITTEST)]
		public virtual void CMHitTest(ref TWMPosition Message) { Message.Result = 1; }
		[MessageMethod(CM_VISIBLECHANGED)]
		public virtual void CMVisibleChanged(ref TMessage Message) { }
		[MessageMethod(CM_TEXTCHANGED)]
		public virtual void CMTextChanged(ref TMessage Message) { }
		[MessageMethod(CM_FONTCHANGED)]
		public virtual void CMFontChanged(ref TMessage Message) { }
		[MessageMethod(CM_MOUSEENTER)]
		public virtual void CMMouseEnter(ref TMessage Message)
		{
			if (OnMouseEnter != null)
				OnMouseEnter(this);
		}
		[MessageMethod(CM_MOUSELEAVE)]
		public virtual void CMMouseLeave(ref TMessage Message)
		{
			if (OnMouseLeave != null)
				OnMouseLeave(this);
		}

		internal const int CM_HITTEST = 0xB00A, CM_VISIBLECHANGED = 0xB00B, CM_FONTCHANGED = 0xB011, CM_TEXTCHANGED = 0xB012, CM_MOUSEENTER = 0xB013, CM_MOUSELEAVE = 0xB014,
			CM_ENTER = 0xB01A, CM_EXIT = 0xB01B, CN_DRAWITEM = 0xBC2B, WM_SIZE = 5, WM_CHAR = 0x102, WM_ERASEBKGND = 0x14;

		internal bool EraseBackground(Graphics G)
		{
			if (Handler(GetType(), WM_ERASEBKGND) == null)
				return false;
			TCanvas c = new TCanvas();
			c.Graphics = G;
			object m = new TWMEraseBkgnd();
			FieldInfo dc = typeof(TWMEraseBkgnd).GetField("DC");
			dc.SetValue(m, dc.FieldType == typeof(IntPtr) ? (object)new IntPtr(c.Handle) : c.Handle);
			typeof(TWMEraseBkgnd).GetField("Msg").SetValue(m, WM_ERASEBKGND);
			TWMEraseBkgnd e = (TWMEraseBkgnd)m;
			Send(WM_ERASEBKGND, ref e);
			c.Graphics = null;
			return e.Result != 0;
		}

		internal bool HitTest(int X, int Y)
		{
			TWMPosition m = new TWMPosition();
			m.Msg = CM_HITTEST;
			m.XPos = (short)X;
			m.YPos = (short)Y;
			if (!Send(CM_HITTEST, ref m))
				return true;
			return m.Result != 0;
		}

		public virtual bool HasParent() { return FParent != null; }

		protected internal virtual void Loaded() { TComponentHelper.Loaded(this); }
		protected internal virtual void Notification(Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
			if (Operation == TOperation.opRemove && AComponent == PopupMenu)
				PopupMenu = null;
		}
		protected internal virtual void DefineProperties(TFiler Filer) { }
		protected internal virtual void AssignTo(MarshalByRefObject Dest) { TPersistentHelper.AssignTo(this, Dest); }
		public virtual void Assign(MarshalByRefObject Source) { TPersistentHelper.Assign(this, Source); }
		protected internal virtual void SetName(string NewName) { TComponentHelper.SetName(this, NewName); }
		protected internal virtual void ValidateRename(Component AComponent, string CurName, string NewName) { TComponentHelper.ValidateRename(this, AComponent, CurName, NewName); }
		protected internal virtual void ValidateContainer(Component AComponent) { TComponentHelper.ValidateContainer(this, AComponent); }
		protected internal virtual void ValidateInsert(Component AComponent) { TComponentHelper.ValidateInsert(this, AComponent); }
		protected internal virtual void SetChildOrder(Component Child, int Order) { }
		protected internal virtual void ReadState(TReader Reader) { TComponentHelper.ReadState(this, Reader); }
		protected internal virtual void WriteState(TWriter Writer) { TComponentHelper.WriteState(this, Writer); }
		protected internal virtual Component GetChildOwner() { return null; }
		protected internal virtual Component GetChildParent() { return this; }
		public virtual Component GetParentComponent() { return FParent; }
		public virtual void SetParentComponent(Component Value) { Parent = Value as TWinControl; }
		void IVclComponent.Loaded() { Loaded(); }
		void IVclComponent.SetName(string NewName) { SetName(NewName); }
		void IVclComponent.GetChildren(TGetChildProc Proc, Component Root) { GetChildren(Proc, Root); }
		Component IVclComponent.GetChildOwner() { return GetChildOwner(); }
		Component IVclComponent.GetChildParent() { return GetChildParent(); }
		void IVclComponent.Notification(Component AComponent, TOperation Operation) { Notification(AComponent, Operation); }
		void IVclComponent.PaletteCreated() { }
		void IVclComponent.ReadState(TReader Reader) { ReadState(Reader); }
		void IVclComponent.SetChildOrder(Component Child, int Order) { SetChildOrder(Child, Order); }
		void IVclComponent.Updating() { TComponentHelper.Updating(this); }
		void IVclComponent.Updated() { TComponentHelper.Updated(this); }
		void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName) { ValidateRename(AComponent, CurName, NewName); }
		void IVclComponent.ValidateContainer(Component AComponent) { ValidateContainer(AComponent); }
		void IVclComponent.ValidateInsert(Component AComponent) { ValidateInsert(AComponent); }
		void IVclComponent.WriteState(TWriter Writer) { WriteState(Writer); }
		void IPersistent.AssignTo(MarshalByRefObject Dest) { AssignTo(Dest); }
		void IPersistent.DefineProperties(TFiler Filer) { DefineProperties(Filer); }
		MarshalByRefObject IPersistent.GetOwner() { return TComponentHelper.get_Owner(this); }
		protected internal virtual void GetChildren(TGetChildProc Proc, Component Root) { }
		public static string ClassName(TClass AClass) { return AClass.InstanceType.Name; }
		/// <summary>
		/// Only the flag is stored here. In the VCL, turning AutoSize on also adjusts the control's
		/// size to fit its contents.
		/// </summary>
		protected internal virtual void SetAutoSize(bool Value) { FAutoSize = Value; }
		bool FAutoSize;
		public bool AutoSize { get { return FAutoSize; } set { if (FAutoSize != value) SetAutoSize(value); } }
		public virtual void AdjustBounds() { }

		protected internal virtual void Resize()
		{
			if (OnResize != null)
				OnResize(this);
		}
		protected internal virtual void Click()
		{
			if (OnClick != null)
				OnClick(this);
			else if (FAction != null && FAction.Enabled)
				FAction.Execute();
		}
		protected internal virtual void DblClick()
		{
			if (OnDblClick != null)
				OnDblClick(this);
		}
		protected internal virtual void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (OnMouseDown != null)
				OnMouseDown(this, Button, Shift, X, Y);
		}
		protected internal virtual void MouseMove(TShiftState Shift, int X, int Y)
		{
			if (OnMouseMove != null)
				OnMouseMove(this, Shift, X, Y);
		}
		protected internal virtual void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (OnMouseUp != null)
				OnMouseUp(this, Button, Shift, X, Y);
		}
		internal virtual void DoResize() { Resize(); }
		internal virtual void DoClick() { Click(); }
		internal virtual void DoDblClick() { DblClick(); }
		internal virtual void DoMouseDown(TMouseButton Button, TShiftState Shift, int X, int Y) { MouseDown(Button, Shift, X, Y); }
		internal virtual void DoMouseMove(TShiftState Shift, int X, int Y) { MouseMove(Shift, X, Y); }
		internal virtual void DoMouseUp(TMouseButton Button, TShiftState Shift, int X, int Y) { MouseUp(Button, Shift, X, Y); }

		internal void ContextPopup(int X, int Y)
		{
			bool handled = false;
			if (OnContextPopup != null)
				OnContextPopup(this, new TPoint(X, Y), ref handled);
			if (!handled && PopupMenu != null)
			{
				TPoint p = ClientToScreen(new TPoint(X, Y));
				PopupMenu.PopupComponent = this;
				PopupMenu.Popup(p.X, p.Y);
			}
		}

		public bool stored_Caption() { return true; }
		public bool stored_Hint() { return Hint.Length > 0; }
		public bool stored_Visible() { return true; }
		public bool stored_Enabled() { return true; }
		public bool stored_ShowHint() { return !ParentShowHint; }
		public bool stored_Color() { return !ParentColor; }
		public bool stored_Font() { return !ParentFont; }
		public bool stored_OnClick() { return true; }
		public bool stored_Anchors() { return FAnchors != (TAnchors.akLeft | TAnchors.akTop); }
		public bool stored_Ctl3D() { return true; }

		static TControl()
		{
			Win32Calls.Register();
		}

		// Dragging within the source's form: the source keeps the mouse; the control under it is asked through OnDragOver and gets OnDragDrop.
		static TControl FDragControl, FDragTarget;
		static Point FDragStart;
		static int FDragThreshold;
		internal static bool FDragActive, FDragAccept;

		public void BeginDrag(bool Immediate, int Threshold = -1)
		{
			FDragControl = this;
			FDragTarget = null;
			FDragAccept = false;
			FDragThreshold = Immediate ? 0 : Threshold < 0 ? 5 : Threshold;
			FDragStart = WF.Cursor.Position;
			FDragActive = false;
			TWinControl w = WindowParent();
			if (w != null)
				w.FWindow.Capture = true;
			if (Immediate)
				DragMove();
		}

		public bool Dragging() { return FDragControl == this; }
		internal static bool InDrag { get { return FDragControl != null; } }

		static TControl DragTarget(out int X, out int Y)
		{
			Point p = WF.Cursor.Position;
			X = Y = 0;
			TControl top = FDragControl;
			while (top.Parent != null)
				top = top.Parent;
			TWinControl w = top as TWinControl;
			if (w == null)
				return null;
			WF.Control c = w.FWindow;
			if (!c.RectangleToScreen(c.ClientRectangle).Contains(p))
				return null;
			for (WF.Control child; (child = c.GetChildAtPoint(c.PointToClient(p), WF.GetChildAtPointSkip.Invisible)) != null; )
				c = child;
			while (c != null && !(c.Tag is TWinControl))
				c = c.Parent;
			if (c == null)
				return null;
			TWinControl t = (TWinControl)c.Tag;
			Point q = c.PointToClient(p);
			TControl g = t.ControlAtPos(new TPoint(q.X, q.Y), false);
			X = g == null ? q.X : q.X - g.Left;
			Y = g == null ? q.Y : q.Y - g.Top;
			return g ?? t;
		}

		internal static void DragMove()
		{
			Point p = WF.Cursor.Position;
			if (!FDragActive)
			{
				if (Math.Abs(p.X - FDragStart.X) < FDragThreshold && Math.Abs(p.Y - FDragStart.Y) < FDragThreshold)
					return;
				FDragActive = true;
				TDragObject o = null;
				if (FDragControl.OnStartDrag != null)
					FDragControl.OnStartDrag(FDragControl, ref o);
			}
			int x, y;
			TControl t = DragTarget(out x, out y);
			TDragState state = TDragState.dsDragMove;
			if (t != FDragTarget)
			{
				if (FDragTarget != null)
					FDragTarget.DoDragOver(FDragControl, x, y, TDragState.dsDragLeave);
				FDragTarget = t;
				state = TDragState.dsDragEnter;
			}
			FDragAccept = t != null && t.DoDragOver(FDragControl, x, y, state);
			TWinControl w = FDragControl.WindowParent();
			if (w != null)
				w.FWindow.Cursor = TWinControl.ToCursor(FDragAccept ? FDragControl.DragCursor : TCursor.crNoDrop);
		}

		internal static void DragFinish(bool Drop)
		{
			TControl source = FDragControl, target = null;
			int x = 0, y = 0;
			if (FDragActive)
				target = DragTarget(out x, out y);
			bool dropped = Drop && FDragActive && FDragAccept && target != null && target == FDragTarget;
			FDragControl = FDragTarget = null;
			TWinControl w = source.WindowParent();
			if (w != null)
			{
				w.FWindow.Capture = false;
				w.FWindow.Cursor = TWinControl.ToCursor(w.Cursor);
			}
			if (dropped && target.OnDragDrop != null)
				target.OnDragDrop(target, source, x, y);
			if (source.OnEndDrag != null)
				source.OnEndDrag(source, dropped ? target : null, x, y);
		}

		internal bool DoDragOver(object Source, int X, int Y, TDragState State)
		{
			if (OnDragOver == null)
				return false;
			bool accept = true;
			OnDragOver(this, Source, X, Y, State, ref accept);
			return accept;
		}

		public virtual void Destroy()
		{
			if (FParent != null)
				FParent.RemoveControl(this);
		}

		bool FDestroyed;
		protected override void Dispose(bool disposing)
		{
			if (disposing && !FDestroyed)
			{
				FDestroyed = true;
				Destroy();
			}
			base.Dispose(disposing);
		}
	}

	public class TWinControl : TControl
	{
		internal WF.Control FWindow;
		internal List<TControl> FControls = new List<TControl>();
		internal List<TControl> FWinControls = new List<TControl>();
		internal TControl FCaptureControl, FMouseControl;
		internal bool FPainting;
		bool FTabStop;

		public TWinControl(Component AOwner) : base(AOwner)
		{
			FWindow = MakeWindow();
			FWidth = FWindow.Width;
			FHeight = FWindow.Height;
			FWindow.Tag = this;
			// CreateParams runs only after Windows Forms has already made the handle, and the
			// record it fills is dropped, so styles set there change nothing. In the VCL,
			// CreateWnd calls CreateParams and creates the window from that record.
			FWindow.HandleCreated += delegate { TCreateParams p = new TCreateParams(); CreateParams(ref p); CreateWnd(); };
			FWindow.Paint += WindowPaint;
			FWindow.MouseDown += WindowMouseDown;
			FWindow.MouseMove += WindowMouseMove;
			FWindow.MouseUp += WindowMouseUp;
			FWindow.MouseLeave += delegate { SetMouseControl(null); };
			FWindow.KeyDown += WindowKeyDown;
			FWindow.KeyUp += WindowKeyUp;
			FWindow.KeyPress += WindowKeyPress;
			FWindow.Enter += delegate { TWMNoParams m = new TWMNoParams(); m.Msg = CM_ENTER; Send(CM_ENTER, ref m); };
			FWindow.Leave += delegate { TWMNoParams m = new TWMNoParams(); m.Msg = CM_EXIT; Send(CM_EXIT, ref m); };
			FWindow.Resize += WindowResize;
			FWindow.Move += delegate { FLeft = FWindow.Left; FTop = FWindow.Top; };
			FWindow.Layout += delegate { AlignControls(); };
		}

		[Browsable(false)]
		public WF.Control Window { get { return FWindow; } }

		protected internal virtual WF.Control MakeWindow() { return new TControlWindow(); }

		public uint Handle { get { return (uint)(long)FWindow.Handle; } }
		public void HandleNeeded() { IntPtr h = FWindow.Handle; }
		protected internal virtual void CreateWnd() { }
		protected internal virtual void CreateParams(ref TCreateParams Params) { }

		public TNotifyEvent OnEnter { get; set; }
		public TNotifyEvent OnExit { get; set; }
		public TKeyEvent OnKeyDown { get; set; }
		public TKeyEvent OnKeyUp { get; set; }
		public TKeyPressEvent OnKeyPress { get; set; }

		public bool TabStop { get { return FTabStop; } set { FTabStop = value; FWindow.TabStop = value; } }
		public TTabOrder TabOrder { get { return (TTabOrder)FWindow.TabIndex; } set { FWindow.TabIndex = (int)value; } }
		public bool Ctl3D { get; set; } = true;
		public bool ParentCtl3D { get; set; } = true;
		/// <summary>
		/// DoubleBuffered is only stored here, since the default window always paints
		/// double-buffered. In the VCL, this property decides whether painting goes through an
		/// offscreen bitmap.
		/// </summary>
		public bool DoubleBuffered { get; set; }
		public bool ParentBackground { get; set; }
		/// <summary>
		/// The bevel properties and BorderWidth are only stored here and never change the window.
		/// In the VCL, BevelKind adds a bevel around the control and BorderWidth shrinks its client
		/// area.
		/// </summary>
		public TBevelCut BevelInner { get; set; }
		public TBevelCut BevelOuter { get; set; } = TBevelCut.bvLowered;
		public TBevelKind BevelKind { get; set; }
		public TBevelEdges BevelEdges { get; set; } = TBevelEdges.beLeft | TBevelEdges.beTop | TBevelEdges.beRight | TBevelEdges.beBottom;
		public TBevelWidth BevelWidth { get; set; } = 1;
		public TBorderWidth BorderWidth { get; set; }

		public int ControlCount { get { return FControls.Count + FWinControls.Count; } }
		public TControl get_Controls(int Index)
		{
			return Index < FControls.Count ? FControls[Index] : FWinControls[Index - FControls.Count];
		}

		internal void InsertControl(TControl AControl)
		{
			AControl.FParent = this;
			TWinControl w = AControl as TWinControl;
			if (w != null)
			{
				FWinControls.Add(w);
				w.FWindow.Parent = FWindow;
				if (!(w.FWindow is WF.TabPage))
					w.FWindow.BringToFront();
			}
			else
			{
				FControls.Add(AControl);
				AControl.Invalidate();
			}
			if (AControl.Align != TAlign.alNone)
				Realign();
		}

		internal void RemoveControl(TControl AControl)
		{
			if (FCaptureControl == AControl)
				FCaptureControl = null;
			if (FMouseControl == AControl)
				FMouseControl = null;
			TWinControl w = AControl as TWinControl;
			if (w != null)
			{
				FWinControls.Remove(w);
				w.FWindow.Parent = null;
			}
			else
			{
				AControl.Invalidate();
				FControls.Remove(AControl);
			}
			AControl.FParent = null;
		}

		internal void ChangeOrder(TControl AControl, bool Front)
		{
			TWinControl w = AControl as TWinControl;
			if (w != null)
			{
				if (Front)
					w.FWindow.BringToFront();
				else
					w.FWindow.SendToBack();
				return;
			}
			FControls.Remove(AControl);
			if (Front)
				FControls.Add(AControl);
			else
				FControls.Insert(0, AControl);
			AControl.Invalidate();
		}

		/// <summary>
		/// AllowWinControls is ignored here, and only non-windowed children are searched. In the
		/// VCL, passing true also lets a windowed child be returned.
		/// </summary>
		public TControl ControlAtPos(TPoint Pos, bool AllowDisabled, bool AllowWinControls = false)
		{
			for (int i = FControls.Count - 1; i >= 0; i--)
			{
				TControl c = FControls[i];
				if (c.Visible && (AllowDisabled || c.Enabled) && Pos.X >= c.Left && Pos.Y >= c.Top && Pos.X < c.Left + c.Width && Pos.Y < c.Top + c.Height && c.HitTest(Pos.X - c.Left, Pos.Y - c.Top))
					return c;
			}
			return null;
		}

		public TControl FindChildControl(string ControlName)
		{
			foreach (TControl c in FWinControls)
				if (string.Equals(c.Name, ControlName, StringComparison.OrdinalIgnoreCase))
					return c;
			foreach (TControl c in FControls)
				if (string.Equals(c.Name, ControlName, StringComparison.OrdinalIgnoreCase))
					return c;
			return null;
		}

		public override int Left { get { return FWindow.Left; } set { FWindow.Left = value; } }
		public override int Top { get { return FWindow.Top; } set { FWindow.Top = value; } }
		public override int Width { get { return FWindow.Width; } set { SetBounds(Left, Top, value, Height); } }
		public override int Height { get { return FWindow.Height; } set { SetBounds(Left, Top, Width, value); } }
		public override int ClientWidth { get { return FWindow.ClientSize.Width; } set { FWindow.ClientSize = new Size(value, FWindow.ClientSize.Height); } }
		public override int ClientHeight { get { return FWindow.ClientSize.Height; } set { FWindow.ClientSize = new Size(FWindow.ClientSize.Width, value); } }

		public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			FWindow.SetBounds(ALeft, ATop, AWidth, AHeight);
		}

		void WindowResize(object sender, EventArgs e)
		{
			FLeft = FWindow.Left;
			FTop = FWindow.Top;
			if (FWidth == FWindow.Width && FHeight == FWindow.Height)
				return;
			FWidth = FWindow.Width;
			FHeight = FWindow.Height;
			TWMSize m = new TWMSize();
			m.Msg = WM_SIZE;
			m.Width = (short)FWidth;
			m.Height = (short)FHeight;
			Send(WM_SIZE, ref m);
		}

		internal override void SetVisible(bool Value)
		{
			FVisible = Value;
			FWindow.Visible = Value;
		}

		protected internal override void SetEnabled(bool Value)
		{
			FEnabled = Value;
			FWindow.Enabled = Value;
		}

		internal override void AlignChanged()
		{
			WF.AnchorStyles a = WF.AnchorStyles.Left | WF.AnchorStyles.Top;
			if (Align == TAlign.alNone)
			{
				a = WF.AnchorStyles.None;
				if ((Anchors & TAnchors.akLeft) != 0) a |= WF.AnchorStyles.Left;
				if ((Anchors & TAnchors.akTop) != 0) a |= WF.AnchorStyles.Top;
				if ((Anchors & TAnchors.akRight) != 0) a |= WF.AnchorStyles.Right;
				if ((Anchors & TAnchors.akBottom) != 0) a |= WF.AnchorStyles.Bottom;
			}
			FWindow.Anchor = a;
			base.AlignChanged();
		}

		internal void Realign()
		{
			FWindow.PerformLayout();
		}

		protected internal override void Loaded()
		{
			base.Loaded();
			Realign();
		}

		Size FAnchorSize;
		bool FAligning;

		static readonly TAlign[] AlignOrder = { TAlign.alTop, TAlign.alBottom, TAlign.alLeft, TAlign.alRight, TAlign.alClient };

		// Lays out the aligned children, windowed or not: top, bottom, left, right, then client, each kind in the order of its place.
		internal void AlignControls()
		{
			if (FAligning || (ComponentState & TComponentState.csLoading) != 0)
				return;
			FAligning = true;
			try
			{
				Rectangle r = FWindow.DisplayRectangle;
				int dx = FAnchorSize.IsEmpty ? 0 : r.Width - FAnchorSize.Width, dy = FAnchorSize.IsEmpty ? 0 : r.Height - FAnchorSize.Height;
				FAnchorSize = r.Size;
				foreach (TControl c in FControls.ToArray())
					if (c.Align == TAlign.alNone && (dx != 0 || dy != 0))
					{
						TAnchors a = c.Anchors;
						int x = c.Left, y = c.Top, w = c.Width, h = c.Height;
						if ((a & TAnchors.akRight) != 0)
							if ((a & TAnchors.akLeft) != 0) w += dx; else x += dx;
						if ((a & TAnchors.akBottom) != 0)
							if ((a & TAnchors.akTop) != 0) h += dy; else y += dy;
						c.SetBounds(x, y, w, h);
					}
				List<TControl> all = new List<TControl>(FControls);
				all.AddRange(FWinControls);
				foreach (TAlign k in AlignOrder)
				{
					List<TControl> l = all.FindAll(c => c.Align == k && c.Visible);
					switch (k)
					{
						case TAlign.alTop: l = l.OrderBy(c => c.Top).ToList(); break;
						case TAlign.alBottom: l = l.OrderByDescending(c => c.Top + c.Height).ToList(); break;
						case TAlign.alLeft: l = l.OrderBy(c => c.Left).ToList(); break;
						case TAlign.alRight: l = l.OrderByDescending(c => c.Left + c.Width).ToList(); break;
					}
					foreach (TControl c in l)
						switch (k)
						{
							case TAlign.alTop: c.SetBounds(r.Left, r.Top, r.Width, c.Height); r.Y += c.Height; r.Height -= c.Height; break;
							case TAlign.alBottom: c.SetBounds(r.Left, r.Bottom - c.Height, r.Width, c.Height); r.Height -= c.Height; break;
							case TAlign.alLeft: c.SetBounds(r.Left, r.Top, c.Width, r.Height); r.X += c.Width; r.Width -= c.Width; break;
							case TAlign.alRight: c.SetBounds(r.Right - c.Width, r.Top, c.Width, r.Height); r.Width -= c.Width; break;
							case TAlign.alClient: c.SetBounds(r.Left, r.Top, r.Width, r.Height); break;
						}
				}
			}
			finally
			{
				FAligning = false;
			}
		}

		internal override void ColorChanged()
		{
			FWindow.BackColor = Borland.Vcl.Units.Graphics.ToColor(Color);
		}

		internal override void FontChanged()
		{
			FWindow.Font = Font.ToFont();
			foreach (TControl c in FControls.ToArray())
				c.TakeParentFont();
			foreach (TControl c in FWinControls.ToArray())
				c.TakeParentFont();
		}

		internal override void CursorChanged()
		{
			FWindow.Cursor = ToCursor(Cursor);
		}

		internal static WF.Cursor ToCursor(TCursor c)
		{
			switch (c)
			{
				// crNone gives the default arrow here, while the VCL hides the cursor for it.
				// crDrag and crMultiDrag also fall to the default arrow, whereas the VCL shows its
				// own drag cursors for them.
				case TCursor.crNone: return WF.Cursors.Default;
				case TCursor.crCross: return WF.Cursors.Cross;
				case TCursor.crIBeam: return WF.Cursors.IBeam;
				case TCursor.crSizeNESW: return WF.Cursors.SizeNESW;
				case TCursor.crSizeNS: return WF.Cursors.SizeNS;
				case TCursor.crSizeNWSE: return WF.Cursors.SizeNWSE;
				case TCursor.crSizeWE: return WF.Cursors.SizeWE;
				case TCursor.crUpArrow: return WF.Cursors.UpArrow;
				case TCursor.crHourGlass: case TCursor.crSQLWait: return WF.Cursors.WaitCursor;
				case TCursor.crNoDrop: case TCursor.crNo: return WF.Cursors.No;
				case TCursor.crHSplit: return WF.Cursors.HSplit;
				case TCursor.crVSplit: return WF.Cursors.VSplit;
				case TCursor.crAppStart: return WF.Cursors.AppStarting;
				case TCursor.crHelp: return WF.Cursors.Help;
				case TCursor.crHandPoint: return WF.Cursors.Hand;
				case TCursor.crSizeAll: return WF.Cursors.SizeAll;
				default: return WF.Cursors.Default;
			}
		}

		internal override string GetText() { return FWindow.Text; }
		internal override void SetText(string Value) { FWindow.Text = Value ?? ""; }

		public override void Invalidate() { FWindow.Invalidate(true); }
		internal void InvalidateRect(TRect R) { FWindow.Invalidate(new Rectangle(R.Left, R.Top, R.Right - R.Left, R.Bottom - R.Top)); }
		public override void Update() { FWindow.Update(); }
		public override void BringToFront() { FWindow.BringToFront(); }
		public override void SendToBack() { FWindow.SendToBack(); }

		public override TPoint ClientOrigin
		{
			get { Point p = FWindow.PointToScreen(Point.Empty); return new TPoint(p.X, p.Y); }
		}

		public bool Focused() { return FWindow.Focused; }
		public virtual bool CanFocus() { return FWindow.CanFocus; }
		public virtual void SetFocus() { FWindow.Focus(); }

		internal override TWinControl WindowParent() { return this; }

		internal void SetCapture(TControl AControl)
		{
			FCaptureControl = AControl;
			FWindow.Capture = AControl != null;
		}

		[MessageMethod(CM_ENTER)]
		public virtual void CMEnter(ref TWMNoParams Message) { DoEnter(); }
		[MessageMethod(CM_EXIT)]
		public virtual void CMExit(ref TWMNoParams Message) { DoExit(); }
		[MessageMethod(WM_SIZE)]
		public virtual void WMSize(ref TWMSize Message) { DoResize(); }
		[MessageMethod(WM_CHAR)]
		public virtual void WMChar(ref TWMKey Message)
		{
			char k = (char)Message.CharCode;
			KeyPress(ref k);
			Message.CharCode = (short)k;
			FCharAccepted = k != '\0';
		}
		bool FCharAccepted;

		protected internal virtual void DoEnter()
		{
			if (OnEnter != null)
				OnEnter(this);
		}
		protected internal virtual void DoExit()
		{
			if (OnExit != null)
				OnExit(this);
		}
		protected internal virtual void KeyDown(ref ushort Key, TShiftState Shift)
		{
			if (OnKeyDown != null)
				OnKeyDown(this, ref Key, Shift);
		}
		protected internal virtual void KeyUp(ref ushort Key, TShiftState Shift)
		{
			if (OnKeyUp != null)
				OnKeyUp(this, ref Key, Shift);
		}
		protected internal virtual void KeyPress(ref char Key)
		{
			if (OnKeyPress != null)
				OnKeyPress(this, ref Key);
		}

		internal static TShiftState KeyShift(WF.Keys k)
		{
			TShiftState s = 0;
			if ((k & WF.Keys.Shift) != 0) s |= TShiftState.ssShift;
			if ((k & WF.Keys.Control) != 0) s |= TShiftState.ssCtrl;
			if ((k & WF.Keys.Alt) != 0) s |= TShiftState.ssAlt;
			return s;
		}

		internal static TShiftState MouseShift(WF.MouseButtons b)
		{
			TShiftState s = KeyShift(WF.Control.ModifierKeys);
			if ((b & WF.MouseButtons.Left) != 0) s |= TShiftState.ssLeft;
			if ((b & WF.MouseButtons.Right) != 0) s |= TShiftState.ssRight;
			if ((b & WF.MouseButtons.Middle) != 0) s |= TShiftState.ssMiddle;
			return s;
		}

		static TMouseButton Button(WF.MouseButtons b)
		{
			return b == WF.MouseButtons.Right ? TMouseButton.mbRight : b == WF.MouseButtons.Middle ? TMouseButton.mbMiddle : TMouseButton.mbLeft;
		}

		void WindowKeyDown(object sender, WF.KeyEventArgs e)
		{
			ushort key = (ushort)e.KeyCode;
			KeyDown(ref key, KeyShift(e.Modifiers));
			if (key == 0)
				e.Handled = true;
		}

		void WindowKeyUp(object sender, WF.KeyEventArgs e)
		{
			ushort key = (ushort)e.KeyCode;
			KeyUp(ref key, KeyShift(e.Modifiers));
			if (key == 0)
				e.Handled = true;
		}

		void WindowKeyPress(object sender, WF.KeyPressEventArgs e)
		{
			TWMKey m = new TWMKey();
			m.Msg = WM_CHAR;
			m.CharCode = (short)e.KeyChar;
			FCharAccepted = false;
			Send(WM_CHAR, ref m);
			if (!FCharAccepted)
				e.Handled = true;
			else
				e.KeyChar = (char)m.CharCode;
		}

		internal virtual bool OwnMouseClicks { get { return FWindow is TControlWindow; } }

		TControl MouseTarget(int X, int Y)
		{
			if (FCaptureControl != null)
				return FCaptureControl;
			return ControlAtPos(new TPoint(X, Y), false) ?? this;
		}

		static WF.ToolTip FHints = new WF.ToolTip();

		void SetMouseControl(TControl c)
		{
			if (FMouseControl == c)
				return;
			TControl old = FMouseControl;
			FMouseControl = c;
			if (old != null)
				old.Notify(CM_MOUSELEAVE);
			if (c != null)
				c.Notify(CM_MOUSEENTER);
			string h = c != null && c.HintShown() ? c.Hint.Split('|')[0] : "";
			if (h.Length > 0 || FHints.GetToolTip(FWindow).Length > 0)
				FHints.SetToolTip(FWindow, h);
			FWindow.Cursor = ToCursor(c != null ? c.Cursor : Cursor);
		}

		void WindowMouseDown(object sender, WF.MouseEventArgs e)
		{
			TControl c = MouseTarget(e.X, e.Y);
			if (e.Button == WF.MouseButtons.Left && c.DragMode == TDragMode.dmAutomatic)
				c.BeginDrag(false);
			int x = e.X, y = e.Y;
			if (c != this)
			{
				x -= c.Left;
				y -= c.Top;
			}
			TShiftState shift = MouseShift(e.Button);
			bool dbl = e.Clicks >= 2 && (c.ControlStyle & TControlStyle.csDoubleClicks) != 0;
			if ((c.ControlStyle & TControlStyle.csCaptureMouse) != 0 && c != this)
				SetCapture(c);
			if (e.Button == WF.MouseButtons.Left && (c.ControlStyle & TControlStyle.csClickEvents) != 0)
				c.FControlState |= TControlState.csClicked;
			if (dbl)
			{
				shift |= TShiftState.ssDouble;
				if ((c.ControlStyle & TControlStyle.csClickEvents) != 0)
					c.DoDblClick();
			}
			c.DoMouseDown(Button(e.Button), shift, x, y);
		}

		void WindowMouseMove(object sender, WF.MouseEventArgs e)
		{
			if (InDrag)
			{
				DragMove();
				return;
			}
			TControl c = MouseTarget(e.X, e.Y);
			if (FCaptureControl == null)
				SetMouseControl(c);
			int x = e.X, y = e.Y;
			if (c != this)
			{
				x -= c.Left;
				y -= c.Top;
			}
			c.DoMouseMove(MouseShift(e.Button), x, y);
		}

		void WindowMouseUp(object sender, WF.MouseEventArgs e)
		{
			if (InDrag)
			{
				bool active = FDragActive;
				DragFinish(true);
				if (active)
					return;
			}
			TControl c = MouseTarget(e.X, e.Y);
			if (FCaptureControl != null)
				SetCapture(null);
			int x = e.X, y = e.Y;
			if (c != this)
			{
				x -= c.Left;
				y -= c.Top;
			}
			if ((c.FControlState & TControlState.csClicked) != 0)
			{
				c.FControlState &= ~TControlState.csClicked;
				if (e.Button == WF.MouseButtons.Left && x >= 0 && y >= 0 && x < c.Width && y < c.Height && (c != this || OwnMouseClicks))
					c.DoClick();
			}
			c.DoMouseUp(Button(e.Button), MouseShift(WF.Control.MouseButtons), x, y);
			if (e.Button == WF.MouseButtons.Right)
				c.ContextPopup(x, y);
		}

		internal virtual void PaintWindow(Graphics g) { }

		void WindowPaint(object sender, WF.PaintEventArgs e)
		{
			FPainting = true;
			try
			{
				PaintWindow(e.Graphics);
			}
			finally
			{
				FPainting = false;
			}
			PaintControls(e.Graphics, e.ClipRectangle);
		}

		internal void PaintControls(Graphics g, Rectangle Clip)
		{
			foreach (TControl c in FControls.ToArray())
			{
				TGraphicControl gc = c as TGraphicControl;
				if (gc == null || !gc.Visible || gc.Width <= 0 || gc.Height <= 0)
					continue;
				Rectangle r = new Rectangle(gc.Left, gc.Top, gc.Width, gc.Height);
				if (!r.IntersectsWith(Clip))
					continue;
				using (Bitmap bmp = new Bitmap(gc.Width, gc.Height))
				{
					using (Graphics bg = Graphics.FromImage(bmp))
						gc.PaintOn(bg);
					g.DrawImage(bmp, gc.Left, gc.Top);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing)
			{
				foreach (TControl c in FControls.ToArray())
					c.FParent = null;
				FControls.Clear();
				FWindow.Dispose();
			}
		}
	}

	class TControlWindow : WF.Control
	{
		public TControlWindow()
		{
			SetStyle(WF.ControlStyles.UserPaint | WF.ControlStyles.AllPaintingInWmPaint | WF.ControlStyles.OptimizedDoubleBuffer | WF.ControlStyles.ResizeRedraw | WF.ControlStyles.Selectable, true);
		}

		internal void NoFocus() { SetStyle(WF.ControlStyles.Selectable, false); }

		// The background is erased through the control's WM_ERASEBKGND handler when it has one.
		protected override void OnPaintBackground(WF.PaintEventArgs e)
		{
			TControl c = Tag as TControl;
			if (c != null && c.EraseBackground(e.Graphics))
				return;
			base.OnPaintBackground(e);
		}
	}

	public class TCustomControl : TWinControl
	{
		TWindowCanvas FCanvas;
		internal Graphics FPaintGraphics;

		public TCustomControl(Component AOwner) : base(AOwner)
		{
			FCanvas = new TWindowCanvas(this);
		}

		public TCanvas Canvas { get { return FCanvas.Get(); } }

		protected internal override void Resize()
		{
			FCanvas.Release();
			base.Resize();
		}

		internal override void PaintWindow(Graphics g)
		{
			FPaintGraphics = g;
			FCanvas.Begin(g);
			try
			{
				Paint();
			}
			finally
			{
				FCanvas.Release();
			}
		}

		protected internal virtual void Paint() { }
	}

	public class TGraphicControl : TControl
	{
		public class GraphicControlClassRef : __na21253d601aa31a4612b438b
		{
			public static GraphicControlClassRef Instance = new GraphicControlClassRef();
			protected static GraphicControlClassRef jo;

			public GraphicControlClassRef()
			{
				FInstanceTypeHandle = typeof(TGraphicControl).TypeHandle;
			}

			public virtual object CreateInstance(Component AOwner)
			{
				return Activator.CreateInstance(InstanceType, AOwner);
			}

			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return CreateInstance(AOwner);
			}
		}

		TCanvas FCanvas;
		bool FPaintingSelf;

		public TGraphicControl(Component AOwner) : base(AOwner)
		{
			FCanvas = new TCanvas();
		}

		Graphics FOwnGraphics;

		// Outside painting the canvas draws on the parent's window at the control's place.
		public TCanvas Canvas
		{
			get
			{
				if (!FPaintingSelf && FOwnGraphics == null && FParent != null)
				{
					FOwnGraphics = FParent.FWindow.CreateGraphics();
					FOwnGraphics.TranslateTransform(Left, Top);
					FCanvas.Graphics = FOwnGraphics;
				}
				return FCanvas;
			}
		}

		void ReleaseGraphics()
		{
			if (FOwnGraphics != null)
			{
				FOwnGraphics.Dispose();
				FCanvas.Graphics = null;
			}
			FOwnGraphics = null;
		}

		public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			ReleaseGraphics();
			base.SetBounds(ALeft, ATop, AWidth, AHeight);
		}

		internal void PaintOn(Graphics g)
		{
			ReleaseGraphics();
			FCanvas.Graphics = g;
			FPaintingSelf = true;
			try
			{
				DoPaint();
			}
			finally
			{
				FPaintingSelf = false;
				FCanvas.Graphics = null;
			}
		}

		internal virtual void DoPaint() { Paint(); }
		protected internal virtual void Paint() { }
	}

	public enum TTabOrder : short { }

	public struct TBevelWidth
	{
		int FValue;
		public static implicit operator TBevelWidth(int Value) { TBevelWidth r; r.FValue = Value; return r; }
		public static implicit operator int(TBevelWidth Value) { return Value.FValue; }
	}

	public struct TBorderWidth
	{
		int FValue;
		public static implicit operator TBorderWidth(int Value) { TBorderWidth r; r.FValue = Value; return r; }
		public static implicit operator int(TBorderWidth Value) { return Value.FValue; }
	}

	// A window's canvas: on the painting graphics while painting, else on graphics of its own.
	class TWindowCanvas : TCanvas
	{
		TWinControl FControl;
		Graphics FOwn;

		internal TWindowCanvas(TWinControl Control) { FControl = Control; }

		internal TCanvas Get()
		{
			if (Graphics == null)
			{
				FOwn = FControl.FWindow.CreateGraphics();
				Graphics = FOwn;
			}
			return this;
		}

		internal void Begin(Graphics G)
		{
			Release();
			Graphics = G;
		}

		internal void Release()
		{
			if (FOwn != null)
				FOwn.Dispose();
			FOwn = null;
			Graphics = null;
		}
	}

	public class TControlCanvas : TCanvas
	{
		TControl FControl;

		public TControl Control
		{
			get { return FControl; }
			set
			{
				FControl = value;
				TWinControl w = value as TWinControl ?? (value != null ? value.Parent : null);
				Graphics = w == null ? null : w.FWindow.CreateGraphics();
				if (w != null && w != value)
					Graphics.TranslateTransform(value.Left, value.Top);
			}
		}
	}
}
