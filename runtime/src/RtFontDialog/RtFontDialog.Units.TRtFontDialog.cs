/*
 * Wraps a modal font-picking form as a designable component that owns one confirmed font. Execute
 * creates the form on first use and reuses it on later calls. On each call it pushes the gradient,
 * button, help and size settings and the current font into the form, shows the form modally, and
 * copies the form's font back into FFont only on mrOk. While the form is visible, Font reads the
 * form's working font. DoHelp is the help button's handler and swaps the application's help file
 * only for the duration of the help request. Most of the remaining members forward the component,
 * persistence and object protocol to TComponentHelper, TPersistentHelper or TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace RtFontDialog
{

	
	[TUnitName("RtFontDialog")]
	public partial class TRtFontDialog : Component, IDisposable, IVclComponent, IPersistent
	{
		/// <summary>
		/// Null until the first Execute creates the form and kept afterwards; while null, GetFont
		/// falls back to FFont.
		/// </summary>
		internal TFontDialogForm FForm;
		/// <summary>
		/// The confirmed font, created in the constructor with a null owner and freed in Dispose;
		/// Execute and SetFont change its contents through Assign rather than replacing the
		/// reference.
		/// </summary>
		internal RtRichLabel.TRtFont FFont;
		/// <summary>
		/// Used by DoHelp only when non-empty; null or empty leaves the application's help file as
		/// it is.
		/// </summary>
		internal string FHelpFile;
		internal string FHelpKeyword;
		internal THelpType FHelpType;
		internal THelpContext FHelpContext;
		/// <summary>
		/// The constructor sets this to true, so gradient settings show by default; the other flags
		/// start false.
		/// </summary>
		internal bool FShowGradient;
		internal bool FShowApply;
		internal bool FShowHelp;
		/// <summary>
		/// FMaxSize and FMinSize are copied into the form's size edit on every Execute; both start
		/// at zero unless set.
		/// </summary>
		internal int FMaxSize;
		internal int FMinSize;
		/// <summary>
		/// The only apply handler kept; Execute passes its current value to the form's buttons.
		/// </summary>
		internal TNotifyEvent mApply;
		/// <summary>
		/// Makes Dispose run its body once; later calls do nothing.
		/// </summary>
		internal bool Disposed_;
		
		[System.CLSCompliantAttribute(false), ComVisible(false)]
		public partial class FontDialogClassType : __na21253d601aa31a4612b438b
		{
			public static FontDialogClassType lk;

			
			public virtual object CreateInstance(Component AOwner)
			{
				object Result = new TRtFontDialog(AOwner);
				return Result;
			}
			
			protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
			{
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
			
			/// <summary>
			/// Ties this class-reference object to TRtFontDialog by storing that type's handle.
			/// </summary>
			public FontDialogClassType() : base()
			{
				this.FInstanceTypeHandle = typeof(TRtFontDialog).TypeHandle;
			}
			
			static FontDialogClassType()
			{
				lk = new FontDialogClassType();
				// Forces TRtFontDialog's static constructor to run, which in turn runs the static
				// constructor of the unit class.
				RuntimeHelpers.RunClassConstructor(typeof(TRtFontDialog).TypeHandle);
			}
		}

		public class __ndeb95666fbb7eb5aa2e90e6d : FontDialogClassType
		{
			public static FontDialogClassType __nb235c1e93c71e7796b98d39c = lk;
		}
		
		/// <summary>
		/// While the form is shown, the Font property reads the form's font rather than FFont, so the
		/// value returned can reflect edits made in the dialog before they are confirmed.
		/// </summary>
		internal RtRichLabel.TRtFont GetFont()
		{
			RtRichLabel.TRtFont Result;
			// A form that exists but is hidden, as after Execute returns, yields FFont, which
			// Execute has updated only on OK.
			if (this.FForm == null || !this.FForm.Visible)
			{
				Result = this.FFont;
			}
			else
			{
				Result = this.FForm.TheFont;
			}
			return Result;
		}
		
		internal void SetFont([In] RtRichLabel.TRtFont Value)
		{
			// Copies Value's contents into the existing FFont instead of keeping the caller's
			// object; setting Font while the form is visible does not change the font shown in the
			// form.
			this.FFont.Assign(Value);
		}
		
		/// <summary>
		/// Help-button handler that Execute passes to the form; it reads the help fields when
		/// clicked, so their current values apply rather than those from when the dialog opened.
		/// </summary>
		internal void DoHelp(object Sender)
		{
			// Assigned only when FHelpFile is non-empty, and the restore below uses the same test,
			// so a value is put back only if one was saved.
			string OldHelpFile = default(string);
			if (!string.IsNullOrEmpty(this.FHelpFile))
			{
				OldHelpFile = Borland.Vcl.Units.Forms.Application.HelpFile;
				Borland.Vcl.Units.Forms.Application.HelpFile = this.FHelpFile;
			}
			// Keyword help type uses the keyword when present; otherwise the numeric help context
			// is shown.
			if ((this.FHelpType == THelpType.htKeyword) && !string.IsNullOrEmpty(this.FHelpKeyword))
			{
				Borland.Vcl.Units.Forms.Application.HelpJump(this.FHelpKeyword);
			}
			else
			{
				// Also reached for any help type other than htKeyword, whatever HelpKeyword holds.
				Borland.Vcl.Units.Forms.Application.HelpContext(this.FHelpContext);
			}
			if (!string.IsNullOrEmpty(this.FHelpFile))
			{
				Borland.Vcl.Units.Forms.Application.HelpFile = OldHelpFile;
			}
		}
		
		/// <summary>
		/// Returns true if the user selected new values
		/// </summary>
		public bool Execute()
		{
			bool Result;
			// Because the form is reused, every setting below is pushed again on each call so that
			// property changes since the last call take effect.
			if (this.FForm == null)
			{
				this.FForm = new TFontDialogForm(this);
			}
			this.FForm.SetGradient(this.FShowGradient);
			// mApply is passed by value as it stands now, so an OnApply handler set after this
			// call is seen only at the next Execute; the help handler is always DoHelp.
			this.FForm.SetButtons(this.FShowApply, this.FShowHelp, this.mApply, new TNotifyEvent(this.DoHelp));
			// Gives the form the current font before it is shown; on any result but OK, FFont is
			// left untouched because it is written back only on mrOk.
			this.FForm.TheFont = this.FFont;
			// Size limits are reapplied on each call from MinFontSize and MaxFontSize.
			this.FForm.SizeEdit.MinValue = this.FMinSize;
			this.FForm.SizeEdit.MaxValue = this.FMaxSize;
			// Any modal result other than mrOk makes Execute return false.
			if (FForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
			{
				this.FFont.Assign(this.FForm.TheFont);
				Result = true;
			}
			else
			{
				Result = false;
			}
			return Result;
		}
		
		public TRtFontDialog(Component AOwner) : base()
		{
			// Runs the shared component setup for AOwner and then sets defaults; the font is
			// created with a null owner, so this dialog frees it itself in Dispose.
			TComponentHelper.Create(this, AOwner);
			FShowGradient = true;
			FFont = new RtRichLabel.TRtFont(null);
		}
		
		/// <summary>
		/// System.IDisposable. Implemented for Delphi destructors.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// The font is freed before base disposal; the flag is set afterwards.
				FFont.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Read by Execute each time the dialog opens; changing it while the form is shown has no
		/// effect until the next Execute.
		/// </summary>
		[BrowsableAttribute(true)]
		public bool ShowGradientSettings {
			get
			{
				bool Result = this.FShowGradient;
				return Result;
			}
			set
			{
				this.FShowGradient = value;
			}
		}
		
		/// <summary>
		/// Passed with OnApply to the form's SetButtons; takes effect at the next Execute.
		/// </summary>
		[BrowsableAttribute(true)]
		public bool ShowApply {
			get
			{
				bool Result = this.FShowApply;
				return Result;
			}
			set
			{
				this.FShowApply = value;
			}
		}
		
		/// <summary>
		/// Controls only the help button's visibility; the button's handler is DoHelp whatever this
		/// flag holds.
		/// </summary>
		[BrowsableAttribute(true)]
		public bool ShowHelp {
			get
			{
				bool Result = this.FShowHelp;
				return Result;
			}
			set
			{
				this.FShowHelp = value;
			}
		}
		
		/// <summary>
		/// Applied as the size edit's MaxValue at the next Execute.
		/// </summary>
		[BrowsableAttribute(true)]
		public int MaxFontSize {
			get
			{
				int Result = this.FMaxSize;
				return Result;
			}
			set
			{
				this.FMaxSize = value;
			}
		}
		
		/// <summary>
		/// Applied as the size edit's MinValue at the next Execute.
		/// </summary>
		[BrowsableAttribute(true)]
		public int MinFontSize {
			get
			{
				int Result = this.FMinSize;
				return Result;
			}
			set
			{
				this.FMinSize = value;
			}
		}
		
		/// <summary>
		/// Reads go through GetFont and writes through SetFont, so during a modal session a read
		/// returns the form's working font while a write still updates only FFont.
		/// </summary>
		[BrowsableAttribute(true)]
		public RtRichLabel.TRtFont Font {
			get
			{
				RtRichLabel.TRtFont Result = GetFont();
				return Result;
			}
			set
			{
				SetFont(value);
			}
		}
		
		/// <summary>
		/// Synchronized locks on this instance, so get and set of the handler do not interleave.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnApply()
		{
			TNotifyEvent Result = mApply;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnApply(TNotifyEvent Value)
		{
			mApply = Value;
		}
		
		/// <summary>
		/// Holds one handler only: add replaces whatever handler is stored, and remove clears it
		/// only when value is that same handler.
		/// </summary>
		public event TNotifyEvent OnApply {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnApply(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Example: adding A and then B leaves B; removing A then changes nothing, and
				// removing B clears the field to null.
				if (get_OnApply() == (object)value)
				{
					set_OnApply(null);
				}
			}
		}
		
		/// <summary>
		/// Read by DoHelp at each click; htKeyword with a non-empty HelpKeyword jumps by keyword,
		/// and every other case uses HelpContext.
		/// </summary>
		[BrowsableAttribute(true)]
		public THelpType HelpType {
			get
			{
				THelpType Result = this.FHelpType;
				return Result;
			}
			set
			{
				this.FHelpType = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public THelpContext HelpContext {
			get
			{
				THelpContext Result = this.FHelpContext;
				return Result;
			}
			set
			{
				this.FHelpContext = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public string HelpKeyword {
			get
			{
				string Result = this.FHelpKeyword;
				return Result;
			}
			set
			{
				this.FHelpKeyword = value;
			}
		}
		
		/// <summary>
		/// Null or empty means DoHelp uses the application's current help file.
		/// </summary>
		[BrowsableAttribute(true)]
		public string HelpFile {
			get
			{
				string Result = this.FHelpFile;
				return Result;
			}
			set
			{
				this.FHelpFile = value;
			}
		}
		
		/// <summary>
		/// Name, Tag and the component protocol below delegate to TComponentHelper, with this
		/// instance as the first argument.
		/// </summary>
		[return: TComponentName]
		protected internal string GetName()
		{
			return TComponentHelper.GetName(this);
		}
		
		[return: TComponentName]
		[SpecialName]
		public string get_Name()
		{
			string Result = GetName();
			return Result;
		}
		
		protected internal virtual void SetName([In] [TComponentName] string NewName)
		{
			TComponentHelper.SetName(this, NewName);
		}
		
		/// <summary>
		/// Explicit IVclComponent members call the protected virtual methods, so a subclass
		/// override is also reached through the interface.
		/// </summary>
		void IVclComponent.SetName(string NewName)
		{
			this.SetName(NewName);
		}
		
		/// <summary>
		/// get_Name and set_Name are marked SpecialName, the metadata convention for property
		/// accessors.
		/// </summary>
		[SpecialName]
		public void set_Name([In] [TComponentName] string NewName)
		{
			SetName(NewName);
		}
		
		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}
		
		[return: Variant]
		protected internal object GetTag()
		{
			return TComponentHelper.GetTag(this);
		}
		
		/// <summary>
		/// This class has no field of its own for Tag; both accessors go through TComponentHelper.
		/// </summary>
		[BrowsableAttribute(true), Variant]
		public object Tag {
			[return: Variant]
			get
			{
				object Result = GetTag();
				return Result;
			}
			[param: Variant]
			set
			{
				SetTag(value);
			}
		}
		
		protected internal void SetTag([Variant] object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}
		
		protected internal void ChangeName([In] [TComponentName] string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}
		
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}
		
		void IPersistent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}
		
		void IVclComponent.GetChildren(TGetChildProc Proc, Component Root)
		{
			this.GetChildren(Proc, Root);
		}
		
		protected internal virtual Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}
		
		Component IVclComponent.GetChildOwner()
		{
			return this.GetChildOwner();
		}
		
		protected internal virtual Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}
		
		Component IVclComponent.GetChildParent()
		{
			return this.GetChildParent();
		}
		
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}
		
		MarshalByRefObject IPersistent.GetOwner()
		{
			return this.GetOwner();
		}
		
		protected internal TComponentSite GetSiteObject()
		{
			return TComponentHelper.GetSiteObject(this);
		}
		
		protected internal void HandleDisposed(object Sender, System.EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}
		
		void IVclComponent.Loaded()
		{
			this.Loaded();
		}
		
		protected internal virtual void Notification(Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
		}
		
		void IVclComponent.Notification(Component AComponent, TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}
		
		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}
		
		void IVclComponent.PaletteCreated()
		{
			this.PaletteCreated();
		}
		
		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}
		
		void IVclComponent.ReadState(TReader Reader)
		{
			this.ReadState(Reader);
		}
		
		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}
		
		/// <summary>
		/// SetChildren defaults to true when the caller omits it.
		/// </summary>
		protected internal void SetDesigning(bool Value, [Optional, DefaultParameterValue(true)] bool SetChildren)
		{
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}
		
		protected internal void SetInline(bool Value)
		{
			TComponentHelper.SetInline(this, Value);
		}
		
		protected internal void SetDesignInstance(bool Value)
		{
			TComponentHelper.SetDesignInstance(this, Value);
		}
		
		protected internal virtual void SetChildOrder(Component Child, int Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}
		
		void IVclComponent.SetChildOrder(Component Child, int Order)
		{
			this.SetChildOrder(Child, Order);
		}
		
		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}
		
		void IVclComponent.Updating()
		{
			this.Updating();
		}
		
		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}
		
		void IVclComponent.Updated()
		{
			this.Updated();
		}
		
		protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}
		
		void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}
		
		protected internal virtual void ValidateContainer(Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}
		
		void IVclComponent.ValidateContainer(Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}
		
		protected internal virtual void ValidateInsert(Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}
		
		void IVclComponent.ValidateInsert(Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}
		
		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}
		
		void IVclComponent.WriteState(TWriter Writer)
		{
			this.WriteState(Writer);
		}
		
		/// <summary>
		/// The public component operations from here on forward their arguments unchanged to
		/// TComponentHelper.
		/// </summary>
		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}
		
		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}
		
		public virtual bool ExecuteAction(TBasicAction Action)
		{
			return TComponentHelper.ExecuteAction(this, Action);
		}
		
		public Component FindComponent([In] string AName)
		{
			return TComponentHelper.FindComponent(this, AName);
		}
		
		public void FreeNotification(Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}
		
		public void RemoveFreeNotification(Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		
		public TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator(this);
		}
		
		public virtual Component GetParentComponent()
		{
			return TComponentHelper.GetParentComponent(this);
		}
		
		public virtual string GetNamePath()
		{
			return TComponentHelper.GetNamePath(this);
		}
		
		public virtual bool HasParent()
		{
			return TComponentHelper.HasParent(this);
		}
		
		public void InsertComponent(Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}
		
		public void RemoveComponent(Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
		}
		
		public virtual void SetParentComponent(Component Value)
		{
			TComponentHelper.SetParentComponent(this, Value);
		}
		
		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		
		public virtual bool UpdateAction(TBasicAction Action)
		{
			return TComponentHelper.UpdateAction(this, Action);
		}
		
		public bool IsImplementorOf([In] [Borland.Delphi.IInterface] object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}
		
		public bool ReferenceInterface([In] [Borland.Delphi.IInterface] object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}
		
		/// <summary>
		/// Static forms that take the target component explicitly instead of acting on this
		/// instance.
		/// </summary>
		public static void ChangeComponentName(Component Instance, [In] string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		
		public static void SetComponentParent(Component Instance, Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}
		
		/// <summary>
		/// AssignTo and Assign go through TPersistentHelper; the explicit IPersistent member again
		/// calls the virtual method, so overrides apply.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		
		void IPersistent.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		
		/// <summary>
		/// Free is handled by TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(ClassRef))]
		public ClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// Class-level queries are static, marked mkSelector, and take the FontDialogClassType
		/// object as Self instead of a dialog instance.
		/// </summary>
		[TMethod(Borland.Delphi.MethodKind.mkSelector)]
		public static string ClassName(FontDialogClassType Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(Borland.Delphi.MethodKind.mkSelector)]
		public static bool ClassNameIs(FontDialogClassType Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[return: TAliasType(typeof(ClassRef))]
		[TMethod(Borland.Delphi.MethodKind.mkSelector)]
		public static ClassRef ClassParent(FontDialogClassType Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(Borland.Delphi.MethodKind.mkSelector)]
		public static System.Type ClassInfo(FontDialogClassType Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(Borland.Delphi.MethodKind.mkSelector)]
		public static bool InheritsFrom(FontDialogClassType Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(Borland.Delphi.MethodKind.mkSelector)]
		public static System.Reflection.MemberInfo MethodAddress(FontDialogClassType Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(Borland.Delphi.MethodKind.mkSelector)]
		public static string MethodName(FontDialogClassType Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		/// <summary>
		/// Instance-level counterparts handled by TObjectHelper; Dispatch passes Message by
		/// reference, so the helper can replace it.
		/// </summary>
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TRtFontDialog()
		{
			// Runs the RtFontDialog unit class's static constructor when this type is first
			// initialized, before any dialog is created.
			RuntimeHelpers.RunClassConstructor(typeof(RtFontDialog.Units.RtFontDialog).TypeHandle);
		}
	}
	
}
