/*
 * Holds arrow-head dimensions layered on line settings. Writes to the three public properties go
 * through setters that ignore unchanged values, push an undo entry when an undo stack is attached,
 * raise the value to at least 1.0E-5 and then call Modified(). GetPen builds on the base pen by
 * adding a custom end cap derived from these settings. Assign copies the dimensions directly
 * before handing the remaining state to the base class.
 */
using System;
using System.Drawing;

namespace RtStyles {
	using Borland.Delphi;
	using RtLocalize.Units;
	using RtMath.Units;
	using RtStyles.Units;

	[TUnitName("RtStyles")]
	public class TRtArrowSettings : TRtLineSettings {

		internal void SetPointLength(float Value)
		{
			// An equal value returns here, so no undo entry is pushed and Modified() is not
			// called.
			if (FPointLength != Value) {
				// The undo entry is pushed before the field changes, and only when an undo stack
				// is present.
				if (FUndoStack != null) 
					FUndoStack.PushProperty(this, global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::RtLocalize.Units.RtLocalize), "RtLocalize:sArrowPointLength"), "PointLength");
				// Zero or negative input is raised to the floor: setting -3 stores 0.00001.
				if (Value < 1.0E-5f) 
					Value = 1.0E-5f;
				FPointLength = Value;
				Modified();
			}
		}

		internal void SetInnerLength(float Value)
		{
			if (FInnerLength != Value) {
				if (FUndoStack != null) 
					FUndoStack.PushProperty(this, global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::RtLocalize.Units.RtLocalize), "RtLocalize:sArrowInnerLength"), "InnerLength");
				if (Value < 1.0E-5f) 
					Value = 1.0E-5f;
				FInnerLength = Value;
				Modified();
			}
		}

		internal void SetPointHeight(float Value)
		{
			if (FPointHeight != Value) {
				if (FUndoStack != null) 
					FUndoStack.PushProperty(this, global::Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::RtLocalize.Units.RtLocalize), "RtLocalize:sArrowPointHeight"), "PointHeight");
				if (Value < 1.0E-5f) 
					Value = 1.0E-5f;
				FPointHeight = Value;
				Modified();
			}
		}

		[System.ComponentModel.Browsable(true)]
		public float PointLength {
			get {
				float Result = FPointLength;
				return Result;
			}
			
			set {
				SetPointLength(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public float InnerLength {
			get {
				float Result = FInnerLength;
				return Result;
			}
			
			set {
				SetInnerLength(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public float PointHeight {
			get {
				float Result = FPointHeight;
				return Result;
			}
			
			set {
				SetPointHeight(value);
			}
		}
		
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class cm : TRtLineSettings.ar {
				
			/// <summary>
			/// Records TRtArrowSettings as the type this class produces.
			/// </summary>
			public cm() : base() {
					FInstanceTypeHandle = typeof(TRtArrowSettings).TypeHandle;
					FClassParent = TRtLineSettings.ar.js;
			}
				
			/// <summary>
			/// Also forces TRtArrowSettings' static constructor to run.
			/// </summary>
			static cm() {
					ll = new TRtArrowSettings.cm();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRtArrowSettings).TypeHandle);
			}

			/// <summary>
			/// Creates a new TRtArrowSettings that reports changes through the given callback.
			/// </summary>
			public override object __n44d8890f883820620ec58307(ModifiedCallback WhenModified) {
				object Result = new TRtArrowSettings(WhenModified);
				return Result;
			}
			
		}
		
		public override Pen GetPen(RectangleF View, [System.Runtime.InteropServices.DefaultParameterValue(0.0f)] float Angle) {
			Pen Result = base.GetPen(View, Angle);
			// The cap is computed from this instance at call time, so later dimension changes only
			// affect pens requested afterwards.
			System.Drawing.Drawing2D.CustomLineCap APointCap = global::RtStyles.Units.RtStyles.ArrowPointCap(this);
			Result.CustomEndCap = APointCap;
			return Result;
		}
		
		/// <summary>
		/// Default arrow: point length 5, inner length 3, point height 2.
		/// </summary>
		public TRtArrowSettings(ModifiedCallback WhenModified) : base(WhenModified) {
			FPointLength = 5f;
			FInnerLength = 3f;
			FPointHeight = 2f;
		}
		
		public override void Assign(System.MarshalByRefObject Source) {
			if ((object)Source is TRtArrowSettings) {
				TRtArrowSettings ASource = ((TRtArrowSettings)((object)(Source)));
				// Fields are written directly, bypassing the setters' undo push, clamping and
				// Modified() call.
				FPointLength = ASource.PointLength;
				FInnerLength = ASource.InnerLength;
				FPointHeight = ASource.PointHeight;
			}
			// Runs for any source type.
			base.Assign(Source);
		}
		
		static TRtArrowSettings() {
			// Makes sure the RtStyles unit's static initialisation has run before this class is
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RtStyles.Units.RtStyles).TypeHandle);
		}
	}
	
}
