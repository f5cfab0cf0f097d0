/*
 * Holds the look of a point symbol (visibility, size, border width, border and fill color, shape)
 * and reports each change to its owner through a callback given at construction. Each setter
 * changes state only when the value differs: it first pushes an undo entry when an undo stack is
 * set, then stores the value and calls Modified. Assign copies all six values at once with a
 * single notification and no undo entries. The IPersistent members and the class-level methods
 * forward to TPersistentHelper and TObjectHelper.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.ComponentModel;
using RtDrawing;
using RtGDI;

// The unit RtStyles

namespace RtStyles
{
	#region Interfaces

	#endregion

	#region Forward Declarations

	#endregion

	#region Types

	[TUnitName("RtStyles")]
	public partial class TRtPointSymbolSettings : 
		MarshalByRefObject, Borland.Vcl.IPersistent
	{
		/// <summary>
		/// Optional and set by the owner after construction; while it is null, setters record
		/// nothing.
		/// </summary>
		internal RtUndoStack.TRtUndoStack FUndoStack;
		internal bool FVisible;
		internal float FSize;
		internal float FBorderLineWidth;
		internal int FBorderColor;
		internal int FFillColor;
		internal RtDrawing.TRtPointSymbol FPointSymbol;
		/// <summary>
		/// May be null; Modified then does nothing.
		/// </summary>
		internal ModifiedCallback mModifiedCallBack;
		
		#region Class reference
		
		[ComVisible(false)]
        [CLSCompliant(false)]
		public class PointSymbolSettingsFactory : ClassRef
		{
			public PointSymbolSettingsFactory()
			{
				FInstanceTypeHandle = typeof (TRtPointSymbolSettings).TypeHandle;
			}
			
			public static PointSymbolSettingsFactory la;

			static PointSymbolSettingsFactory()
			{
				la = new PointSymbolSettingsFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TRtPointSymbolSettings).TypeHandle);
			}
			
			/// <summary>
			/// Creates settings bound to the given callback; being virtual, it can be overridden to
			/// return another type.
			/// </summary>
			public virtual object CreateSettings(ModifiedCallback WhenModified)
			{
				object result;
				result = new TRtPointSymbolSettings(WhenModified);
				return result;
			}
		}
		
		#endregion
		
		/// <summary>
		/// Called after the new value is stored, so the callback already sees the changed setting.
		/// </summary>
		internal void Modified()
		{
			if (mModifiedCallBack != null)
			{
				mModifiedCallBack();
			}

		}
		
		/// <summary>
		/// Same pattern in all six setters: an equal value returns at once with no undo entry and
		/// no callback; otherwise the undo entry is pushed before the field changes, then Modified
		/// runs.
		/// </summary>
		internal void SetVisible(bool Value)
		{
			if (FVisible != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (RtLocalize.Units.RtLocalize), "RtLocalize:sPointSymbolVisible"), "Visible");
				}

				FVisible = Value;
				Modified();
			}

		}

		internal void SetBorderLineWidth(float Value)
		{
			if (FBorderLineWidth != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (RtLocalize.Units.RtLocalize), "RtLocalize:sPointSymbolBorderLineWidth"), "BorderLineWidth");
				}

				FBorderLineWidth = Value;
				Modified();
			}

		}
		
		/// <summary>
		/// Size is compared with exact float equality, so even 11 to 11.0001 counts as a change and
		/// is recorded.
		/// </summary>
		internal void SetSize(float Value)
		{
			if (FSize != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (RtLocalize.Units.RtLocalize), "RtLocalize:sPointSymbolSize"), "Size");
				}

				FSize = Value;
				Modified();
			}

		}
		
		/// <summary>
		/// Colors are packed ARGB ints, so a change in the alpha byte alone also counts as a
		/// change.
		/// </summary>
		internal void SetBorderColor([RtGDI.TRtColor] int /* TRtColor */ Value)
		{
			if (FBorderColor != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (RtLocalize.Units.RtLocalize), "RtLocalize:sPointSymbolBorderColor"), "BorderColor");
				}

				FBorderColor = Value;
				Modified();
			}

		}

		internal void SetFillColor([RtGDI.TRtColor] int /* TRtColor */ Value)
		{
			if (FFillColor != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (RtLocalize.Units.RtLocalize), "RtLocalize:sPointSymbolFillColor"), "FillColor");
				}

				FFillColor = Value;
				Modified();
			}

		}

		internal void SetPointSymbol(RtDrawing.TRtPointSymbol Value)
		{
			if (FPointSymbol != Value)
			{
				if (FUndoStack != null)
				{
					FUndoStack.PushProperty(this, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (RtLocalize.Units.RtLocalize), "RtLocalize:sPointSymbolPointSymbol"), "PointSymbol");
				}

				FPointSymbol = Value;
				Modified();
			}

		}
		
		/// <summary>
		/// Defaults are visible, size 11, border width 1, circle, and border and fill both from
		/// ColorToARGB("Blue"). Fields are set directly, so construction does not call the callback
		/// or touch any undo stack.
		/// </summary>
		public TRtPointSymbolSettings(ModifiedCallback WhenModified)
			: base()
		{
			TPersistentHelper.Create(this);
			mModifiedCallBack = WhenModified;
			FVisible = true;
			FSize = 11;
			FBorderLineWidth = 1;
			FPointSymbol = RtDrawing.TRtPointSymbol.Circle;
			FBorderColor = RtGDI.Units.RtGDI.ColorToARGB("Blue");
			FFillColor = RtGDI.Units.RtGDI.ColorToARGB("Blue");
		}
		
		/// <summary>
		/// Writes fields directly instead of through the setters, so no undo entries are pushed and
		/// Modified runs exactly once, even when nothing changed. The undo stack and callback of
		/// this instance are kept. Any other source type is handed to TPersistentHelper.Assign.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source)
		{
			if (Source is TRtPointSymbolSettings)
			{
				TRtPointSymbolSettings PS = (TRtPointSymbolSettings) Source;
				
				FVisible = PS.Visible;
				FBorderColor = PS.BorderColor;
				FBorderLineWidth = PS.BorderLineWidth;
				FFillColor = PS.FillColor;
				FPointSymbol = PS.PointSymbol;
				FSize = PS.Size;
				Modified();
			}
			else
			{
				TPersistentHelper.Assign(this, Source);
			}

		}

        #region Properties

        /// <summary>
        /// Plain field access: changing it neither notifies nor records an undo entry.
        /// </summary>
        [Browsable(false)]
        public RtUndoStack.TRtUndoStack UndoStack { get { return FUndoStack; } set { FUndoStack = value; } }

        [Browsable(true)]
		public bool Visible { get { return FVisible;} set{SetVisible(value);} }
		
		[Browsable(true)]
		public float Size { get { return FSize;} set {SetSize(value);} }
		
		[Browsable(true)]
		public float BorderLineWidth { get {return FBorderLineWidth;} set{SetBorderLineWidth(value);} }
		
		[TRtColor]
		[Browsable(true)]
		public int BorderColor {[return : TRtColor] get {return FBorderColor;} [param : TRtColor] set {SetBorderColor(value);} }
		
		[TRtColor]
		[Browsable(true)]
		public int FillColor {[return : TRtColor] get { return FFillColor;} [param : TRtColor] set { SetFillColor(value);} }
		
		[Browsable(true)]
		public RtDrawing.TRtPointSymbol PointSymbol { get {return FPointSymbol;} set{SetPointSymbol(value);} }

		#endregion

		
		/// <summary>
		/// IPersistent is implemented explicitly and forwards to these virtual methods, so a
		/// derived class changes behaviour by overriding them rather than the interface members.
		/// </summary>
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		
		void IPersistent.AssignTo(MarshalByRefObject Dest)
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
		
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}
		
		MarshalByRefObject IPersistent.GetOwner()
		{
			return GetOwner();
		}
		
		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}
		
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		
		/// <summary>
		/// Goes through TObjectHelper.Free; TRtPointSeries calls this from its Dispose.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof (ClassRef))]
		public ClassRef ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// Class-level methods take the factory as Self and forward to TObjectHelper, so they work
		/// on the class reference rather than an instance.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(PointSymbolSettingsFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(PointSymbolSettingsFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethod(4u)]
		[return: TAliasType(typeof (ClassRef))]
		public static ClassRef ClassParent(PointSymbolSettingsFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(PointSymbolSettingsFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(PointSymbolSettingsFactory Self, ClassRef AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static MemberInfo MethodAddress(PointSymbolSettingsFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(PointSymbolSettingsFactory Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	#endregion

	#region Implementation

	#endregion

	#region Initialization
		
    

    #endregion


}
