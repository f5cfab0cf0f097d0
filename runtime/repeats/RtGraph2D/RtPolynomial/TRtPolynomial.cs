/*
 * Fits a polynomial of selectable order to series data through a TRtPolynomialCalculation (FPoly),
 * which is shared with the base class as FCalculation, and evaluates it with RtMath.Polynom on
 * FPoly.Coeffs. Order is the editable setting. Its setter records undo, zeroes FLastCount and
 * keeps FMinCount at Order + 1, the number of coefficients a polynomial of that order has. The
 * result getters read FPoly's statistics and coefficients and are registered with the expression
 * parser. Order is persisted to binary streams, XML and ini files.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace RtPolynomial
{
	[Borland.Delphi.TUnitNameAttribute("RtPolynomial")]
	public partial class TRtPolynomial : RtFunctionSeries.TRtFunctionSeries
	{

		/// <summary>
		/// Unchanged values are ignored, so no undo entry is pushed. Example: Value 3 gives
		/// FMinCount 4.
		/// </summary>
		internal void SetOrder(int Value)
		{
			if ( FPoly.Order != Value )
			{
				if ( FUndoStack != null )
					FUndoStack.PushProperty(this, (System.String)(RtLocalize.Units.RtLocalize.sPolynOrder), (System.String)("Order"));
				FPoly.Order = (System.Int32)(Value);
				FLastCount = (System.Int32)(0);
				FMinCount = (System.Int32)(FPoly.Order + 1);
			}
		}

		internal int GetOrder()
		{
			int Result = 0;
			Result = (System.Int32)(FPoly.Order);
			return Result;
		}

		/// <summary>
		/// Each getter returns a statistic from FPoly's last calculation and also serves as a
		/// parser delegate in RegisterVariables.
		/// </summary>
		internal double GetAverageX()
		{
			double Result = 0;
			Result = FPoly.AverageX;
			return Result;
		}

		internal double GetAverageY()
		{
			double Result = 0;
			Result = FPoly.AverageY;
			return Result;
		}

		internal double GetVarianceX()
		{
			double Result = 0;
			Result = FPoly.VarianceX;
			return Result;
		}

		internal double GetVarianceY()
		{
			double Result = 0;
			Result = FPoly.VarianceY;
			return Result;
		}

		internal double Getr2()
		{
			double Result = 0;
			Result = FPoly.Probability;
			return Result;
		}

		internal double GetQRel()
		{
			double Result = 0;
			Result = FPoly.QRel;
			return Result;
		}

		internal double GetSumOfResiduals()
		{
			double Result = 0;
			Result = FPoly.SumOfResiduals;
			return Result;
		}

		/// <summary>
		/// Indices run from 0 to Order; an index above Order raises ERangeError with the localized
		/// message.
		/// </summary>
		internal double GetCoeff(int Index)
		{
			double Result = 0;
			if ( Index > FPoly.Order )
				throw new Borland.Delphi.ERangeError((System.String)(RtLocalize.Units.RtLocalize.sIdxPoly));
			Result = FPoly.Coeffs[Index];
			return Result;
		}

		/// <summary>
		/// Builds the caption term by term. For order 3, "Y=a+bX" is followed by powers 2 and 3,
		/// each appended as "+", a letter, "X\+", the power and "\+". The letter is the lowercased
		/// IndexToAlphabet of the power plus one. Orders above 5 list powers 2 to 4, then "+...+"
		/// and the last power; order 7 shows powers 2, 3, 4 and 7. Orders 0 and 1 give only
		/// "Y=a+bX".
		/// </summary>
		[return: RtRichLabel.TRtRichCaption]
		protected internal override string GetFormula()
		{
			string Result = "";
			int Counter  = 0;
			int H = 0;
			Result = "Y=a+bX";
			Counter = (System.Int32)(2);
			if ( FPoly.Order < 6 )
				H = (System.Int32)(FPoly.Order);
			else
				H = (System.Int32)(4);
			// Without this guard the do-while would append one term even when H is below 2.
			if ( Counter <= H )
			{
				do
				{
					Result = (System.String)(Result + "+" + Borland.Vcl.Units.SysUtils.LowerCase(RtStringFunctions.Units.RtStringFunctions.IndexToAlphabet(Counter + 1)) + "X\\+" + Borland.Vcl.Units.SysUtils.IntToStr(Counter) + "\\+");
					Counter++;
				}
				while ( ! (Counter > H) );
			}
			if ( FPoly.Order > 5 )
				Result = (System.String)(Result + "+...+" + Borland.Vcl.Units.SysUtils.LowerCase(RtStringFunctions.Units.RtStringFunctions.IndexToAlphabet(FPoly.Order + 1)) + "X\\+" + Borland.Vcl.Units.SysUtils.IntToStr(FPoly.Order) + "\\+");
			return Result;
		}

		/// <summary>
		/// Adds a Polynomial child holding Order as an integer attribute.
		/// </summary>
		protected internal override void WriteToInner(IXMLNode Node)
		{
			int i = 0;
			IXMLNode DummyNode  = null;
			base.WriteToInner(Node);
			DummyNode = (IXMLNode)(Node.AddChild("Polynomial", (Int32)(-1)));
			i = (System.Int32)(Order);
			DummyNode.SetAttribute("Order", (object)Borland.Vcl.OleVariantHelper.op_Implicit(i));
		}
		/// <summary>
		/// Starts at order 2 with FMinCount 3, set directly rather than through SetOrder, so no
		/// undo entry is pushed. Coeffs becomes a 3-element array that keeps up to the first three
		/// existing values, with the rest zero-filled.
		/// </summary>
		public TRtPolynomial(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			double[] Values  = null;
			double[] NewValues = null;
			FPoly = (TRtPolynomialCalculation)(new TRtPolynomialCalculation());
			FCalculation = FPoly;
			FPoly.Order = (System.Int32)(2);
			FMinCount = (System.Int32)(3);
			Values = (System.Double[])(FPoly.Coeffs);
			NewValues = new double[3];
			if ( Values != null )
				System.Array.Copy((Array)(Values), (Array)(NewValues), System.Math.Min(Values.Length, 3));
			FPoly.Coeffs = (double[])(NewValues);
		}

		public override void Dispose()
		{
			// FPoly is freed before base.Dispose, and Disposed_ turns repeat calls into no-ops.
			if ( ! Disposed_ )
			{
				FPoly.Free();
				base.Dispose();
				Disposed_ = (System.Boolean)(true);
			}
		}

		/// <summary>
		/// Evaluates the coefficients directly at AtX, with no log-axis conversion, unlike the
		/// linear regression series.
		/// </summary>
		public override double GetY(double AtX)
		{
			double Result = 0;
			Result = (System.Double)(RtMath.Units.RtMath.Polynom(AtX, FPoly.Coeffs));
			return Result;
		}
		/// <summary>
		/// Registers seven scalar getters plus the Coefficients array, named with the FNameAddition
		/// prefix; nothing is added when that prefix is empty or null.
		/// </summary>
		public override void RegisterVariables()
		{
			base.RegisterVariables();
			if ( ! string.IsNullOrEmpty(FNameAddition) )
			{
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "AverageX", RtLocalize.Units.RtLocalize.sAverageX, this, new RtParseFkt.TRtDoubleGetter(GetAverageX), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "AverageY", RtLocalize.Units.RtLocalize.sAverageY, this, new RtParseFkt.TRtDoubleGetter(GetAverageY), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "VarianceX", RtLocalize.Units.RtLocalize.sVarianceX, this, new RtParseFkt.TRtDoubleGetter(GetVarianceX), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "VarianceY", RtLocalize.Units.RtLocalize.sVarianceY, this, new RtParseFkt.TRtDoubleGetter(GetVarianceY), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "Probability", RtLocalize.Units.RtLocalize.sr2, this, new RtParseFkt.TRtDoubleGetter(Getr2), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "QRel", RtLocalize.Units.RtLocalize.sQRel, this, new RtParseFkt.TRtDoubleGetter(GetQRel), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
				RtParseFkt.Units.RtParseFkt.AddVariableToList(FNameAddition + "SumOfResiduals", RtLocalize.Units.RtLocalize.sSumOfResiduals, this, new RtParseFkt.TRtDoubleGetter(GetSumOfResiduals), ref RtParseFkt.Units.RtParseFkt.GlobalVariablesList);
				RtParseFkt.Units.RtParseFkt.AddArrayToList(FNameAddition + "Coefficients", RtLocalize.Units.RtLocalize.sCoefficient, this, new RtParseFkt.TRtArrayValGetter(GetCoeff), ref RtParseFkt.Units.RtParseFkt.GlobalArraysList);
			}
		}
		/// <summary>
		/// Layout after the base data is a 4-byte Order followed by a 1-byte false flag, which
		/// ReadFrom reads and ignores.
		/// </summary>
		public override void WriteTo(TStream Stream)
		{
			int i = 0;
			base.WriteTo(Stream);
			i = (System.Int32)(Order);
			Stream.Write(i, (Int32)(4));
			{
bool bh;
			bh = false;
			Stream.Write(bh, (Int32)(1));
			}
		}

		public override void ReadFrom(TStream Stream)
		{
			int i = 0;
			base.ReadFrom(Stream);
			i = (System.Int32)(0);
			Stream.Read(ref i, (Int32)(4));
			// Set through the property, so SetOrder updates FMinCount and may push an undo entry.
			Order = (System.Int32)(i);
			{
bool bh;
			bh = false;
			Stream.Read(ref bh, (Int32)(1));
			}
		}

		/// <summary>
		/// Expects the Polynomial child written by WriteToInner.
		/// </summary>
		public override void ReadFrom(IXMLNode Node)
		{
			int i = 0;
			IXMLNode DummyNode  = null;
			base.ReadFrom(Node);
			DummyNode = (IXMLNode)(Node.GetChildNodes().GetNode((object)Borland.Vcl.OleVariantHelper.op_Implicit("Polynomial")));
			i = (System.Int32)(Borland.Vcl.OleVariantHelper.op_Implicit((object)DummyNode.GetAttribute("Order")));
			Order = (System.Int32)(i);
		}

		public override void WriteTo(TCustomIniFile Ini, System.String Section)
		{
			base.WriteTo(Ini, Section);
			Ini.WriteInteger((System.String)(Section), (System.String)("Order"), (System.Int32)(Order));
		}

		public override void ReadFrom(TCustomIniFile Ini, System.String Section)
		{
			base.ReadFrom(Ini, Section);
			// The current Order is the default when the key is missing.
			Order = (System.Int32)(Ini.ReadInteger((System.String)(Section), (System.String)("Order"), (System.Int32)(Order)));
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
		public double QRel
		{
			get
			{
				double Result = GetQRel();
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
		/// Exposes GetCoeff as the Coefficients indexer, with the same 0..Order bound.
		/// </summary>
		[Browsable(false)]
		[System.Runtime.CompilerServices.IndexerName("Coefficients")]
		public double this[int Index]
		{
			get
			{
				double Result = GetCoeff(Index);
				return Result;
			}
		}

		[Browsable(true)]
		public int Order
		{
			get
			{
				int Result = GetOrder();
				return Result;
			}
			set
			{
				SetOrder((System.Int32)(value));
			}
		}
		/// <summary>
		/// Runs the unit class's static constructor before this type is first used.
		/// </summary>
		static TRtPolynomial()
		{
			RuntimeHelpers.RunClassConstructor(typeof(RtPolynomial.Units.RtPolynomial).TypeHandle);
		}
		/// <summary>
		/// Factory for this series type: it records the instance type handle and parent, and its
		/// override creates a new TRtPolynomial for the given owner.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class PolynomialFactory : RtFunctionSeries.TRtFunctionSeries.FunctionSeriesFactoryBase
		{
			public PolynomialFactory()
			{
				FInstanceTypeHandle = typeof(TRtPolynomial).TypeHandle;
				FClassParent = RtFunctionSeries.TRtFunctionSeries.FunctionSeriesFactoryBase.ko;
			}
			/// <summary>
			/// Creates one factory instance when the factory type is first touched, then runs
			/// TRtPolynomial's static constructor.
			/// </summary>
			static PolynomialFactory()
			{
				mf = (TRtPolynomial.PolynomialFactory)(new TRtPolynomial.PolynomialFactory());
				RuntimeHelpers.RunClassConstructor(typeof(TRtPolynomial).TypeHandle);
			}
			public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				object Result  = null;
				Result = (object)(new TRtPolynomial(AOwner));
				return Result;
			}
		}
	}
}
