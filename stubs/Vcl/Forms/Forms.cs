// Stands in for the VCL Forms unit: forms, frames, scrolling controls, Application and Screen.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	public enum TModalResult { mrNone, mrOk, mrCancel, mrAbort, mrRetry, mrIgnore, mrYes, mrNo, mrAll, mrNoToAll, mrYesToAll }
	public enum TCloseAction { caNone, caHide, caFree, caMinimize }
	public delegate void TCloseEvent(object Sender, ref TCloseAction Action);
	public delegate void TCloseQueryEvent(object Sender, ref bool CanClose);
	public enum TFormStyle { fsNormal, fsMDIChild, fsMDIForm, fsStayOnTop }
	public enum TFormBorderStyle { bsNone, bsSingle, bsSizeable, bsDialog, bsToolWindow, bsSizeToolWin }
	public enum TPosition { poDesigned, poDefault, poDefaultPosOnly, poDefaultSizeOnly, poScreenCenter, poDesktopCenter, poMainFormCenter, poOwnerFormCenter }

	public class TScrollingWinControl : TWinControl
	{
		public TScrollingWinControl(Component AOwner) : base(AOwner) { }
	}

	public class TScrollBox : TScrollingWinControl
	{
		public TScrollBox(Component AOwner) : base(AOwner) { }
	}

	public class TCustomForm : TScrollingWinControl
	{
		public enum __n42ae3995bb5a27f8201ec102 { }
		public enum __n0be0df517a220723ab663310 { }

		TModalResult FModalResult;
		public TNotifyEvent OnCreate, OnDestroy, OnShow, OnHide, OnActivate, OnDeactivate;
		public TCloseEvent OnClose;
		public TCloseQueryEvent OnCloseQuery;
		public TFormStyle FormStyle;
		public TPosition Position;
		public TFormBorderStyle BorderStyle = TFormBorderStyle.bsSizeable;
		public bool KeyPreview;

		public TCustomForm(Component AOwner) : base(AOwner)
		{
			TViewReader.ReadView(this);
			if (OnCreate != null) OnCreate(this);
		}
		public TCustomForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(__n42ae3995bb5a27f8201ec102))] __n42ae3995bb5a27f8201ec102 a) : base(AOwner) { }
		public TCustomForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(__n0be0df517a220723ab663310))] __n0be0df517a220723ab663310 a) : base(AOwner) { }

		public TModalResult ModalResult { get { return FModalResult; } set { FModalResult = value; } }
		public virtual int ShowModal() { return (int)FModalResult; }
		public void Show() { }
		public void Hide() { }
		public void Close() { }
		public void Release() { }
	}

	public class TForm : TCustomForm
	{
		public TForm(Component AOwner) : base(AOwner) { }
		public TForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(__n42ae3995bb5a27f8201ec102))] __n42ae3995bb5a27f8201ec102 a) : base(AOwner, Dummy, a) { }
		public TForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(__n0be0df517a220723ab663310))] __n0be0df517a220723ab663310 a) : base(AOwner, Dummy, a) { }

		public class __n5b1e0a34e8ae09a62a0eb5a3 : TComponentClassPending
		{
			public static __n5b1e0a34e8ae09a62a0eb5a3 __nb235c1e93c71e7796b98d39c = new __n5b1e0a34e8ae09a62a0eb5a3();
			public __n5b1e0a34e8ae09a62a0eb5a3() { FInstanceTypeHandle = typeof(TForm).TypeHandle; }
			public virtual object __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(TCustomForm.__n42ae3995bb5a27f8201ec102))] TCustomForm.__n42ae3995bb5a27f8201ec102 a) { return new TForm(AOwner, Dummy, a); }
			public virtual object __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 a) { return new TForm(AOwner, Dummy, a); }
		}
	}

	public class TCustomFrame : TScrollingWinControl
	{
		public TCustomFrame(Component AOwner) : base(AOwner) { }
	}

	public class TFrame : TCustomFrame
	{
		public TFrame(Component AOwner) : base(AOwner)
		{
			TViewReader.ReadView(this);
		}
	}

	public class TApplication : Component
	{
		public TForm MainForm;
		public string HelpFile = "";
		public string ExeName { get { return System.Reflection.Assembly.GetEntryAssembly()?.Location ?? ""; } }
		public void Initialize() { }
		public void Run() { }
		public void ProcessMessages() { System.Windows.Forms.Application.DoEvents(); }
		public void Terminate() { }
		public bool HelpJump(string JumpID) { return false; }
		public bool HelpContext(int Context) { return false; }
	}

	public class TScreen : Component
	{
		public int Width { get { return System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width; } }
		public int Height { get { return System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height; } }
		public int FormCount { get { return 0; } }
		public int CustomFormCount { get { return 0; } }
		public int DataModuleCount { get { return 0; } }
		public TForm get_Forms(int Index) { return null; }
		public TCustomForm get_CustomForms(int Index) { return null; }
		public Component get_DataModules(int Index) { return null; }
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
