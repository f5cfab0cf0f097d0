/*
 * Wraps a graph settings dialog as a non-visual component. The caption, target graph and option
 * flags live in fields, and each setter also pushes its value into the dialog once one exists.
 * Show creates the TGraphEdit dialog on first use, copies every cached setting into it and
 * displays it, and Dispose frees it. When the constructor is given an owner and bit 16 of the
 * component state is set, it takes a TRtGraph2D from the owner's components and builds a caption
 * from it. The remaining members forward the component and persistence interfaces to helper
 * classes, and a nested factory creates instances for an owner.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
namespace RtGraphSettingsTool
{
	using RtGraph2D;
	using RtGraphEdit;
	[Borland.Delphi.TUnitNameAttribute("RtGraphSettingsTool")]
	public partial class TRtGraphSettingsTool : System.ComponentModel.Component, System.IDisposable, Borland.Vcl.IVclComponent, Borland.Vcl.IPersistent
	{
		/// <summary>
		/// Null until Show runs for the first time; every setter, Show and Dispose check it before
		/// touching the dialog.
		/// </summary>
		internal TGraphEdit FDialog;
		internal TRtGraph2D FGraph;
		/// <summary>
		/// Starts empty rather than null, so Show copies an empty caption into the dialog when no
		/// caption was ever set.
		/// </summary>
		internal string FCaption = "";
		internal bool FExtendedAxisOptions;
		internal bool FExtendedBarLabelOptions;
		internal bool FInteractiveCalculationRanges;
		internal bool FShowFitCovariance;
		internal bool FShowOutliersSupport;
		internal bool FZoomScrollPanningOptions;
		/// <summary>
		/// Set at the end of Dispose so that a second call skips the whole body.
		/// </summary>
		internal bool Disposed_;

		/// <summary>
		/// Each Set method below follows one pattern: store the value in its field first, so Show
		/// can copy it later, then forward it to the dialog only if the dialog already exists;
		/// before Show, only the field changes.
		/// </summary>
		internal void SetCaption(string Value)
		{
			FCaption = Value;
			if (!ReferenceEquals(FDialog, null))
			{
				FDialog.Caption = Value;
			}
		}
		
		internal void SetGraph(TRtGraph2D Value)
		{
			FGraph = Value;
			if (!ReferenceEquals(FDialog, null))
			{
				FDialog.Graph = Value;
			}
		}
		
		internal void SetExtendedAxisOptions(bool Value)
		{
			FExtendedAxisOptions = Value;
			if (!ReferenceEquals(FDialog, null))
			{
				FDialog.ExtendedAxisOptions = Value;
			}
		}
		
		internal void SetExtendedBarLabelOptions(bool Value)
		{
			FExtendedBarLabelOptions = Value;
			if (!ReferenceEquals(FDialog, null))
			{
				FDialog.ExtendedBarLabelOptions = Value;
			}
		}
		
		internal void SetInteractiveCalculationRanges(bool Value)
		{
			FInteractiveCalculationRanges = Value;
			if (!ReferenceEquals(FDialog, null))
			{
				FDialog.InteractiveCalculationRanges = Value;
			}
		}
		
		internal void SetShowFitCovariance(bool Value)
		{
			FShowFitCovariance = Value;
			if (!ReferenceEquals(FDialog, null))
			{
				FDialog.ShowFitCovariance = Value;
			}
		}
		
		internal void SetShowOutliersSupport(bool Value)
		{
			FShowOutliersSupport = Value;
			if (!ReferenceEquals(FDialog, null))
			{
				FDialog.ShowOutliersSupport = Value;
			}
		}
		
		internal void SetZoomScrollPanningOptions(bool Value)
		{
			FZoomScrollPanningOptions = Value;
			if (!ReferenceEquals(FDialog, null))
			{
				FDialog.ZoomScrollPanningOptions = Value;
			}
		}
		
		public TRtGraphSettingsTool(System.ComponentModel.Component AOwner)
		{
			RtGraphSettingsTool.Units.RtGraphSettingsTool.TestDemo();
			// Registers the component with AOwner; the scan below reads the owner back through
			// get_Owner instead of using AOwner directly.
			Borland.Vcl.TComponentHelper.Create(this, AOwner);
			// These two flags get explicit starting values (outliers off, calculation ranges on)
			// and the other flags keep false. They are written to the fields directly because no
			// dialog exists yet.
			FShowOutliersSupport = false;
			FInteractiveCalculationRanges = true;
			// The owner scan runs only when bit 16 of ComponentState is set and an owner was
			// passed; otherwise Graph stays null and Caption stays empty.
			if ((((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & 16) != 0) && (!ReferenceEquals(AOwner, null)))
			{
				int startIndex = 0;
				// endIndex is the last valid index; when the owner holds no components it is -1,
				// so the guard below skips the loop.
				int endIndex = Borland.Vcl.TComponentHelper.get_ComponentCount(Borland.Vcl.TComponentHelper.get_Owner(this)) - 1;
				int index = startIndex;
				if (endIndex >= index)
				{
					// Turns the inclusive last index into an exclusive stop value for the do-while
					// test. For example, three components give endIndex 2, raised to 3, so index
					// visits 0, 1 and 2.
					endIndex++;
					do
					{
						// Every TRtGraph2D match overwrites Graph, so when the owner holds several
						// graphs the one at the highest index is kept.
						if (Borland.Vcl.TComponentHelper.get_Components(Borland.Vcl.TComponentHelper.get_Owner(this), index) is TRtGraph2D)
						{
							Graph = Borland.Vcl.TComponentHelper.get_Components(Borland.Vcl.TComponentHelper.get_Owner(this), index) as TRtGraph2D;
						}
						++index;
					}
					while (index != endIndex);
				}
				// A caption is built only when a graph was found. It goes through the Caption
				// setter, which at this point only stores FCaption because no dialog exists.
				if (!ReferenceEquals(Graph, null))
				{
					Caption = "Set properties of: " + Graph.CaptionAsString();
				}
			}
		}
		
		/// <summary>
		/// Frees the dialog created by Show before running the base Dispose. FDialog is not
		/// cleared, but Disposed_ makes later calls return without doing anything.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if (!ReferenceEquals(FDialog, null))
				{
					FDialog.Free();
				}
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		public void Show()
		{
			if (ReferenceEquals(FDialog, null))
			{
				// The dialog is created with no owner, and this tool frees it in Dispose; later
				// calls to Show reuse the same dialog.
				FDialog = new TGraphEdit(null);
			}
			// Copies every cached setting on each call. On the first call the dialog holds none of
			// them, because the setters could not forward values before it existed.
			FDialog.Caption = FCaption;
			FDialog.ExtendedAxisOptions = FExtendedAxisOptions;
			FDialog.ExtendedBarLabelOptions = FExtendedBarLabelOptions;
			FDialog.InteractiveCalculationRanges = FInteractiveCalculationRanges;
			FDialog.ShowFitCovariance = FShowFitCovariance;
			FDialog.ShowOutliersSupport = FShowOutliersSupport;
			FDialog.ZoomScrollPanningOptions = FZoomScrollPanningOptions;
			FDialog.Graph = FGraph;
			FDialog.Show();
		}
		
		/// <summary>
		/// Each published property below reads its field directly and writes through the matching
		/// Set method, so values assigned before Show are kept and replayed into the dialog when it
		/// opens.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public string Caption
		{
			get
			{
				string Result = FCaption;
				return Result;
			}
			set
			{
				SetCaption(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public TRtGraph2D Graph
		{
			get
			{
				TRtGraph2D Result = FGraph;
				return Result;
			}
			set
			{
				SetGraph(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool ExtendedAxisOptions
		{
			get
			{
				bool Result = FExtendedAxisOptions;
				return Result;
			}
			set
			{
				SetExtendedAxisOptions(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool ExtendedBarLabelOptions
		{
			get
			{
				bool Result = FExtendedBarLabelOptions;
				return Result;
			}
			set
			{
				SetExtendedBarLabelOptions(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool InteractiveCalculationRanges
		{
			get
			{
				bool Result = FInteractiveCalculationRanges;
				return Result;
			}
			set
			{
				SetInteractiveCalculationRanges(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool ShowFitCovariance
		{
			get
			{
				bool Result = FShowFitCovariance;
				return Result;
			}
			set
			{
				SetShowFitCovariance(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool ShowOutliersSupport
		{
			get
			{
				bool Result = FShowOutliersSupport;
				return Result;
			}
			set
			{
				SetShowOutliersSupport(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public bool ZoomScrollPanningOptions
		{
			get
			{
				bool Result = FZoomScrollPanningOptions;
				return Result;
			}
			set
			{
				SetZoomScrollPanningOptions(value);
			}
		}
		
		/// <summary>
		/// From here on the component and persistence members carry no logic of their own: each
		/// passes this instance, or the given instance, to TComponentHelper, TPersistentHelper or
		/// TObjectHelper.
		/// </summary>
		[return: Borland.Vcl.TComponentName]
		protected internal string GetName()
		{
			return Borland.Vcl.TComponentHelper.GetName(this);
		}
		
		/// <summary>
		/// Name reads through GetName and writes through the virtual SetName, so a subclass that
		/// overrides SetName also sees property assignments.
		/// </summary>
		public string Name
		{
			[return: Borland.Vcl.TComponentName]
			get
			{
				string Result = GetName();
				return Result;
			}
			[param: Borland.Vcl.TComponentName]
			set
			{
				SetName(value);
			}
		}
		
		protected internal virtual void SetName([System.Runtime.InteropServices.In] [Borland.Vcl.TComponentName] string NewName)
		{
			Borland.Vcl.TComponentHelper.SetName(this, NewName);
		}
		
		/// <summary>
		/// Explicit interface members call the protected virtual methods rather than the helper
		/// directly, so a subclass override also runs when the framework calls through
		/// IVclComponent or IPersistent.
		/// </summary>
		void Borland.Vcl.IVclComponent.SetName(string NewName)
		{
			this.SetName(NewName);
		}
		
		public bool stored_Name()
		{
			return Borland.Vcl.TComponentHelper.stored_Name(this);
		}
		
		[return: Borland.Vcl.Variant]
		protected internal object GetTag()
		{
			return Borland.Vcl.TComponentHelper.GetTag(this);
		}
		
		/// <summary>
		/// Tag has no field in this class; the helper holds the value.
		/// </summary>
		[Borland.Vcl.Variant]
		[System.ComponentModel.BrowsableAttribute(true)]
		public object Tag
		{
			[return: Borland.Vcl.Variant]
			get
			{
				object Result = GetTag();
				return Result;
			}
			[param: Borland.Vcl.Variant]
			set
			{
				SetTag(value);
			}
		}
		
		protected internal void SetTag([Borland.Vcl.Variant] object Value)
		{
			Borland.Vcl.TComponentHelper.SetTag(this, Value);
		}
		
		protected internal void ChangeName([System.Runtime.InteropServices.In] [Borland.Vcl.TComponentName] string NewName)
		{
			Borland.Vcl.TComponentHelper.ChangeName(this, NewName);
		}
		
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			Borland.Vcl.TComponentHelper.DefineProperties(this, Filer);
		}
		
		void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			Borland.Vcl.TComponentHelper.GetChildren(this, Proc, Root);
		}
		
		void Borland.Vcl.IVclComponent.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			this.GetChildren(Proc, Root);
		}
		
		protected internal virtual System.ComponentModel.Component GetChildOwner()
		{
			return Borland.Vcl.TComponentHelper.GetChildOwner(this);
		}
		
		System.ComponentModel.Component Borland.Vcl.IVclComponent.GetChildOwner()
		{
			return this.GetChildOwner();
		}
		
		protected internal virtual System.ComponentModel.Component GetChildParent()
		{
			return Borland.Vcl.TComponentHelper.GetChildParent(this);
		}
		
		System.ComponentModel.Component Borland.Vcl.IVclComponent.GetChildParent()
		{
			return this.GetChildParent();
		}
		
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return Borland.Vcl.TComponentHelper.GetOwner(this);
		}
		
		System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner()
		{
			return this.GetOwner();
		}
		
		protected internal Borland.Vcl.TComponentSite GetSiteObject()
		{
			return Borland.Vcl.TComponentHelper.GetSiteObject(this);
		}
		
		protected internal void HandleDisposed(object Sender, System.EventArgs Args)
		{
			Borland.Vcl.TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		
		protected internal virtual void Loaded()
		{
			Borland.Vcl.TComponentHelper.Loaded(this);
		}
		
		void Borland.Vcl.IVclComponent.Loaded()
		{
			this.Loaded();
		}
		
		protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			Borland.Vcl.TComponentHelper.Notification(this, AComponent, Operation);
		}
		
		void Borland.Vcl.IVclComponent.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}
		
		protected internal virtual void PaletteCreated()
		{
			Borland.Vcl.TComponentHelper.PaletteCreated(this);
		}
		
		void Borland.Vcl.IVclComponent.PaletteCreated()
		{
			this.PaletteCreated();
		}
		
		protected internal virtual void ReadState(Borland.Vcl.TReader Reader)
		{
			Borland.Vcl.TComponentHelper.ReadState(this, Reader);
		}
		
		void Borland.Vcl.IVclComponent.ReadState(Borland.Vcl.TReader Reader)
		{
			this.ReadState(Reader);
		}
		
		protected internal void SetAncestor(bool Value)
		{
			Borland.Vcl.TComponentHelper.SetAncestor(this, Value);
		}
		
		protected internal void SetDesigning(bool Value, bool SetChildren = true)
		{
			Borland.Vcl.TComponentHelper.SetDesigning(this, Value, SetChildren);
		}
		
		protected internal void SetInline(bool Value)
		{
			Borland.Vcl.TComponentHelper.SetInline(this, Value);
		}
		
		protected internal void SetDesignInstance(bool Value)
		{
			Borland.Vcl.TComponentHelper.SetDesignInstance(this, Value);
		}
		
		protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
			Borland.Vcl.TComponentHelper.SetChildOrder(this, Child, Order);
		}
		
		void Borland.Vcl.IVclComponent.SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
			this.SetChildOrder(Child, Order);
		}
		
		protected internal virtual void Updating()
		{
			Borland.Vcl.TComponentHelper.Updating(this);
		}
		
		void Borland.Vcl.IVclComponent.Updating()
		{
			this.Updating();
		}
		
		protected internal virtual void Updated()
		{
			Borland.Vcl.TComponentHelper.Updated(this);
		}
		
		void Borland.Vcl.IVclComponent.Updated()
		{
			this.Updated();
		}
		
		protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [System.Runtime.InteropServices.In] string CurName, [System.Runtime.InteropServices.In] string NewName)
		{
			Borland.Vcl.TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}
		
		void Borland.Vcl.IVclComponent.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}
		
		protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.ValidateContainer(this, AComponent);
		}
		
		void Borland.Vcl.IVclComponent.ValidateContainer(System.ComponentModel.Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}
		
		protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.ValidateInsert(this, AComponent);
		}
		
		void Borland.Vcl.IVclComponent.ValidateInsert(System.ComponentModel.Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}
		
		protected internal virtual void WriteState(Borland.Vcl.TWriter Writer)
		{
			Borland.Vcl.TComponentHelper.WriteState(this, Writer);
		}
		
		void Borland.Vcl.IVclComponent.WriteState(Borland.Vcl.TWriter Writer)
		{
			this.WriteState(Writer);
		}
		
		public void DestroyComponents()
		{
			Borland.Vcl.TComponentHelper.DestroyComponents(this);
		}
		
		public void Destroying()
		{
			Borland.Vcl.TComponentHelper.Destroying(this);
		}
		
		public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action)
		{
			return Borland.Vcl.TComponentHelper.ExecuteAction(this, Action);
		}
		
		public System.ComponentModel.Component FindComponent([System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Vcl.TComponentHelper.FindComponent(this, AName);
		}
		
		public void FreeNotification(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.FreeNotification(this, AComponent);
		}
		
		public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		
		public Borland.Vcl.TComponentEnumerator GetEnumerator()
		{
			return Borland.Vcl.TComponentHelper.GetEnumerator(this);
		}
		
		public virtual System.ComponentModel.Component GetParentComponent()
		{
			return Borland.Vcl.TComponentHelper.GetParentComponent(this);
		}
		
		public virtual string GetNamePath()
		{
			return Borland.Vcl.TComponentHelper.GetNamePath(this);
		}
		
		public virtual bool HasParent()
		{
			return Borland.Vcl.TComponentHelper.HasParent(this);
		}
		
		public void InsertComponent(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.InsertComponent(this, AComponent);
		}
		
		public void RemoveComponent(System.ComponentModel.Component AComponent)
		{
			Borland.Vcl.TComponentHelper.RemoveComponent(this, AComponent);
		}
		
		public virtual void SetParentComponent(System.ComponentModel.Component Value)
		{
			Borland.Vcl.TComponentHelper.SetParentComponent(this, Value);
		}
		
		public void SetSubComponent(bool IsSubComponent)
		{
			Borland.Vcl.TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		
		public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action)
		{
			return Borland.Vcl.TComponentHelper.UpdateAction(this, Action);
		}
		
		public bool IsImplementorOf([System.Runtime.InteropServices.In] [Borland.Delphi.IInterface] object I)
		{
			return Borland.Vcl.TComponentHelper.IsImplementorOf(this, I);
		}
		
		public bool ReferenceInterface([System.Runtime.InteropServices.In] [Borland.Delphi.IInterface] object I, Borland.Vcl.TOperation Operation)
		{
			return Borland.Vcl.TComponentHelper.ReferenceInterface(this, I, Operation);
		}
		
		public static void ChangeComponentName(System.ComponentModel.Component Instance, [System.Runtime.InteropServices.In] string NewName)
		{
			Borland.Vcl.TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		
		public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
		{
			Borland.Vcl.TComponentHelper.SetComponentParent(Instance, Parent);
		}
		
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
		}
		
		void Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			Borland.Vcl.TPersistentHelper.Assign(this, Source);
		}
		
		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
		{
			return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
		}
		
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassRef))]
		public Borland.Delphi.ClassRef ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// The class-level methods below take the factory object as Self instead of an instance, so
		/// they can answer questions about the class without creating a tool.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(TRtGraphSettingsTool.GraphSettingsToolFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(TRtGraphSettingsTool.GraphSettingsToolFactory Self, [System.Runtime.InteropServices.In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassRef))]
		public static Borland.Delphi.ClassRef ClassParent(TRtGraphSettingsTool.GraphSettingsToolFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(TRtGraphSettingsTool.GraphSettingsToolFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(TRtGraphSettingsTool.GraphSettingsToolFactory Self, Borland.Delphi.ClassRef AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TRtGraphSettingsTool.GraphSettingsToolFactory Self, [System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(TRtGraphSettingsTool.GraphSettingsToolFactory Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		#region Nested Types/Enums/Constants

		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public partial class GraphSettingsToolFactory : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			/// <summary>
			/// mv holds the factory created by the static constructor; the nested
			/// __n3bae20d3f7f23cac1fa60354 class exposes the same object through
			/// __nb235c1e93c71e7796b98d39c.
			/// </summary>
			public static GraphSettingsToolFactory mv;

			public  GraphSettingsToolFactory()
			{
				FInstanceTypeHandle = typeof(TRtGraphSettingsTool).TypeHandle;
			}
			static GraphSettingsToolFactory()
			{
				mv = new TRtGraphSettingsTool.GraphSettingsToolFactory();
				// mv is assigned before TRtGraphSettingsTool's static constructor is forced to
				// run, and that constructor in turn initializes the unit class, so code run there
				// sees a non-null factory.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtGraphSettingsTool).TypeHandle);
			}
			
			/// <summary>
			/// Builds a tool for AOwner, so the new instance goes through the owner scan in the
			/// constructor.
			/// </summary>
			public virtual object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object Result = new TRtGraphSettingsTool(AOwner);
				return Result;
			}

			/// <summary>
			/// The base hook __n44d8890f883820620ec58307 forwards to the virtual CreateInstance, so
			/// a subclass that overrides CreateInstance also changes what this hook returns.
			/// </summary>
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				return CreateInstance(AOwner);
			}

			/// <summary>
			/// Passes the factory itself, not a tool instance, to the helper together with the
			/// register flag and both identifiers.
			/// </summary>
			protected internal virtual void UpdateRegistry(bool Register, [System.Runtime.InteropServices.In] string ClassID, [System.Runtime.InteropServices.In] string ProgID)
			{
				Borland.Vcl.TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
			
		}

		public class __n3bae20d3f7f23cac1fa60354 : GraphSettingsToolFactory
		{
			public static GraphSettingsToolFactory __nb235c1e93c71e7796b98d39c
			{
				get { return mv; }
			}
		}
		#endregion

		/// <summary>
		/// Runs the unit class's static initialization the first time TRtGraphSettingsTool is
		/// touched, including when the factory's static constructor forces it.
		/// </summary>
		static TRtGraphSettingsTool()
		{
			//InitializeUnit
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtGraphSettingsTool.Units.RtGraphSettingsTool).TypeHandle);
		}
	}
}
