/*
 * Two settings objects describe arrowheads for drawn lines. TRtArrowSettings extends the line
 * settings with point length, inner length and point height, and puts an arrow cap on the pen it
 * returns. TRtAxisArrowPoint holds the same three sizes plus a visibility flag as a standalone
 * persistent object. Each size setter skips an unchanged value, records an undo entry when an undo
 * stack is attached, clamps the value to at least 1e-05, stores it and raises the modified
 * notification. Nested factories build instances from a ModifiedCallback, and the static
 * constructors run the RtStyles unit's class constructor first.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using RtUndoStack;
using RtLocalize;


namespace RtStyles
{
	#region TRtArrowSettings
	[TUnitNameAttribute("RtStyles")]
	public partial class TRtArrowSettings : TRtLineSettings
	{
		/// <summary>
		/// Arrow sizes read by ArrowPointCap through this object. Assign writes them directly, so
		/// only writes through the setters are clamped.
		/// </summary>
		internal Single FPointLength;
		internal Single FInnerLength;
		internal Single FPointHeight;

		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class ArrowSettingsFactory : TRtLineSettings.LineSettingsMetaclass
		{
			/// <summary>
			/// Stores the instance type handle and the parent metaclass, so this factory can stand
			/// as the class reference for TRtArrowSettings.
			/// </summary>
			public ArrowSettingsFactory()
			{
				FInstanceTypeHandle = typeof(TRtArrowSettings).TypeHandle;
				FClassParent = TRtLineSettings.LineSettingsMetaclass.jt;
			}
			
			public static ArrowSettingsFactory ka;

			/// <summary>
			/// Creates the shared ka instance, then forces TRtArrowSettings' own static
			/// constructor, which in turn initializes the RtStyles unit before any instance is
			/// built.
			/// </summary>
			static ArrowSettingsFactory()
			{
				ka = new ArrowSettingsFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRtArrowSettings).TypeHandle);
			}
			/// <summary>
			/// Passes the callback to the constructor and returns the instance typed as Object, so
			/// callers must cast it.
			/// </summary>
			public override System.Object CreateInstance(ModifiedCallback WhenModified)
			{
				System.Object Result = new TRtArrowSettings(WhenModified);
				return Result;
			}
		}
		
		
		/// <summary>
		/// The equality test runs on the raw value before clamping. An unchanged value produces no
		/// undo entry and no notification. PushProperty runs while the field still holds the old
		/// value, so the undo stack sees the state before the change.
		/// </summary>
		internal void SetPointLength(Single Value)
		{
			if (FPointLength != Value)
			{
				if (FUndoStack != null)
				{
					// Passes this object, a localized caption looked up by resource key, and the
					// property name used to identify the value.
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sArrowPointLength"), "PointLength");
				}
				// Keeps the size strictly positive. For example, a request of 0 or -3 is stored as
				// 1e-05.
				if (Value  <  1e-05F)
				{
					Value = 1e-05F;
				}
				FPointLength = Value;
				Modified();
			}
		}
		
		/// <summary>
		/// Same steps as SetPointLength, applied to the inner length with its own caption key.
		/// </summary>
		internal void SetInnerLength(Single Value)
		{
			if (FInnerLength != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sArrowInnerLength"), "InnerLength");
				}
				if (Value  <  1e-05F)
				{
					Value = 1e-05F;
				}
				FInnerLength = Value;
				Modified();
			}
		}
		
		/// <summary>
		/// Same steps as SetPointLength, applied to the point height.
		/// </summary>
		internal void SetPointHeight(Single Value)
		{
			if (FPointHeight != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sArrowPointHeight"), "PointHeight");
				}
				if (Value  <  1e-05F)
				{
					Value = 1e-05F;
				}
				FPointHeight = Value;
				Modified();
			}
		}
		
		/// <summary>
		/// Builds the ordinary line pen from the base settings, then attaches an arrow cap built
		/// from this object's three sizes.
		/// </summary>
		public override Pen GetPen(RectangleF View, [DefaultParameterValueAttribute(0f)] Single Angle)
		{
			Pen Result = base.GetPen(View, Angle);
			CustomLineCap CustomCap = RtStyles.Units.RtStyles.ArrowPointCap(this);
			// Only the end of the line gets the arrow. Any end cap the base pen carried is
			// replaced, and the start cap is left as the base set it.
			Result.CustomEndCap  =  CustomCap;
			return Result;
		}
		
		/// <summary>
		/// Default sizes are 5, 3 and 2. The callback goes to the base constructor, which the
		/// Modified calls in the setters rely on.
		/// </summary>
		public TRtArrowSettings(ModifiedCallback WhenModified) : base(WhenModified)
		{
			FPointLength = 5.0F;
			FInnerLength = 3.0F;
			FPointHeight = 2.0F;
		}
		
		/// <summary>
		/// Copies the three sizes straight into the fields, so no undo entry, clamp or notification
		/// comes from them.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TRtArrowSettings)
			{
				TRtArrowSettings pSource = ((TRtArrowSettings)(object)Source);
				FPointLength = pSource.PointLength;
				FInnerLength = pSource.InnerLength;
				FPointHeight = pSource.PointHeight;
			}
			// Runs for every source, including sources that are not arrow settings, so the line
			// settings are still copied.
			base.Assign(Source);
		}
		
		/// <summary>
		/// Writes go through SetPointLength, so they are undoable and clamped.
		/// </summary>
		[BrowsableAttribute(true)]
		public Single PointLength
		{
			get
			{
				Single Result = FPointLength;
				return Result;
			}
			set
			{
				SetPointLength(value);
			}
		}
		
		[BrowsableAttribute(true)]
		public Single InnerLength
		{
			get
			{
				Single Result = FInnerLength;
				return Result;
			}
			set
			{
				SetInnerLength(value);
			}
		}
		
		[BrowsableAttribute(true)]
		public Single PointHeight
		{
			get
			{
				Single Result = FPointHeight;
				return Result;
			}
			set
			{
				SetPointHeight(value);
			}
		}
		
		/// <summary>
		/// Makes sure the RtStyles unit's static state is initialized before this class is used.
		/// </summary>
		static TRtArrowSettings()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
		}
	}
	#endregion
	
	#region TRtAxisArrowPoint
	[TUnitNameAttribute("RtStyles")]
	public partial class TRtAxisArrowPoint : System.MarshalByRefObject, Borland.Vcl.IPersistent
	{
		/// <summary>
		/// Null until the UndoStack property sets it. While null, changes are applied without undo
		/// entries.
		/// </summary>
		internal TRtUndoStack FUndoStack;
		internal Single FPointLength;
		internal Single FInnerLength;
		internal Single FPointHeight;
		/// <summary>
		/// Not set by the constructor, so it starts as false.
		/// </summary>
		internal Boolean FVisible;
		/// <summary>
		/// Stored from the constructor and invoked by Modified after every effective change.
		/// </summary>
		internal ModifiedCallback mModifiedCallBack;

		[CLSCompliantAttribute(false)]
		[ComVisibleAttribute(false)]
		public partial class AxisArrowPointFactory : ClassRef
		{
			public AxisArrowPointFactory()
			{
				FInstanceTypeHandle = typeof(TRtAxisArrowPoint).TypeHandle;
			}
			
			public static AxisArrowPointFactory kb;

			/// <summary>
			/// Creates the shared kb instance, then runs TRtAxisArrowPoint's static constructor.
			/// </summary>
			static AxisArrowPointFactory()
			{
				kb = new AxisArrowPointFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TRtAxisArrowPoint).TypeHandle);
			}
			/// <summary>
			/// Virtual, so derived factories can build a different type from the same callback.
			/// </summary>
			public virtual System.Object CreateInstance(ModifiedCallback WhenModified)
			{
				System.Object Result = new TRtAxisArrowPoint(WhenModified);
				return Result;
			}
		}
		
		
		/// <summary>
		/// Same flow as the arrow settings setter, with axis caption keys.
		/// </summary>
		internal void SetPointLength(Single Value)
		{
			if (FPointLength != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisArrowPointLength"), "PointLength");
				}
				if (Value  <  1e-05F)
				{
					Value = 1e-05F;
				}
				FPointLength = Value;
				Modified();
			}
		}
		
		internal void SetInnerLength(Single Value)
		{
			if (FInnerLength != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisArrowInnerLength"), "InnerLength");
				}
				if (Value  <  1e-05F)
				{
					Value = 1e-05F;
				}
				FInnerLength = Value;
				Modified();
			}
		}
		
		internal void SetPointHeight(Single Value)
		{
			if (FPointHeight != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisArrowPointHeight"), "PointHeight");
				}
				if (Value  <  1e-05F)
				{
					Value = 1e-05F;
				}
				FPointHeight = Value;
				Modified();
			}
		}
		
		/// <summary>
		/// The null check lets an object built with a null callback change without error.
		/// </summary>
		internal void Modified()
		{
			if (mModifiedCallBack != null)
			{
				mModifiedCallBack();
			}
		}
		
		/// <summary>
		/// Undoable like the sizes, but a boolean needs no clamp.
		/// </summary>
		internal void SetVisible(Boolean Value)
		{
			if (FVisible != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sAxisArrowVisible"), "Visible");
				}
				FVisible = Value;
				Modified();
			}
		}
		
		/// <summary>
		/// Sets up the persistent helper state first, then stores the callback. Default sizes of 7,
		/// 5 and 3 are larger than the arrow settings defaults.
		/// </summary>
		public TRtAxisArrowPoint(ModifiedCallback WhenModified)
		{
			TPersistentHelper.Create(this);
			mModifiedCallBack = WhenModified;
			FPointLength = 7.0F;
			FInnerLength = 5.0F;
			FPointHeight = 3.0F;
		}
			
		/// <summary>
		/// A matching source has all four values copied directly, with no notification or undo
		/// entry. Any other source is handed to TPersistentHelper.Assign.
		/// </summary>
		virtual public void Assign(System.MarshalByRefObject Source)
		{
			if (Source is TRtAxisArrowPoint)
			{
				TRtAxisArrowPoint pSource = ((TRtAxisArrowPoint)(object)Source);
				FVisible = pSource.Visible;
				FPointLength = pSource.PointLength;
				FInnerLength = pSource.InnerLength;
				FPointHeight = pSource.PointHeight;
			}
			else
			{
				TPersistentHelper.Assign(this, Source);
			}
		}
		
		/// <summary>
		/// Hidden from the property browser. It is assigned directly and does not call Modified.
		/// </summary>
		[BrowsableAttribute(false)]
		public TRtUndoStack UndoStack
		{
			get
			{
				TRtUndoStack Result = FUndoStack;
				return Result;
			}
			set
			{
				FUndoStack = value;
			}
		}
		
		[BrowsableAttribute(true)]
		public Boolean Visible
		{
			get
			{
				Boolean Result = FVisible;
				return Result;
			}
			set
			{
				SetVisible(value);
			}
		}
		
		[BrowsableAttribute(true)]
		public Single PointLength
		{
			get
			{
				Single Result = FPointLength;
				return Result;
			}
			set
			{
				SetPointLength(value);
			}
		}
		
		[BrowsableAttribute(true)]
		public Single InnerLength
		{
			get
			{
				Single Result = FInnerLength;
				return Result;
			}
			set
			{
				SetInnerLength(value);
			}
		}
		
		[BrowsableAttribute(true)]
		public Single PointHeight
		{
			get
			{
				Single Result = FPointHeight;
				return Result;
			}
			set
			{
				SetPointHeight(value);
			}
		}
		
		#region Interface 'TPersistent'
			/// <summary>
			/// Each member delegates to TPersistentHelper. The explicit interface implementations
			/// forward to these virtual methods, so overrides in derived classes also apply when
			/// called through IPersistent.
			/// </summary>
			protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
			{
				TPersistentHelper.AssignTo(this, Dest);
			}
			
			void IPersistent.AssignTo(System.MarshalByRefObject Dest)
			{
				AssignTo(Dest);
			}
			
			protected internal virtual void DefineProperties(TFiler Filer)
			{
				TPersistentHelper.DefineProperties(this, Filer);
			}
			
			void IPersistent.DefineProperties(TFiler Filer)
			{
				DefineProperties(Filer);
			}
			
			protected internal virtual System.MarshalByRefObject GetOwner()
			{
				System.MarshalByRefObject Result = TPersistentHelper.GetOwner(this);
				return Result;
			}
			
			System.MarshalByRefObject IPersistent.GetOwner()
			{
				System.MarshalByRefObject Result = GetOwner();
				return Result;
			}
			
			virtual public string GetNamePath()
			{
				string Result = TPersistentHelper.GetNamePath(this);
				return Result;
			}
			
			virtual public IDesignerNotify GetRootDesigner()
			{
				IDesignerNotify Result = TPersistentHelper.GetRootDesigner(this);
				return Result;
			}
			
			#endregion
			
		#region Interface 'TObject'
			#region TObject.Destroy/Free
			/// <summary>
			/// Delegates to TObjectHelper.Free.
			/// </summary>
			public void Free()
			{
				TObjectHelper.Free(this);
			}
			#endregion
			#region TObject.ClassType
			[return: TAliasTypeAttribute(typeof(ClassRef))]
			public ClassRef ClassType()
			{
				ClassRef Result = TObjectHelper.ClassType(this);
				return Result;
			}
			#endregion
			#region TObject.ClassName
			/// <summary>
			/// Class-level members take the factory as Self, in place of an instance, and delegate
			/// to TObjectHelper.
			/// </summary>
			[TMethodAttribute(0x4)]
			static public string ClassName(AxisArrowPointFactory Self)
			{
				string Result = TObjectHelper.ClassName(Self);
				return Result;
			}
			#endregion
			#region TObject.ClassNameIs
			[TMethodAttribute(0x4)]
			static public Boolean ClassNameIs(AxisArrowPointFactory Self, [InAttribute] string Name)
			{
				Boolean Result = TObjectHelper.ClassNameIs(Self, Name);
				return Result;
			}
			#endregion
			#region TObject.ClassParent
			[TMethodAttribute(0x4)]
			[return: TAliasTypeAttribute(typeof(ClassRef))]
			static public ClassRef ClassParent(AxisArrowPointFactory Self)
			{
				ClassRef Result = TObjectHelper.ClassParent(Self);
				return Result;
			}
			#endregion
			#region TObject.ClassInfo
			[TMethodAttribute(0x4)]
			static public System.Type ClassInfo(AxisArrowPointFactory Self)
			{
				System.Type Result = TObjectHelper.ClassInfo(Self);
				return Result;
			}
			#endregion
			#region TObject.InheritsFrom
			[TMethodAttribute(0x4)]
			static public Boolean InheritsFrom(AxisArrowPointFactory Self, ClassRef AClass)
			{
				Boolean Result = TObjectHelper.InheritsFrom(Self, AClass);
				return Result;
			}
			#endregion
			#region TObject.MethodAddress
			[TMethodAttribute(0x4)]
			static public MemberInfo MethodAddress(AxisArrowPointFactory Self, [InAttribute] string AName)
			{
				MemberInfo Result = TObjectHelper.MethodAddress(Self, AName);
				return Result;
			}
			#endregion
			#region TObject.MethodName
			[TMethodAttribute(0x4)]
			static public string MethodName(AxisArrowPointFactory Self, MemberInfo ACode)
			{
				string Result = TObjectHelper.MethodName(Self, ACode);
				return Result;
			}
			#endregion
			#region TObject.FieldAddress
			/// <summary>
			/// Instance-level lookup of a field by name, delegated to TObjectHelper.
			/// </summary>
			public System.Object FieldAddress([InAttribute] string AName)
			{
				System.Object Result = TObjectHelper.FieldAddress(this, AName);
				return Result;
			}
			#endregion
			#region TObject.Dispatch
			/// <summary>
			/// The message is passed by reference, so the handler reached through TObjectHelper may
			/// replace it.
			/// </summary>
			public void Dispatch(ref System.Object Message)
			{
				TObjectHelper.Dispatch(this, ref Message);
			}
			#endregion
			#endregion
			
		/// <summary>
		/// Initializes the RtStyles unit before this class is used, as in TRtArrowSettings.
		/// </summary>
		static TRtAxisArrowPoint()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RtStyles.Units.RtStyles).TypeHandle);
		}
	}
	#endregion
}
