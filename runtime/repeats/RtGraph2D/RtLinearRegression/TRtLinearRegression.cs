/*
 * Fits a straight line y = a + b·x to series data and draws it as a segment, optionally working in
 * log10 space on either axis. All statistics live in one TRtLinearRegressionCalculation (FRegr),
 * which the constructor also hands to the base class as FCalculation; the getters and read-only
 * properties read it back. CalculateFunction copies data, weights, range and log flags into FRegr
 * and runs Calculate. After that, GetY and CalculatePoints evaluate the fitted line from
 * FRegr.Offset and FRegr.Slope. FixedOffset and Offset are the editable settings, and every
 * persistence format stores FixedOffset first and Offset only when it is fixed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace RtLinearRegression
{
	[Borland.Delphi.TUnitNameAttribute("RtLinearRegression")]
	public partial class TRtLinearRegression : RtFunctionSeries.TRtFunctionSeries
	{
		/// <summary>
		/// Bit masks tested against the component state, and the Yes result compared with the
		/// MessageDlg return value in SetOffset.
		/// </summary>
		private const int ComponentStateLoading = 1;
		private const int ComponentStateDesigning = 16;
		private const int ModalResultYes = 6;
		private static readonly TMsgDlgButtons YesNoButtons = (TMsgDlgButtons)3;

		internal bool GetFixedOffset()
		{
			bool Result = false;
			Result = FRegr.FixedOffset;
			return Result;
		}

		/// <summary>
		/// Does nothing when the value is unchanged, so repeated assignments add no undo entries;
		/// otherwise the undo entry is pushed before FRegr is changed.
		/// </summary>
		internal void SetFixedOffset(bool Value)
		{
			if ( FRegr.FixedOffset != Value )
			{
				if ( FUndoStack != null )
					FUndoStack.PushProperty(this, (System.String)(RtLocalize.Units.RtLocalize.sLinRegFixOffset), (System.String)("FixedOffset"));
				FRegr.FixedOffset = (System.Boolean)(Value);
				// FLastCount is zeroed after each setting change in this class, as SetOffset does
				// too.
				FLastCount = (System.Int32)(0);
			}
		}

		/// <summary>
		/// Each of these getters returns a value FRegr holds from its last Calculate; they are also
		/// the delegates RegisterVariables hands to the expression parser.
		/// </summary>
		internal double GetSlope()
		{
			double Result = 0;
			Result = FRegr.Slope;
			return Result;
		}

		internal double GetDeltaSlope()
		{
			double Result = 0;
			Result = FRegr.DeltaSlope;
			return Result;
		}

		internal double GetOffset()
		{
			double Result = 0;
			Result = FRegr.Offset;
			return Result;
		}

		/// <summary>
		/// Outside the designer the offset is simply stored. In the designer with FixedOffset false
		/// and not loading, answering Yes turns FixedOffset on directly in FRegr (no undo entry for
		/// that switch) and then pushes the Offset undo entry. Answering No still stores the offset
		/// but pushes no undo entry, because only a fixed offset is recorded.
		/// </summary>
		internal void SetOffset(double Value)
		{
			if ( FRegr.Offset != Value )
			{
				// Short-circuit evaluation means the dialog appears only in the designer, while
				// not loading, and while the offset is not yet fixed.
				if ( ((int)TComponentHelper.get_ComponentState((System.ComponentModel.Component)this) & ComponentStateDesigning) != 0 && ! FRegr.FixedOffset && ((int)TComponentHelper.get_ComponentState((System.ComponentModel.Component)this) & ComponentStateLoading) == 0 && Borland.Vcl.Units.Dialogs.MessageDlg((System.String)(RtLocalize.Units.RtLocalize.sOnlySetIfFixed), TMsgDlgType.mtWarning, YesNoButtons, (Int32)(0)) == ModalResultYes)
					FRegr.FixedOffset = (System.Boolean)(true);
				if ( FRegr.FixedOffset )
					if ( FUndoStack != null )
						FUndoStack.PushProperty(this, (System.String)(RtLocalize.Units.RtLocalize.sLinRegOffset), (System.String)("Offset"));
				FRegr.Offset = (System.Double)(Value);
				FLastCount = (System.Int32)(0);
			}
		}

		internal double GetDeltaOffset()
		{
			double Result = 0;
			Result = FRegr.DeltaOffset;
			return Result;
		}

		internal double GetAverageX()
		{
			double Result = 0;
			Result = FRegr.AverageX;
			return Result;
		}

		internal double GetAverageY()
		{
			double Result = 0;
			Result = FRegr.AverageY;
			return Result;
		}

		internal double GetVarianceX()
		{
			double Result = 0;
			Result = FRegr.VarianceX;
			return Result;
		}

		internal double GetVarianceY()
		{
			double Result = 0;
			Result = FRegr.VarianceY;
			return Result;
		}

		/// <summary>
		/// Getr2 returns FRegr.Probability and GetR returns FRegr.Correlation; RegisterVariables
		/// exposes them under the names Probability and Correlation.
		/// </summary>
		internal double Getr2()
		{
			double Result = 0;
			Result = FRegr.Probability;
			return Result;
		}

		internal double GetR()
		{
			double Result = 0;
			Result = FRegr.Correlation;
			return Result;
		}

		internal double GetSumOfResiduals()
		{
			double Result = 0;
			Result = FRegr.SumOfResiduals;
			return Result;
		}

		/// <summary>
		/// The caption follows the axes' log flags; for example, log X with linear Y gives
		/// "Y=a+b(lg(X))".
		/// </summary>
		[return: RtRichLabel.TRtRichCaption]
		protected internal override string GetFormula()
		{
			string Result = "";
			if ( YAxis.HasLogScaling )
				Result = "lg(Y)=a+b(";
			else 
				Result = "Y=a+b(";
			if ( XAxis.HasLogScaling )
				Result += "lg(X))";
			else
				Result += "X)";
			return Result;
		}

		protected internal override void CalculateFunction()
		{
			// With fewer than two points nothing runs, so FRegr, FYStart and FYStop keep their
			// previous values.
			if ( FCount > 1 )
			{
				double a = 0, b = 0;
				// An axis whose scaling lies in the Log10..Log enum range and has a positive
				// LogToNormalScalingLevel gets a message and has that level reset to 0 before
				// fitting; the same check follows for Y.
				if ( XAxis.Scaling >= RtAxis.TRtAxisScaling.Log10 && XAxis.Scaling <= RtAxis.TRtAxisScaling.Log && XAxis.LogToNormalScalingLevel > 0 )
				{
					Borland.Vcl.Units.Dialogs.ShowMessage((System.String)(RtLocalize.Units.RtLocalize.sLogXandRegr));
					XAxis.LogToNormalScalingLevel = (System.Double)(0D);
				}
				if ( YAxis.Scaling >= RtAxis.TRtAxisScaling.Log10 && YAxis.Scaling <= RtAxis.TRtAxisScaling.Log && YAxis.LogToNormalScalingLevel > 0 )
				{
					Borland.Vcl.Units.Dialogs.ShowMessage((System.String)(RtLocalize.Units.RtLocalize.sLogYandRegr));
					YAxis.LogToNormalScalingLevel = (System.Double)(0D);
				}
				// SetLimits is called before the range fields below are copied into FRegr.
				SetLimits();
				FRegr.OutliersVisible = (System.Boolean)(OutliersVisible);
				FRegr.XData = XData;
				FRegr.YData = YData;
				FRegr.Weight = FWeight;
				FRegr.XLog = (System.Boolean)(XAxis.HasLogScaling);
				FRegr.YLog = (System.Boolean)(YAxis.HasLogScaling);
				FRegr.Start = (System.Int32)(FCalcStart);
				FRegr.Stop = (System.Int32)(FCalcStop);
				// Value transformations are passed to FRegr only outside the designer; in the
				// designer FRegr keeps whatever it held before.
				if ( ((int)TComponentHelper.get_ComponentState((System.ComponentModel.Component)this) & ComponentStateDesigning) == 0 )
				{
					FRegr.mXValueTransformation = get_XValueTransformation();
					FRegr.mYValueTransformation = get_YValueTransformation();
				}
				FRegr.Calculate();
				// The line's Y range over the display range comes from its two ends, because a +
				// b·x, and also 10^(a + b·x) on a log Y axis, is monotonic between them; Min/Max
				// cover a negative slope.
				a = GetY(FDisplayStart);
				b = GetY(FDisplayStop);
				if ( ! AnyOtherSeries() || ! FClipYValues )
				{
					FYStart = (System.Double)(Borland.Vcl.Units.Math.Min(a, b));
					FYStop = (System.Double)(Borland.Vcl.Units.Math.Max(a, b));
				}
				else
				{
					// With other series present and FClipYValues set, an inverted range (MaxDouble
					// down to -MaxDouble) is stored instead of the line's own range.
					FYStart = (System.Double)(Borland.Vcl.Units.Math.MaxDouble);
					FYStop = (System.Double)(- Borland.Vcl.Units.Math.MaxDouble);
				}
				// Fired only after FRegr and the Y range have been updated.
				if ( mCalculated != null )
					mCalculated.Invoke((System.Object)(this));
			}
		}

		/// <summary>
		/// Adds a LinearRegression child after the base content; Offset is written as DoubleToStr
		/// text only when FixedOffset is true, matching ReadFrom(IXMLNode).
		/// </summary>
		protected internal override void WriteToInner(IXMLNode Node)
		{
			double X;
			IXMLNode DummyNode  = null;
			base.WriteToInner(Node);
			DummyNode = (IXMLNode)(Node.AddChild("LinearRegression", (Int32)(-1)));
			DummyNode.SetAttribute("FixedOffset", (object)Borland.Vcl.OleVariantHelper.op_Implicit(FixedOffset));
			if ( FixedOffset )
			{
				X = Offset;
				DummyNode.SetAttribute("Offset", (object)Borland.Vcl.OleVariantHelper.op_Implicit(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(X)));
			}
		}

		public TRtLinearRegression(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// FRegr and FCalculation refer to the same object, so base-class code and this class's
			// getters share one set of results.
			FRegr = (TRtLinearRegressionCalculation)(new TRtLinearRegressionCalculation());
			FCalculation = FRegr;
		}

		public override void Dispose()
		{
			// FRegr is freed before base.Dispose, and Disposed_ turns a second call into a no-op.
			if ( ! Disposed_ )
			{
				FRegr.Free();
				base.Dispose();
				Disposed_ = (System.Boolean)(true);
			}
		}

		/// <summary>
		/// Example: with Offset 1, Slope 2 and display range 1..100 on a log X axis, A=0 and B=2; a
		/// linear Y axis gives YA=1 and YB=5, and a log Y axis gives YA=10 and YB=100000. Only the
		/// two end points are mapped to world coordinates and stored, then AddBandPoints is called.
		/// </summary>
		public override void CalculatePoints()
		{
			double A = 0, B = 0, YA = 0, YB = 0;
			PointF P1 = new PointF();
			PointF P2 = new PointF();
			// The point lists are cleared only when FLastPointsCount is 0; the end of this method
			// stores FCount there.
			if ( FLastPointsCount == 0 )
			{
				FPoints.Clear();
				FPointIndex.Clear();
				FPointCount = (System.Int32)(0);
			}
			if ( FCount > 1 )
			{
				// A and B are the display ends in the fit's own x space, while P1.X and P2.X below
				// map the untransformed ends.
				if ( XAxis.HasLogScaling )
				{
					A = (System.Double)(Borland.Vcl.Units.Math.Log10(FDisplayStart));
					B = (System.Double)(Borland.Vcl.Units.Math.Log10(FDisplayStop));
				}
				else
				{
					A = (System.Double)(FDisplayStart);
					B = (System.Double)(FDisplayStop);
				}
				if ( YAxis.HasLogScaling )
				{
					YA = (System.Double)(RtMath.Units.RtMath.Exp10(FRegr.Offset + FRegr.Slope * A));
					YB = (System.Double)(RtMath.Units.RtMath.Exp10(FRegr.Offset + FRegr.Slope * B));
				}
				else
				{
					YA = (System.Double)(FRegr.Offset + FRegr.Slope * A);
					YB = (System.Double)(FRegr.Offset + FRegr.Slope * B);
				}
				P1.X = (System.Single)(XAxis.NumberToWorld(FDisplayStart));
				P2.X = (System.Single)(XAxis.NumberToWorld(FDisplayStop));
				P1.Y = (System.Single)(YAxis.NumberToWorld(YA));
				P2.Y = (System.Single)(YAxis.NumberToWorld(YB));
				FPoints[0] = (System.Drawing.PointF)(P1);
				FPoints[1] = (System.Drawing.PointF)(P2);
				FPointCount = (System.Int32)(2);
				AddBandPoints();
			}
			// Runs even when FCount ≤ 1 and no points were built, so FRecalculatePoints is cleared
			// either way.
			FLastPointsCount = (System.Int32)(FCount);
			FRecalculatePoints = (System.Boolean)(false);
		}

		/// <summary>
		/// Uses the same evaluation as CalculatePoints. Example with log X and log Y, Offset 1 and
		/// Slope 2: GetY(10) gives X=1, then 10^(1+2) = 1000.
		/// </summary>
		public override double GetY(double AtX)
		{
			double Result = 0;
			double X = 0;
			if ( XAxis.HasLogScaling )
				X = (System.Double)(Borland.Vcl.Units.Math.Log10(AtX));
			else
				X = (System.Double)(AtX);
			if ( YAxis.HasLogScaling )
				Result = (System.Double)(RtMath.Units.RtMath.Exp10(FRegr.Offset + FRegr.Slope * X));
			else
				Result = (System.Double)(FRegr.Offset + FRegr.Slope * X);
			return Result;
		}

		/// <summary>
		/// Registers eleven getters in the global variable list, named with the FNameAddition
		/// prefix; for example, prefix P gives POffset and PSlope. With an empty or null prefix
		/// only the base registration happens.
		/// </summary>
		public override void RegisterVariables()
		{
			base.RegisterVariables();
			if ( ! string.IsNullOrEmpty(FNameAddition) )
			{
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "Offset", RtLocalize.Units.RtLocalize.sOffset1, this, new RtParseFkt.TRtDoubleGetter(GetOffset), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "Slope", RtLocalize.Units.RtLocalize.sSlope, this, new RtParseFkt.TRtDoubleGetter(GetSlope), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "DeltaSlope", RtLocalize.Units.RtLocalize.sDeltaSlope, this, new RtParseFkt.TRtDoubleGetter(GetDeltaSlope), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "DeltaOffset", RtLocalize.Units.RtLocalize.sDeltaOffset, this, new RtParseFkt.TRtDoubleGetter(GetDeltaOffset), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "AverageX", RtLocalize.Units.RtLocalize.sAverageX, this, new RtParseFkt.TRtDoubleGetter(GetAverageX), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "AverageY", RtLocalize.Units.RtLocalize.sAverageY, this, new RtParseFkt.TRtDoubleGetter(GetAverageY), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "VarianceX", RtLocalize.Units.RtLocalize.sVarianceX, this, new RtParseFkt.TRtDoubleGetter(GetVarianceX), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "VarianceY", RtLocalize.Units.RtLocalize.sVarianceY, this, new RtParseFkt.TRtDoubleGetter(GetVarianceY), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "Probability", RtLocalize.Units.RtLocalize.sr2, this, new RtParseFkt.TRtDoubleGetter(Getr2), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "Correlation", RtLocalize.Units.RtLocalize.sR, this, new RtParseFkt.TRtDoubleGetter(GetR), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "SumOfResiduals", RtLocalize.Units.RtLocalize.sSumOfResiduals, this, new RtParseFkt.TRtDoubleGetter(GetSumOfResiduals), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
			}
		}

		/// <summary>
		/// Binary layout after the base data is a 1-byte FixedOffset, an 8-byte Offset only when
		/// fixed, and then a 1-byte false flag; ReadFrom consumes the same sequence.
		/// </summary>
		public override void WriteTo(TStream Stream)
		{
			System.Boolean b;
			System.Double d;
			base.WriteTo(Stream);
			b = (System.Boolean)(FixedOffset);
			Stream.Write(b, (Int32)(1));
			if ( FixedOffset )
			{
				d = (System.Double)(Offset);
				Stream.Write(d, (Int32)(8));
			}
			b = (System.Boolean)(false);
			Stream.Write(b, (Int32)(1));
		}

		public override void ReadFrom(TStream Stream)
		{
			System.Boolean b;
			System.Double d = 0;
			// FixedOffset is assigned before Offset, so the Offset setter's design-time prompt is
			// skipped whenever the stored offset is fixed. Both values go through the property
			// setters and may push undo entries. The trailing flag byte is read into b and
			// ignored.
			base.ReadFrom(Stream);
			b = (System.Boolean)(false);
			Stream.Read(ref b, (Int32)(1));
			FixedOffset = (System.Boolean)(b);
			if ( FixedOffset )
			{
				Stream.Read(ref d, (Int32)(8));
				Offset = (System.Double)(d);
			}
			Stream.Read(ref b, (Int32)(1));
		}

		/// <summary>
		/// Expects the LinearRegression child written by WriteToInner; Offset is parsed back with
		/// DoubleFromStr only when FixedOffset is true.
		/// </summary>
		public override void ReadFrom(IXMLNode Node)
		{
			double d;
			IXMLNode DummyNode  = null;
			base.ReadFrom(Node);
			DummyNode = (IXMLNode)(Node.GetChildNodes().GetNode((object)Borland.Vcl.OleVariantHelper.op_Implicit("LinearRegression")));
			FixedOffset = (System.Boolean)(Borland.Vcl.OleVariantHelper.op_Implicit((object)DummyNode.GetAttribute("FixedOffset")));
			if ( FixedOffset )
			{
				d = (System.Double)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Borland.Vcl.OleVariantHelper.op_Implicit((object)DummyNode.GetAttribute("Offset"))));
				Offset = (System.Double)(d);
			}
		}

		public override void WriteTo(TCustomIniFile Ini, System.String Section)
		{
			base.WriteTo(Ini, Section);
			Ini.WriteBool((System.String)(Section), (System.String)("FixedOffset"), (System.Boolean)(FixedOffset));
			if ( FixedOffset )
				Ini.WriteString((System.String)(Section), (System.String)("Offset"), (System.String)(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Offset)));
		}

		/// <summary>
		/// Current values serve as defaults, so missing keys leave the settings as they are.
		/// </summary>
		public override void ReadFrom(TCustomIniFile Ini, System.String Section)
		{
			base.ReadFrom(Ini, Section);
			FixedOffset = (System.Boolean)(Ini.ReadBool((System.String)(Section), (System.String)("FixedOffset"), (System.Boolean)(FixedOffset)));
			if ( FixedOffset )
				Offset = (System.Double)(RtStringFunctions.Units.RtStringFunctions.DoubleFromStr(Ini.ReadString((System.String)(Section), (System.String)("Offset"), (System.String)(RtStringFunctions.Units.RtStringFunctions.DoubleToStr(Offset)))));
		}

		/// <summary>
		/// Read-only results from the last fit, hidden from the property browser.
		/// </summary>
		[Browsable(false)]
		public double Slope
		{
			get
			{
				double Result = GetSlope();
				return Result;
			}
		}

		[Browsable(false)]
		public double DeltaSlope
		{
			get
			{
				double Result = GetDeltaSlope();
				return Result;
			}
		}

		[Browsable(false)]
		public double DeltaOffset
		{
			get
			{
				double Result = GetDeltaOffset();
				return Result;
			}
		}

		[Browsable(false)]
		public double AverageX
		{
			get
			{
				double Result = GetAverageX();
				return Result;
			}
		}

		[Browsable(false)]
		public double AverageY
		{
			get
			{
				double Result = GetAverageY();
				return Result;
			}
		}

		[Browsable(false)]
		public double VarianceX
		{
			get
			{
				double Result = GetVarianceX();
				return Result;
			}
		}

		[Browsable(false)]
		public double VarianceY
		{
			get
			{
				double Result = GetVarianceY();
				return Result;
			}
		}

		[Browsable(false)]
		public double Probability
		{
			get
			{
				double Result = Getr2();
				return Result;
			}
		}

		[Browsable(false)]
		public double Correlation
		{
			get
			{
				double Result = GetR();
				return Result;
			}
		}

		[Browsable(false)]
		public double SumOfResiduals
		{
			get
			{
				double Result = GetSumOfResiduals();
				return Result;
			}
		}

		/// <summary>
		/// The browsable settings; their setters route through SetFixedOffset and SetOffset with
		/// their undo handling.
		/// </summary>
		[Browsable(true)]
		public bool FixedOffset
		{
			get
			{
				bool Result = GetFixedOffset();
				return Result;
			}
			set
			{
				SetFixedOffset((System.Boolean)(value));
			}
		}
		[Browsable(true)]
		public double Offset
		{
			get
			{
				double Result = GetOffset();
				return Result;
			}
			set
			{
				SetOffset((System.Double)(value));
			}
		}
		/// <summary>
		/// Runs the unit class's static constructor before this type is first used.
		/// </summary>
		static TRtLinearRegression()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RtLinearRegression.Units.RtLinearRegression).TypeHandle);
		}
		/// <summary>
		/// Factory for this series type: it records the instance type handle and parent, and its
		/// override creates a new TRtLinearRegression for the given owner.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class LinearRegressionFactory : RtFunctionSeries.TRtFunctionSeries.FunctionSeriesFactoryBase
		{
			public LinearRegressionFactory()
			{
				FInstanceTypeHandle = typeof(TRtLinearRegression).TypeHandle;
				FClassParent = RtFunctionSeries.TRtFunctionSeries.FunctionSeriesFactoryBase.ko;
			}
			/// <summary>
			/// Creates one factory instance when the factory type is first touched, then runs
			/// TRtLinearRegression's static constructor.
			/// </summary>
			static LinearRegressionFactory()
			{
				md = (TRtLinearRegression.LinearRegressionFactory)(new TRtLinearRegression.LinearRegressionFactory());
				RuntimeHelpers.RunClassConstructor(typeof(TRtLinearRegression).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				object Result  = null;
				Result = (object)(new TRtLinearRegression(AOwner));
				return Result;
			}
		}
	}
}
