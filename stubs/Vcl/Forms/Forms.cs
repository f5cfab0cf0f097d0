// Stands in for the Forms unit: forms, frames, scrolling controls, Application and Screen.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Borland.Delphi;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public enum TModalResult { mrNone, mrOk, mrCancel, mrAbort, mrRetry, mrIgnore, mrYes, mrNo, mrAll, mrNoToAll, mrYesToAll }
	public enum TCloseAction { caNone, caHide, caFree, caMinimize }
	public delegate void TCloseEvent(object Sender, ref TCloseAction Action);
	public delegate void TCloseQueryEvent(object Sender, ref bool CanClose);
	public enum TFormStyle { fsNormal, fsMDIChild, fsMDIForm, fsStayOnTop }
	public enum TFormBorderStyle { bsNone, bsSingle, bsSizeable, bsDialog, bsToolWindow, bsSizeToolWin }
	public enum TPosition { poDesigned, poDefault, poDefaultPosOnly, poDefaultSizeOnly, poScreenCenter, poDesktopCenter, poMainFormCenter, poOwnerFormCenter }
	public enum TWindowState { wsNormal, wsMinimized, wsMaximized }

	public class TControlScrollBar
	{
		TScrollingWinControl FControl;
		bool FVertical;

		internal TControlScrollBar(TScrollingWinControl Control, bool Vertical)
		{
			FControl = Control;
			FVertical = Vertical;
		}

		public int Position
		{
			get
			{
				Point P = FControl.Scrollable.AutoScrollPosition;
				return FVertical ? -P.Y : -P.X;
			}
			set
			{
				Point P = FControl.Scrollable.AutoScrollPosition;
				FControl.Scrollable.AutoScrollPosition = FVertical ? new Point(-P.X, value) : new Point(value, -P.Y);
				FControl.ScrollGraphicControls();
			}
		}
	}

	public class TScrollingWinControl : TWinControl
	{
		Point FScrollPos;

		public TScrollingWinControl(Component AOwner) : base(AOwner)
		{
			Scrollable.AutoScroll = true;
			Scrollable.Scroll += delegate { ScrollGraphicControls(); };
		}

		protected internal override WF.Control MakeWindow() { return new TScrollingWindow(); }

		internal WF.ScrollableControl Scrollable { get { return (WF.ScrollableControl)FWindow; } }

		public bool AutoScroll { get { return Scrollable.AutoScroll; } set { Scrollable.AutoScroll = value; } }
		public TControlScrollBar VertScrollBar { get { return new TControlScrollBar(this, true); } }

		public void ScrollInView(TControl AControl)
		{
			TWinControl W = AControl as TWinControl;
			if (W != null)
				Scrollable.ScrollControlIntoView(W.Window);
			ScrollGraphicControls();
		}

		// Windowless controls move with the scrolled contents, as the child windows do.
		internal void ScrollGraphicControls()
		{
			Point P = Scrollable.AutoScrollPosition;
			if (P == FScrollPos)
				return;
			foreach (TControl C in FControls)
				if (C.Align == TAlign.alNone)
				{
					C.FLeft += P.X - FScrollPos.X;
					C.FTop += P.Y - FScrollPos.Y;
				}
			FScrollPos = P;
			Invalidate();
		}

		internal override void PaintWindow(Graphics g)
		{
			ScrollGraphicControls();
		}
	}

	class TScrollingWindow : WF.ScrollableControl
	{
		public TScrollingWindow()
		{
			SetStyle(WF.ControlStyles.UserPaint | WF.ControlStyles.AllPaintingInWmPaint | WF.ControlStyles.OptimizedDoubleBuffer | WF.ControlStyles.ResizeRedraw | WF.ControlStyles.ContainerControl, true);
		}
	}

	public class TScrollBox : TScrollingWinControl
	{
		TBorderStyle FBorderStyle;

		public TScrollBox(Component AOwner) : base(AOwner)
		{
			SetBounds(0, 0, 185, 41);
			BorderStyle = TBorderStyle.bsSingle;
		}

		public TBorderStyle BorderStyle
		{
			get { return FBorderStyle; }
			set
			{
				FBorderStyle = value;
				FWindow.Invalidate();
			}
		}

		internal override void PaintWindow(Graphics g)
		{
			base.PaintWindow(g);
			if (FBorderStyle == TBorderStyle.bsSingle)
				WF.ControlPaint.DrawBorder3D(g, FWindow.ClientRectangle, WF.Border3DStyle.SunkenOuter);
		}
	}

	class TFormWindow : WF.Form
	{
		public TFormWindow()
		{
			SetStyle(WF.ControlStyles.UserPaint | WF.ControlStyles.AllPaintingInWmPaint | WF.ControlStyles.OptimizedDoubleBuffer | WF.ControlStyles.ResizeRedraw, true);
			StartPosition = WF.FormStartPosition.Manual;
		}
	}

	public class TCustomForm : TScrollingWinControl
	{
		public enum __n42ae3995bb5a27f8201ec102 { }
		public enum __n0be0df517a220723ab663310 { }
		public enum TCreateMode { }
		public enum CreateNewUnnamedParameter2 { }

		TModalResult FModalResult;
		bool FModal;
		TCloseAction FModalAction;
		TFormBorderStyle FBorderStyle = TFormBorderStyle.bsSizeable;
		TFormStyle FFormStyle;
		TWinControl FActiveControl;

		public TNotifyEvent OnCreate, OnDestroy, OnShow, OnHide, OnActivate, OnDeactivate, OnPaint;
		public TCloseEvent OnClose;
		public TCloseQueryEvent OnCloseQuery;
		public TPosition Position;
		public string HelpFile = "";

		public TCustomForm(Component AOwner) : this(AOwner, 0, default(__n42ae3995bb5a27f8201ec102))
		{
			TViewReader.ReadView(this);
			if (OnCreate != null) OnCreate(this);
		}

		public TCustomForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(__n42ae3995bb5a27f8201ec102))] __n42ae3995bb5a27f8201ec102 a) : base(AOwner)
		{
			FVisible = false;
			AutoScroll = false;
			Form.FormClosing += WindowClosing;
			Form.VisibleChanged += delegate
			{
				if (Form.Visible && OnShow != null) OnShow(this);
				if (!Form.Visible && OnHide != null) OnHide(this);
			};
			Form.Activated += delegate { if (OnActivate != null) OnActivate(this); };
			Form.Deactivate += delegate { if (OnDeactivate != null) OnDeactivate(this); };
			Borland.Vcl.Units.Forms.Screen.FForms.Add(this);
		}

		public TCustomForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(__n0be0df517a220723ab663310))] __n0be0df517a220723ab663310 a) : this(AOwner, Dummy, default(__n42ae3995bb5a27f8201ec102)) { }
		public TCustomForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(TCreateMode))] TCreateMode a) : this(AOwner, Dummy, default(__n42ae3995bb5a27f8201ec102)) { }
		public TCustomForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(CreateNewUnnamedParameter2))] CreateNewUnnamedParameter2 a) : this(AOwner, Dummy, default(__n42ae3995bb5a27f8201ec102)) { }
		public TCustomForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(TFormStyle.fsNormal)] TFormStyle a) : this(AOwner, Dummy, default(__n42ae3995bb5a27f8201ec102)) { }

		protected internal override WF.Control MakeWindow() { return new TFormWindow(); }

		WF.Form Form { get { return (WF.Form)FWindow; } }

		protected internal override void SetParent(TWinControl AParent)
		{
			Form.TopLevel = AParent == null;
			base.SetParent(AParent);
		}

		internal override void PaintWindow(Graphics g)
		{
			base.PaintWindow(g);
			if (OnPaint != null) OnPaint(this);
		}

		TWindowCanvas FCanvas;

		public TCanvas Canvas
		{
			get
			{
				if (FCanvas == null) FCanvas = new TWindowCanvas(this);
				return FCanvas.Get();
			}
		}

		public TModalResult ModalResult
		{
			get { return FModalResult; }
			set
			{
				FModalResult = value;
				if (FModal && value != TModalResult.mrNone)
					Form.BeginInvoke((Action)delegate
					{
						if (FModal && FModalResult != TModalResult.mrNone)
							Form.DialogResult = WF.DialogResult.OK;
					});
			}
		}

		public TFormBorderStyle BorderStyle
		{
			get { return FBorderStyle; }
			set
			{
				FBorderStyle = value;
				UpdateBorder();
			}
		}

		public TFormStyle FormStyle
		{
			get { return FFormStyle; }
			set
			{
				FFormStyle = value;
				Form.TopMost = value == TFormStyle.fsStayOnTop;
			}
		}

		void UpdateBorder()
		{
			Size Client = Form.ClientSize;
			bool Sizing = FBorderStyle == TFormBorderStyle.bsSingle || FBorderStyle == TFormBorderStyle.bsSizeable;
			Form.FormBorderStyle = (WF.FormBorderStyle)new[] { 0, 1, 4, 3, 5, 6 }[(int)FBorderStyle];
			Form.MinimizeBox = Form.MaximizeBox = Sizing;
			Form.ClientSize = Client;
		}

		public bool KeyPreview { get { return Form.KeyPreview; } set { Form.KeyPreview = value; } }
		public bool Active { get { return WF.Form.ActiveForm == Form; } }
		public TWindowState WindowState { get { return (TWindowState)(int)Form.WindowState; } set { Form.WindowState = new[] { WF.FormWindowState.Normal, WF.FormWindowState.Minimized, WF.FormWindowState.Maximized }[(int)value]; } }

		public TWinControl ActiveControl
		{
			get
			{
				WF.Control C = Form.ActiveControl;
				while (C is WF.ContainerControl && ((WF.ContainerControl)C).ActiveControl != null)
					C = ((WF.ContainerControl)C).ActiveControl;
				while (C != null && C != Form && !(C.Tag is TWinControl))
					C = C.Parent;
				return C != null && C != Form ? (TWinControl)C.Tag : FActiveControl;
			}
			set
			{
				FActiveControl = value;
				if (value != null && Form.Contains(value.Window))
					Form.ActiveControl = value.Window;
			}
		}

		void ApplyPosition()
		{
			Rectangle Area = WF.Screen.PrimaryScreen.WorkingArea;
			TCustomForm Center = null;
			if (Position == TPosition.poMainFormCenter || Position == TPosition.poOwnerFormCenter)
				Center = Position == TPosition.poOwnerFormCenter && TComponentHelper.get_Owner(this) is TCustomForm ? (TCustomForm)TComponentHelper.get_Owner(this) : Borland.Vcl.Units.Forms.Application.MainForm;
			if (Center != null && Center != this && Center.Form.Visible)
				Area = Center.Form.Bounds;
			else if (Position < TPosition.poScreenCenter)
				return;
			SetBounds(Area.Left + (Area.Width - Width) / 2, Area.Top + (Area.Height - Height) / 2, Width, Height);
		}

		internal override void SetVisible(bool Value)
		{
			if (Value && !Form.Visible && Form.TopLevel)
				ApplyPosition();
			base.SetVisible(Value);
			if (Value && Form.TopLevel)
				Form.Activate();
		}

		public virtual int ShowModal()
		{
			// The VCL raises EInvalidOperation with this message; this stub throws
			// InvalidOperationException instead.
			if (Form.Visible)
				throw new InvalidOperationException("Cannot make a visible window modal");
			ApplyPosition();
			FModalResult = TModalResult.mrNone;
			FModalAction = TCloseAction.caHide;
			FModal = true;
			FVisible = true;
			try
			{
				Form.ShowDialog();
			}
			finally
			{
				FModal = false;
				FVisible = false;
			}
			if (FModalAction == TCloseAction.caFree)
				Release();
			return (int)FModalResult;
		}

		public virtual bool CloseQuery()
		{
			bool CanClose = true;
			if (OnCloseQuery != null) OnCloseQuery(this, ref CanClose);
			return CanClose;
		}

		TCloseAction DoClose()
		{
			if (!CloseQuery())
				return TCloseAction.caNone;
			TCloseAction Action = TCloseAction.caHide;
			if (OnClose != null) OnClose(this, ref Action);
			return Action;
		}

		void WindowClosing(object Sender, WF.FormClosingEventArgs E)
		{
			if (FModal)
			{
				if (FModalResult == TModalResult.mrNone)
					FModalResult = TModalResult.mrCancel;
				FModalAction = DoClose();
				if (FModalAction == TCloseAction.caNone)
				{
					FModalResult = TModalResult.mrNone;
					E.Cancel = true;
				}
				return;
			}
			E.Cancel = true;
			Close();
		}

		public void Close()
		{
			if (FModal)
			{
				ModalResult = TModalResult.mrCancel;
				return;
			}
			TCloseAction Action = DoClose();
			if (Action == TCloseAction.caNone)
				return;
			if (this == Borland.Vcl.Units.Forms.Application.MainForm)
				Borland.Vcl.Units.Forms.Application.Terminate();
			else if (Action == TCloseAction.caHide)
				Hide();
			else if (Action == TCloseAction.caMinimize)
				WindowState = TWindowState.wsMinimized;
			else
				Release();
		}

		public void Release()
		{
			if (Form.IsHandleCreated)
				Form.BeginInvoke((Action)Dispose);
			else
				Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && Borland.Vcl.Units.Forms.Screen.FForms.Remove(this) && OnDestroy != null)
				OnDestroy(this);
			base.Dispose(disposing);
		}
	}

	public class TForm : TCustomForm
	{
		public TForm(Component AOwner) : base(AOwner) { }
		public TForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(__n42ae3995bb5a27f8201ec102))] __n42ae3995bb5a27f8201ec102 a) : base(AOwner, Dummy, a) { }
		public TForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(__n0be0df517a220723ab663310))] __n0be0df517a220723ab663310 a) : base(AOwner, Dummy, a) { }
		public TForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(TCreateMode))] TCreateMode a) : base(AOwner, Dummy, a) { }
		public TForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(CreateNewUnnamedParameter2))] CreateNewUnnamedParameter2 a) : base(AOwner, Dummy, a) { }
		public TForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(TFormStyle.fsNormal)] TFormStyle a) : base(AOwner, Dummy, a) { }

		public class __n5b1e0a34e8ae09a62a0eb5a3 : __na21253d601aa31a4612b438b
		{
			public static __n5b1e0a34e8ae09a62a0eb5a3 __nb235c1e93c71e7796b98d39c = new __n5b1e0a34e8ae09a62a0eb5a3();
			public __n5b1e0a34e8ae09a62a0eb5a3() { FInstanceTypeHandle = typeof(TForm).TypeHandle; }
			public virtual object __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(TCustomForm.__n42ae3995bb5a27f8201ec102))] TCustomForm.__n42ae3995bb5a27f8201ec102 a) { return new TForm(AOwner, Dummy, a); }
			public virtual object __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 a) { return new TForm(AOwner, Dummy, a); }
		}
	}

	public class TCustomFrame : TScrollingWinControl
	{
		public TCustomFrame(Component AOwner) : base(AOwner)
		{
			SetBounds(0, 0, 320, 240);
			TViewReader.ReadView(this);
		}
	}

	public class TFrame : TCustomFrame
	{
		public TFrame(Component AOwner) : base(AOwner) { }
	}

	public class TApplication : Component
	{
		public TCustomForm MainForm;
		public string HelpFile = "";
		public TIdleEvent OnIdle;

		bool FIdleHooked;

		internal void HookIdle()
		{
			if (!FIdleHooked)
				WF.Application.Idle += delegate { Idle(); };
			FIdleHooked = true;
		}

		public string ExeName { get { return System.Reflection.Assembly.GetEntryAssembly()?.Location ?? ""; } }

		public void Initialize() { }

		public void Run()
		{
			HookIdle();
			if (MainForm != null)
			{
				MainForm.Show();
				WF.Application.Run();
			}
		}

		public void ProcessMessages() { WF.Application.DoEvents(); }

		internal void Idle()
		{
			foreach (TCustomForm F in Borland.Vcl.Units.Forms.Screen.FForms.ToArray())
				if (F.Visible)
					for (int i = 0; i < F.ComponentCount; i++)
						if (TComponentHelper.get_Components(F, i) is TBasicAction)
							UpdateAction((TBasicAction)TComponentHelper.get_Components(F, i));
			bool Done = true;
			if (OnIdle != null) OnIdle(this, ref Done);
			// Done is never read afterwards. The VCL keeps calling idle handlers without waiting
			// for messages while Done is false; this stub does not.
			foreach (TApplicationEvents E in TApplicationEvents.FAll.ToArray())
				if (E.OnIdle != null) E.OnIdle(E, ref Done);
		}

		void UpdateAction(TBasicAction Action)
		{
			bool Handled = false;
			TAction A = Action as TAction;
			if (A != null && A.ActionList != null && A.ActionList.OnUpdate != null)
				A.ActionList.OnUpdate(Action, ref Handled);
			foreach (TApplicationEvents E in TApplicationEvents.FAll.ToArray())
				if (E.OnActionUpdate != null && !Handled) E.OnActionUpdate(Action, ref Handled);
			if (!Handled) Action.Update();
		}

		public void Terminate()
		{
			WF.Application.ExitThread();
		}

		public int MessageBox(string Text, string Caption, int Flags)
		{
			// Only the button and icon bits of Flags reach the box, so default-button and modality
			// flags are dropped, unlike the VCL, which passes all flags to Windows.
			return (int)WF.MessageBox.Show(Text, Caption, (WF.MessageBoxButtons)(Flags & 0xF), (WF.MessageBoxIcon)(Flags & 0xF0));
		}

		/// <summary>
		/// These always return false here, where the VCL hands the request to the help system.
		/// </summary>
		public bool HelpJump(string JumpID) { return false; }
		public bool HelpContext(THelpContext Context) { return false; }
	}

	public class TScreen : Component
	{
		internal List<TCustomForm> FForms = new List<TCustomForm>();

		public int Width { get { return WF.Screen.PrimaryScreen.Bounds.Width; } }
		public int Height { get { return WF.Screen.PrimaryScreen.Bounds.Height; } }
		public int FormCount { get { return FForms.FindAll(F => F is TForm).Count; } }
		public TForm get_Forms(int Index) { return (TForm)FForms.FindAll(F => F is TForm)[Index]; }
		public int CustomFormCount { get { return FForms.Count; } }
		public TCustomForm get_CustomForms(int Index) { return FForms[Index]; }
		/// <summary>
		/// No data modules are ever counted, and any index throws, unlike the VCL screen, which
		/// lists every created data module.
		/// </summary>
		public int DataModuleCount { get { return 0; } }
		public TDataModule get_DataModules(int Index) { throw new ArgumentOutOfRangeException("Index"); }
	}

	public class TDataModule : Component
	{
	}
}

namespace Borland.Vcl.Units
{
	public static class Forms
	{
		public static TApplication Application = new TApplication();
		public static TScreen Screen = new TScreen();
	}
}

namespace Borland.Vcl.Forms
{
	static class FormsNamespace { }
}
