/*
 * Holds the resource keys for the charting component's translatable texts as string constants, and
 * turns a key into text through LocalString, which passes the key and the RtLocalize type to the
 * Delphi runtime's GetResourceString. The constants carry no text of their own. Each one only
 * names an entry, and the text is fetched only when LocalString is called. The static constructor
 * first forces the type initializer of Borland.Delphi.Units.System and then calls the empty
 * Initialize, and any call to LocalString or Initialize runs that setup first. Callers can also
 * use the constants directly, as TRtLinearRegressionCalculation does for its exception messages.
 */
namespace RtLocalize.Units
{
	/// <summary>
	/// Holds one resource key per translatable text of the charting component. Every value has the
	/// form "RtLocalize:" followed by the field's own name, and that string is what gets looked up.
	/// Renaming a field without changing its value keeps the lookup working. Changing a value
	/// breaks the lookup unless the resource entry is renamed to match. Because these are const
	/// fields, C# copies the values into calling assemblies at compile time, so a changed value
	/// takes effect there only after those assemblies are rebuilt. Reading a const field also never
	/// runs the static constructor below.
	/// </summary>
	public sealed class RtLocalize
	{
		/// <summary>
		/// Each key carries TResourceKeyStringAttribute, which marks the string as a resource key
		/// rather than display text. A new key needs the same attribute and the same "RtLocalize:"
		/// plus field-name form to match the others.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sRubricsDB = "RtLocalize:sRubricsDB";
		
		/// <summary>
		/// sRubricsDB and sCaptionsDB both end in DB but are separate keys, so each needs its own
		/// resource entry and its own translation.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCaptionsDB = "RtLocalize:sCaptionsDB";
		
		/// <summary>
		/// A key shown as it is, for example as an exception message, reads as the raw
		/// "RtLocalize:..." string. Only a call to LocalString turns it into the translated text.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sNotASlave = "RtLocalize:sNotASlave";
		
		/// <summary>
		/// Keys for the names of the math functions and constants the expression parser offers,
		/// from sAbs through sE. The parser can show these localized names, so each key must stay
		/// unique within the class.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAbs = "RtLocalize:sAbs";
		
		/// <summary>
		/// sArcCos and sArcCosh differ only by the final h, as do sCos and sCosh, sArcSin and
		/// sArcSinh, sSin and sSinh, sTan and sTanh, and sArcTan and sArcTanh. Each pair must stay
		/// two entries, and dropping the h from one value would point both fields at the same
		/// entry.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sArcCos = "RtLocalize:sArcCos";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sArcCosh = "RtLocalize:sArcCosh";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sArcSin = "RtLocalize:sArcSin";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sArcSinh = "RtLocalize:sArcSinh";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sArcTan = "RtLocalize:sArcTan";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sArcTanh = "RtLocalize:sArcTanh";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCeil = "RtLocalize:sCeil";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCos = "RtLocalize:sCos";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCosh = "RtLocalize:sCosh";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCotan = "RtLocalize:sCotan";
		
		/// <summary>
		/// sDegToRad and sRadToDeg hold the same parts in reverse order. Swapping the two values
		/// would cross their translations without any compile error, because both are plain
		/// strings.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sDegToRad = "RtLocalize:sDegToRad";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sExp = "RtLocalize:sExp";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFloor = "RtLocalize:sFloor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFrac = "RtLocalize:sFrac";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sInt = "RtLocalize:sInt";
		
		/// <summary>
		/// sLn, sLg10 and sLg2 are three distinct keys. The digits are part of both the field name
		/// and the value, so the resource entry must match them character for character.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLn = "RtLocalize:sLn";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLg10 = "RtLocalize:sLg10";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLg2 = "RtLocalize:sLg2";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sRadToDeg = "RtLocalize:sRadToDeg";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sRound = "RtLocalize:sRound";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sRandom = "RtLocalize:sRandom";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSin = "RtLocalize:sSin";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSinh = "RtLocalize:sSinh";
		
		/// <summary>
		/// sSqrt and sSqr differ by one trailing t. As with the h-suffixed pairs, one mistyped
		/// value would make both fields look up a single entry.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSqrt = "RtLocalize:sSqrt";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSqr = "RtLocalize:sSqr";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sTan = "RtLocalize:sTan";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sTanh = "RtLocalize:sTanh";
		
		/// <summary>
		/// sPi and sE close the group of parser names. A name added to that group needs a key in
		/// the same "RtLocalize:" plus field-name form and the same attribute as its neighbours.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sPi = "RtLocalize:sPi";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sE = "RtLocalize:sE";
		
		/// <summary>
		/// Keys for error texts from vector indexing, the expression parser and the numeric
		/// solvers. The House, Cholesky, Simplex and covariance entries name the specific failure
		/// each solver can report.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sVectorIdxOutOfRange = "RtLocalize:sVectorIdxOutOfRange";
		
		/// <summary>
		/// Like every key here, sErr has no fallback text in this class. The compiler does not
		/// check resource entries, so a missing entry is not caught at compile time.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sErr = "RtLocalize:sErr";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSetIndexerValueNotSupported = "RtLocalize:sSetIndexerValueNotSupported";
		
		/// <summary>
		/// sMissingCloseBracket and sMissingOpenBracket are kept as two keys, so the two bracket
		/// errors can carry different wording.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMissingCloseBracket = "RtLocalize:sMissingCloseBracket";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMissingOpenBracket = "RtLocalize:sMissingOpenBracket";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sNoExpression = "RtLocalize:sNoExpression";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sParserError = "RtLocalize:sParserError";
		
		/// <summary>
		/// The lower-case b inside this name is also in the value, so the resource entry must use
		/// the same casing. The case rule noted for sr2 and sR holds for every key.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFormulaMustbeOverridden = "RtLocalize:sFormulaMustbeOverridden";
		
		/// <summary>
		/// Calculate in TRtLinearRegressionCalculation throws an ArithmeticException with this key
		/// in three places. Two are the averaging steps of the fixed and free fits, reached when
		/// the summed weights make the division non-finite. The third is the free fit with fewer
		/// than two points passing IsValid. Example: one valid point of weight 5 gives finite
		/// averages, yet ValidCount is 1, so the free fit still reports this key.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sNotEnoughData = "RtLocalize:sNotEnoughData";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sHouseWrongMat = "RtLocalize:sHouseWrongMat";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sHouseWrongRight = "RtLocalize:sHouseWrongRight";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sHouseWrongSolution = "RtLocalize:sHouseWrongSolution";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sHouseRank0 = "RtLocalize:sHouseRank0";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sHouseSmallRank = "RtLocalize:sHouseSmallRank";
		
		/// <summary>
		/// This key is separate from sNotEnoughData, so the covariance case can be worded on its
		/// own. Calculate in TRtLinearRegressionCalculation throws only sNoCalculationX,
		/// sNoCalculationY and sNotEnoughData.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sNotEnoughDataCovar = "RtLocalize:sNotEnoughDataCovar";
		
		/// <summary>
		/// From here on the keys label series, fitting and statistics results. Short names such as
		/// sr2 and sR differ only by case, so both fields and both resource entries must keep their
		/// exact casing to stay distinct.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sNoZoomPanEqual = "RtLocalize:sNoZoomPanEqual";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSeriesInternalName = "RtLocalize:sSeriesInternalName";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphName = "RtLocalize:sGraphName";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphCaption = "RtLocalize:sGraphCaption";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSeriesLegendCaption = "RtLocalize:sSeriesLegendCaption";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSeriesFormula = "RtLocalize:sSeriesFormula";
		
		/// <summary>
		/// Keys for the calculation range and the display range. The sFunctions... keys further
		/// down carry the same ideas under separate keys, so the two sets can be translated
		/// independently.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCalcStart = "RtLocalize:sCalcStart";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCalcStop = "RtLocalize:sCalcStop";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sDisplayStart = "RtLocalize:sDisplayStart";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sDisplayStop = "RtLocalize:sDisplayStop";
		
		/// <summary>
		/// This key has the same name as the FixedOffset flag of TRtLinearRegressionCalculation.
		/// With that flag set, Calculate reads Offset as input and forces the line through it.
		/// Without it, Calculate overwrites Offset with the fitted value.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFixedOffset = "RtLocalize:sFixedOffset";
		
		/// <summary>
		/// sOffset and sOffset1 are distinct entries, and the digit is part of the key. The later
		/// sLinRegOffset and sLinRegFixOffset are separate entries again.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sOffset = "RtLocalize:sOffset";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sOffset1 = "RtLocalize:sOffset1";
		
		/// <summary>
		/// From sSlope to sSumOfResiduals, every key except sr2 and sR carries the name of a result
		/// field of TRtLinearRegressionCalculation: Slope, DeltaSlope, DeltaOffset, AverageX,
		/// AverageY, VarianceX, VarianceY and SumOfResiduals. Renaming one of those fields does not
		/// change these keys.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSlope = "RtLocalize:sSlope";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sDeltaSlope = "RtLocalize:sDeltaSlope";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sDeltaOffset = "RtLocalize:sDeltaOffset";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAverageX = "RtLocalize:sAverageX";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAverageY = "RtLocalize:sAverageY";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sVarianceX = "RtLocalize:sVarianceX";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sVarianceY = "RtLocalize:sVarianceY";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sr2 = "RtLocalize:sr2";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sR = "RtLocalize:sR";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSumOfResiduals = "RtLocalize:sSumOfResiduals";
		
		/// <summary>
		/// sPolyOrder and the later sPolynOrder differ by one letter and are separate entries, and
		/// sFitOrder is a third. Changing the value of one leaves the lookups of the others as they
		/// were.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sPolyOrder = "RtLocalize:sPolyOrder";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sQRel = "RtLocalize:sQRel";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCoefficient = "RtLocalize:sCoefficient";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFitOrder = "RtLocalize:sFitOrder";
		
		/// <summary>
		/// sExpression, sIterations and sDoCovariance have counterparts further down with an sFit
		/// prefix: sFitExpression, sFitIterations and sFitDoCovariance. Each pair is two entries
		/// that can be translated apart.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sExpression = "RtLocalize:sExpression";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sIterations = "RtLocalize:sIterations";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sVariables = "RtLocalize:sVariables";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sDoCovariance = "RtLocalize:sDoCovariance";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFittingFunction = "RtLocalize:sFittingFunction";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sOnIteration = "RtLocalize:sOnIteration";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sOnNewCorner = "RtLocalize:sOnNewCorner";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sNoFittingFktDefined = "RtLocalize:sNoFittingFktDefined";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sOnlySetIfFixed = "RtLocalize:sOnlySetIfFixed";
		
		/// <summary>
		/// Keys for errors about matrix dimensions and Cholesky preconditions, such as a square
		/// matrix and definiteness at the first or i-th diagonal element.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMatrixDimensionPositive = "RtLocalize:sMatrixDimensionPositive";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCholeskySquare = "RtLocalize:sCholeskySquare";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCholeskyDefinite00 = "RtLocalize:sCholeskyDefinite00";
		
		/// <summary>
		/// The suffixes 00 and ii in sCholeskyDefinite00 and sCholeskyDefiniteii, and the 00 and 0
		/// in sCholeskyStart00 and sCholeskyDataStart0, are part of the keys. They must appear
		/// unchanged in the resource entries.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCholeskyDefiniteii = "RtLocalize:sCholeskyDefiniteii";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCholeskyStart00 = "RtLocalize:sCholeskyStart00";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCholeskyDataStart0 = "RtLocalize:sCholeskyDataStart0";
		
		/// <summary>
		/// Keys for interpolation, differentiation and integration by Akima, normal spline and
		/// approximating spline, with their smoothing settings. sFnSmoothPoints and the related
		/// keys near the end are separate keys for the same settings.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sNoSmoothingWithApproxSpline = "RtLocalize:sNoSmoothingWithApproxSpline";
		
		/// <summary>
		/// Each method has three keys: a short ...Int form, a ...Diff form and a long ...Integral
		/// form. The same three-way split holds for the normal and approximating spline keys, so
		/// there are nine separate entries in all.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAkimaInt = "RtLocalize:sAkimaInt";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sNormalSplineInt = "RtLocalize:sNormalSplineInt";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sApproxSplineInt = "RtLocalize:sApproxSplineInt";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAkimaDiff = "RtLocalize:sAkimaDiff";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sNormalSplineDiff = "RtLocalize:sNormalSplineDiff";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sApproxSplineDiff = "RtLocalize:sApproxSplineDiff";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAkimaIntegral = "RtLocalize:sAkimaIntegral";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sNormalSplineIntegral = "RtLocalize:sNormalSplineIntegral";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sApproxSplineIntegral = "RtLocalize:sApproxSplineIntegral";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sInterpolationMethod = "RtLocalize:sInterpolationMethod";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSmoothPoints = "RtLocalize:sSmoothPoints";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSmoothingRange = "RtLocalize:sSmoothingRange";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sElasticityFactor = "RtLocalize:sElasticityFactor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMaxima = "RtLocalize:sMaxima";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMinima = "RtLocalize:sMinima";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMatrixToSmall = "RtLocalize:sMatrixToSmall";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMatrixNotTridiag = "RtLocalize:sMatrixNotTridiag";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sNoSecondaryAxis = "RtLocalize:sNoSecondaryAxis";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sRecIndef = "RtLocalize:sRecIndef";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSimplexNoOrder = "RtLocalize:sSimplexNoOrder";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSimplexNoIter = "RtLocalize:sSimplexNoIter";
		
		/// <summary>
		/// Calculate in TRtLinearRegressionCalculation throws an ArithmeticException with this
		/// constant when XData is null. That check comes before every other, so with both XData and
		/// YData missing, this key is reported rather than sNoCalculationY. The message is the key
		/// string as written here, because Calculate does not pass it through LocalString.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sNoCalculationX = "RtLocalize:sNoCalculationX";
		
		/// <summary>
		/// Calculate reaches this key only when XData is set and YData is null. Like
		/// sNoCalculationX, the key goes into the exception untranslated.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sNoCalculationY = "RtLocalize:sNoCalculationY";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sNoX = "RtLocalize:sNoX";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sNoAP = "RtLocalize:sNoAP";
		
		/// <summary>
		/// Keys for the moving-average options. The sMvgAvg... keys below repeat these under their
		/// own keys.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSimple = "RtLocalize:sSimple";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLinearWeighted = "RtLocalize:sLinearWeighted";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sExponentiallyWeighted = "RtLocalize:sExponentiallyWeighted";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAveragingMethod = "RtLocalize:sAveragingMethod";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAveragingDirection = "RtLocalize:sAveragingDirection";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAveragingRangeMethod = "RtLocalize:sAveragingRangeMethod";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAveragingN = "RtLocalize:sAveragingN";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sExponentialFactorForN = "RtLocalize:sExponentialFactorForN";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sIdxPoly = "RtLocalize:sIdxPoly";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sExtrInt = "RtLocalize:sExtrInt";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sExtrDouble = "RtLocalize:sExtrDouble";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sNegTimeSpan = "RtLocalize:sNegTimeSpan";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sNoNode = "RtLocalize:sNoNode";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sShiftPann = "RtLocalize:sShiftPann";
		
		/// <summary>
		/// sLogXandRegr and sLogYandRegr follow the same X and Y split as the XLog and YLog flags
		/// of TRtLinearRegressionCalculation. Those flags make XAt and YAt return the base-10
		/// logarithm of the underlying values.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLogXandRegr = "RtLocalize:sLogXandRegr";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLogYandRegr = "RtLocalize:sLogYandRegr";
		
		/// <summary>
		/// Keys for undo and redo captions and status texts. The ...Status0 variants sit next to
		/// the plain status keys as separate entries.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sUndoTooManyStopGroups = "RtLocalize:sUndoTooManyStopGroups";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sUndo = "RtLocalize:sUndo";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sRedo = "RtLocalize:sRedo";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sUndoStatus0 = "RtLocalize:sUndoStatus0";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sRedoStatus0 = "RtLocalize:sRedoStatus0";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sUndoStatus = "RtLocalize:sUndoStatus";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sRedoStatus = "RtLocalize:sRedoStatus";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sPropNotFound = "RtLocalize:sPropNotFound";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sComponentNotNamed = "RtLocalize:sComponentNotNamed";
		
		/// <summary>
		/// Keys for the captions of line, area, point-symbol and arrow properties shown in property
		/// editing.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLineWidth = "RtLocalize:sLineWidth";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sDashStyle = "RtLocalize:sDashStyle";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLineColor = "RtLocalize:sLineColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLineVisible = "RtLocalize:sLineVisible";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAreaVisible = "RtLocalize:sAreaVisible";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAreaStyle = "RtLocalize:sAreaStyle";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAreaForeColor = "RtLocalize:sAreaForeColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAreaBackColor = "RtLocalize:sAreaBackColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sPointSymbolVisible = "RtLocalize:sPointSymbolVisible";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sPointSymbolBorderLineWidth = "RtLocalize:sPointSymbolBorderLineWidth";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sPointSymbolSize = "RtLocalize:sPointSymbolSize";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sPointSymbolBorderColor = "RtLocalize:sPointSymbolBorderColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sPointSymbolFillColor = "RtLocalize:sPointSymbolFillColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sPointSymbolPointSymbol = "RtLocalize:sPointSymbolPointSymbol";
		
		/// <summary>
		/// The sArrow... and sAxisArrow... keys cover point length, inner length and point height
		/// under separate names, so the two groups can be worded differently. sAxisArrowVisible has
		/// no counterpart in the first group.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sArrowPointLength = "RtLocalize:sArrowPointLength";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sArrowInnerLength = "RtLocalize:sArrowInnerLength";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sArrowPointHeight = "RtLocalize:sArrowPointHeight";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisArrowPointLength = "RtLocalize:sAxisArrowPointLength";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisArrowInnerLength = "RtLocalize:sAxisArrowInnerLength";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisArrowPointHeight = "RtLocalize:sAxisArrowPointHeight";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisArrowVisible = "RtLocalize:sAxisArrowVisible";
		
		/// <summary>
		/// Keys for series property captions, followed by those of the arrow, bubble, bar and
		/// function series kinds.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSeriesVisible = "RtLocalize:sSeriesVisible";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSeriesLayering = "RtLocalize:sSeriesLayering";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSeriesOutliersVisible = "RtLocalize:sSeriesOutliersVisible";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSeriesCaption = "RtLocalize:sSeriesCaption";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSeriesIncludeInLegend = "RtLocalize:sSeriesIncludeInLegend";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSeriesXAxis = "RtLocalize:sSeriesXAxis";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSeriesYAxis = "RtLocalize:sSeriesYAxis";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSeriesXData = "RtLocalize:sSeriesXData";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSeriesYData = "RtLocalize:sSeriesYData";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSeriesDeltaXPlus = "RtLocalize:sSeriesDeltaXPlus";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSeriesDeltaYPlus = "RtLocalize:sSeriesDeltaYPlus";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSeriesDeltaXMinus = "RtLocalize:sSeriesDeltaXMinus";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSeriesDeltaYMinus = "RtLocalize:sSeriesDeltaYMinus";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sArrowsDeltaX = "RtLocalize:sArrowsDeltaX";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sArrowsDeltaY = "RtLocalize:sArrowsDeltaY";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sBubblesRadius = "RtLocalize:sBubblesRadius";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sBubblesElliptical = "RtLocalize:sBubblesElliptical";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sBarsStyle = "RtLocalize:sBarsStyle";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sBarsHorizontal = "RtLocalize:sBarsHorizontal";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sBarsDepth3D = "RtLocalize:sBarsDepth3D";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sBarsClassesDistance = "RtLocalize:sBarsClassesDistance";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sBarsOverlayStyle = "RtLocalize:sBarsOverlayStyle";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sBarsCaptionsList = "RtLocalize:sBarsCaptionsList";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sBarsFont = "RtLocalize:sBarsFont";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sBarsLabelColor = "RtLocalize:sBarsLabelColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sBarsLabelFormat = "RtLocalize:sBarsLabelFormat";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sBarsLabelFrom = "RtLocalize:sBarsLabelFrom";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sBarsLabelPosition = "RtLocalize:sBarsLabelPosition";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sBarsLabelVertical = "RtLocalize:sBarsLabelVertical";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sBarsLabelSize = "RtLocalize:sBarsLabelSize";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sBarsLabelDrawEffect = "RtLocalize:sBarsLabelDrawEffect";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFunctionsWeight = "RtLocalize:sFunctionsWeight";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFunctionsAutoStart = "RtLocalize:sFunctionsAutoStart";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFunctionsAutoStop = "RtLocalize:sFunctionsAutoStop";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFunctionsDisplayAutoStart = "RtLocalize:sFunctionsDisplayAutoStart";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFunctionsDisplayAutoStop = "RtLocalize:sFunctionsDisplayAutoStop";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFunctionsCoupleCalculationAndDisplay = "RtLocalize:sFunctionsCoupleCalculationAndDisplay";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFunctionsClipYValues = "RtLocalize:sFunctionsClipYValues";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFunctionsCalculationRange = "RtLocalize:sFunctionsCalculationRange";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFunctionsDisplayRange = "RtLocalize:sFunctionsDisplayRange";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFunctionsCalculationStart = "RtLocalize:sFunctionsCalculationStart";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFunctionsCalculationStop = "RtLocalize:sFunctionsCalculationStop";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFunctionsDisplayStart = "RtLocalize:sFunctionsDisplayStart";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFunctionsDisplayStop = "RtLocalize:sFunctionsDisplayStop";
		
		/// <summary>
		/// sLinRegOffset and sLinRegFixOffset are separate from sOffset and sFixedOffset above.
		/// Changing the values of one set leaves the lookups of the other set as they were.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLinRegOffset = "RtLocalize:sLinRegOffset";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLinRegFixOffset = "RtLocalize:sLinRegFixOffset";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sPolynOrder = "RtLocalize:sPolynOrder";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFitExpression = "RtLocalize:sFitExpression";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFitIterations = "RtLocalize:sFitIterations";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFitDoCovariance = "RtLocalize:sFitDoCovariance";
		
		/// <summary>
		/// sFitCoeffs and the earlier sCoefficient are two keys, so the abbreviated and the full
		/// form each need their own resource entry.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFitCoeffs = "RtLocalize:sFitCoeffs";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMvgAvgAveragingMethod = "RtLocalize:sMvgAvgAveragingMethod";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMvgAvgAveragingDirection = "RtLocalize:sMvgAvgAveragingDirection";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMvgAvgAveragingRangeMethod = "RtLocalize:sMvgAvgAveragingRangeMethod";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMvgAvgN = "RtLocalize:sMvgAvgN";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMvgAvgExponentialFactorForN = "RtLocalize:sMvgAvgExponentialFactorForN";
		
		/// <summary>
		/// Keys for open-high-low-close and candle series captions.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCustomOHLCBarWidth = "RtLocalize:sCustomOHLCBarWidth";
		
		/// <summary>
		/// The OHLC data keys are declared in the order Low, Open, Close, High. Declaration order
		/// has no effect on lookup, since each constant is matched only by its value.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCustomOHLCLowData = "RtLocalize:sCustomOHLCLowData";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCustomOHLCOpenData = "RtLocalize:sCustomOHLCOpenData";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCustomOHLCCloseData = "RtLocalize:sCustomOHLCCloseData";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCustomOHLCHighData = "RtLocalize:sCustomOHLCHighData";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sOHLCIndicatorLength = "RtLocalize:sOHLCIndicatorLength";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCandlesBullColor = "RtLocalize:sCandlesBullColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCandlesBearColor = "RtLocalize:sCandlesBearColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCandlesShadowsSameColorAsFill = "RtLocalize:sCandlesShadowsSameColorAsFill";
		
		/// <summary>
		/// Keys for legend property captions.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendVisible = "RtLocalize:sLegendVisible";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendItemHeight = "RtLocalize:sLegendItemHeight";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendItemWidth = "RtLocalize:sLegendItemWidth";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendDistanceItemCaption = "RtLocalize:sLegendDistanceItemCaption";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendDistanceBetweenLines = "RtLocalize:sLegendDistanceBetweenLines";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendDistanceBetweenColumns = "RtLocalize:sLegendDistanceBetweenColumns";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendDistanceToBorder = "RtLocalize:sLegendDistanceToBorder";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendCornerRounding = "RtLocalize:sLegendCornerRounding";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendColumns = "RtLocalize:sLegendColumns";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendRows = "RtLocalize:sLegendRows";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendItemsOrder = "RtLocalize:sLegendItemsOrder";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendGraph = "RtLocalize:sLegendGraph";
		
		/// <summary>
		/// sLegendItemsOrderList is a separate entry from sLegendItemsOrder, even though its value
		/// begins with the whole of the other key.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendItemsOrderList = "RtLocalize:sLegendItemsOrderList";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendPosition = "RtLocalize:sLegendPosition";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendCaption = "RtLocalize:sLegendCaption";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendCaptionAlignment = "RtLocalize:sLegendCaptionAlignment";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendBackColor = "RtLocalize:sLegendBackColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendForeColor = "RtLocalize:sLegendForeColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendCaptionColor = "RtLocalize:sLegendCaptionColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendCaptionDistanceAfter = "RtLocalize:sLegendCaptionDistanceAfter";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendCaptionDistanceBefore = "RtLocalize:sLegendCaptionDistanceBefore";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendCaptionFont = "RtLocalize:sLegendCaptionFont";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendCaptionVisible = "RtLocalize:sLegendCaptionVisible";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendCaptionDrawEffect = "RtLocalize:sLegendCaptionDrawEffect";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendItemsDrawEffect = "RtLocalize:sLegendItemsDrawEffect";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendFont = "RtLocalize:sLegendFont";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendDropShadow = "RtLocalize:sLegendDropShadow";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendBorderRaised = "RtLocalize:sLegendBorderRaised";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendBorderLowered = "RtLocalize:sLegendBorderLowered";
		
		/// <summary>
		/// Keys for marker and crosshair property captions.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerCaptionDrawEffect = "RtLocalize:sMarkerCaptionDrawEffect";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerMoved = "RtLocalize:sMarkerMoved";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerX = "RtLocalize:sMarkerX";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerY = "RtLocalize:sMarkerY";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerXAxis = "RtLocalize:sMarkerXAxis";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerYAxis = "RtLocalize:sMarkerYAxis";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerClipToData = "RtLocalize:sMarkerClipToData";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerSnappedSeries = "RtLocalize:sMarkerSnappedSeries";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerForeColor = "RtLocalize:sMarkerForeColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerCaption = "RtLocalize:sMarkerCaption";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerCaptionVisible = "RtLocalize:sMarkerCaptionVisible";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerCaptionVertical = "RtLocalize:sMarkerCaptionVertical";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerCaptionDeltaX = "RtLocalize:sMarkerCaptionDeltaX";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerCaptionDeltaY = "RtLocalize:sMarkerCaptionDeltaY";
		
		/// <summary>
		/// This key and sMarkersCaptionPosition below break the sMarker prefix of their neighbours.
		/// A search for sMarker finds sMarkersCaptionPosition only through the plural s, and does
		/// not find sXHairCaptionPosition at all.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sXHairCaptionPosition = "RtLocalize:sXHairCaptionPosition";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkersCaptionPosition = "RtLocalize:sMarkersCaptionPosition";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerFont = "RtLocalize:sMarkerFont";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerArrowLength = "RtLocalize:sMarkerArrowLength";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerArrowAngle = "RtLocalize:sMarkerArrowAngle";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerArrowDeltaX = "RtLocalize:sMarkerArrowDeltaX";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerArrowDeltaY = "RtLocalize:sMarkerArrowDeltaY";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerArrowBentLength = "RtLocalize:sMarkerArrowBentLength";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sMarkerPartsChanging = "RtLocalize:sMarkerPartsChanging";
		
		/// <summary>
		/// Keys for axis property captions, including the master and slave axis settings, ranges,
		/// ticks and caption layout.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisLabelDistanceFactor = "RtLocalize:sAxisLabelDistanceFactor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisVisibe = "RtLocalize:sAxisVisibe";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisCaption = "RtLocalize:sAxisCaption";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisHorizontalCaptiononVerticalAxis = "RtLocalize:sAxisHorizontalCaptiononVerticalAxis";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisExtraDigits = "RtLocalize:sAxisExtraDigits";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisForeColor = "RtLocalize:sAxisForeColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisNumbersColor = "RtLocalize:sAxisNumbersColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisMajorTickColor = "RtLocalize:sAxisMajorTickColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisTickColor = "RtLocalize:sAxisTickColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisRubricsAngle = "RtLocalize:sAxisRubricsAngle";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisScaling = "RtLocalize:sAxisScaling";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisRubricsEffect = "RtLocalize:sAxisRubricsEffect";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisCaptionEffect = "RtLocalize:sAxisCaptionEffect";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisLogToNormalScalingLevel = "RtLocalize:sAxisLogToNormalScalingLevel";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisRubrics = "RtLocalize:sAxisRubrics";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisPosition = "RtLocalize:sAxisPosition";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisAutoTickParts = "RtLocalize:sAxisAutoTickParts";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisLabelPart = "RtLocalize:sAxisLabelPart";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisMajorTickPart = "RtLocalize:sAxisMajorTickPart";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisTickPart = "RtLocalize:sAxisTickPart";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisThicknes = "RtLocalize:sAxisThicknes";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisMajorTickThicknes = "RtLocalize:sAxisMajorTickThicknes";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisTickThicknes = "RtLocalize:sAxisTickThicknes";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisTickLength = "RtLocalize:sAxisTickLength";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisMajorTickLength = "RtLocalize:sAxisMajorTickLength";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisTicksPointToData = "RtLocalize:sAxisTicksPointToData";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisNumbersVisible = "RtLocalize:sAxisNumbersVisible";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisTwisted = "RtLocalize:sAxisTwisted";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisMasterAxis = "RtLocalize:sAxisMasterAxis";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisIsSlaveAxis = "RtLocalize:sAxisIsSlaveAxis";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisSlaveSlope = "RtLocalize:sAxisSlaveSlope";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisSlaveOffset = "RtLocalize:sAxisSlaveOffset";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisStart = "RtLocalize:sAxisStart";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisStop = "RtLocalize:sAxisStop";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisAutoRange = "RtLocalize:sAxisAutoRange";
		
		/// <summary>
		/// sAxisStartEnd and sAxisStopEnd are separate entries from sAxisStart and sAxisStop,
		/// although each value extends the shorter key.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisStartEnd = "RtLocalize:sAxisStartEnd";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisStopEnd = "RtLocalize:sAxisStopEnd";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisEndRounding = "RtLocalize:sAxisEndRounding";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisMaxForExtraExponent = "RtLocalize:sAxisMaxForExtraExponent";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisMinForExtraExponent = "RtLocalize:sAxisMinForExtraExponent";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisDistanceValuesAxis = "RtLocalize:sAxisDistanceValuesAxis";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisDistanceAxisLabels = "RtLocalize:sAxisDistanceAxisLabels";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisDistanceAxisExtraExponent = "RtLocalize:sAxisDistanceAxisExtraExponent";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisDistanceNumbersCaption = "RtLocalize:sAxisDistanceNumbersCaption";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisDistanceToBorder = "RtLocalize:sAxisDistanceToBorder";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisMovingSlitWidth = "RtLocalize:sAxisMovingSlitWidth";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisMovingSlitIncrement = "RtLocalize:sAxisMovingSlitIncrement";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisCaptionAlignment = "RtLocalize:sAxisCaptionAlignment";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisCaptionColor = "RtLocalize:sAxisCaptionColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisCaptionDistanceAfter = "RtLocalize:sAxisCaptionDistanceAfter";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisCaptionDistanceBefore = "RtLocalize:sAxisCaptionDistanceBefore";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisCaptionFont = "RtLocalize:sAxisCaptionFont";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisFont = "RtLocalize:sAxisFont";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisCaptionVisible = "RtLocalize:sAxisCaptionVisible";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisCaptionDrawEffect = "RtLocalize:sAxisCaptionDrawEffect";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisNumbersDrawEffect = "RtLocalize:sAxisNumbersDrawEffect";
		
		/// <summary>
		/// Keys for zoom, panning and scrollbar option captions.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sZoomAuto = "RtLocalize:sZoomAuto";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sZoomStartZoom = "RtLocalize:sZoomStartZoom";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sZoomStartPanning = "RtLocalize:sZoomStartPanning";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sZoomOptimizeSeries = "RtLocalize:sZoomOptimizeSeries";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sZoomBackOnClickBeside = "RtLocalize:sZoomBackOnClickBeside";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sZoomResetOnDoubleClickBeside = "RtLocalize:sZoomResetOnDoubleClickBeside";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sZoomResetOnRightBottomLeftTopFrame = "RtLocalize:sZoomResetOnRightBottomLeftTopFrame";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sZoomHScrollbarVisible = "RtLocalize:sZoomHScrollbarVisible";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sZoomVScrollbarVisible = "RtLocalize:sZoomVScrollbarVisible";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sZoomScrollSmallIncrement = "RtLocalize:sZoomScrollSmallIncrement";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sZoomScrollLargeIncrement = "RtLocalize:sZoomScrollLargeIncrement";
		
		/// <summary>
		/// Keys for the graph's own caption, colors, borders and primary axes.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphCaptionAlignment = "RtLocalize:sGraphCaptionAlignment";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphBackColor = "RtLocalize:sGraphBackColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphCaptionColor = "RtLocalize:sGraphCaptionColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphCaptionDistanceAfter = "RtLocalize:sGraphCaptionDistanceAfter";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphCaptionDistanceBefore = "RtLocalize:sGraphCaptionDistanceBefore";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphFont = "RtLocalize:sGraphFont";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphCaptionVisible = "RtLocalize:sGraphCaptionVisible";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphCaptionDrawEffect = "RtLocalize:sGraphCaptionDrawEffect";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphDataAreaColor = "RtLocalize:sGraphDataAreaColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphZeroOrigin = "RtLocalize:sGraphZeroOrigin";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphDistanceBorderAxisTop = "RtLocalize:sGraphDistanceBorderAxisTop";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphDistanceBorderAxisBottom = "RtLocalize:sGraphDistanceBorderAxisBottom";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphDistanceBorderAxisLeft = "RtLocalize:sGraphDistanceBorderAxisLeft";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphDistanceBorderAxisRight = "RtLocalize:sGraphDistanceBorderAxisRight";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphPrimaryXAxis = "RtLocalize:sGraphPrimaryXAxis";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphPrimaryYAxis = "RtLocalize:sGraphPrimaryYAxis";
		
		/// <summary>
		/// sGraphData is separate from sSeriesXData and sSeriesYData, so graph-level and
		/// series-level data captions are translated independently.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGraphData = "RtLocalize:sGraphData";
		
		/// <summary>
		/// Keys for the command names and captions of the caption editor.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCaptEditSetCaption = "RtLocalize:sCaptEditSetCaption";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCaptEditInsVar = "RtLocalize:sCaptEditInsVar";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCaptEditPaste = "RtLocalize:sCaptEditPaste";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCaptEditMoved = "RtLocalize:sCaptEditMoved";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCaptEditClear = "RtLocalize:sCaptEditClear";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCaptEditEnter = "RtLocalize:sCaptEditEnter";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCaptEditParagraph = "RtLocalize:sCaptEditParagraph";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCaptEditBold = "RtLocalize:sCaptEditBold";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCaptEditItalic = "RtLocalize:sCaptEditItalic";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCaptEditUnderline = "RtLocalize:sCaptEditUnderline";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCaptEditStrikeout = "RtLocalize:sCaptEditStrikeout";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCaptEditSubscript = "RtLocalize:sCaptEditSubscript";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCaptEditSuperscript = "RtLocalize:sCaptEditSuperscript";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCaptEditFontName = "RtLocalize:sCaptEditFontName";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCaptEditColor = "RtLocalize:sCaptEditColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sCaptEditAlignment = "RtLocalize:sCaptEditAlignment";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFnSmoothPoints = "RtLocalize:sFnSmoothPoints";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFnSmoothingRange = "RtLocalize:sFnSmoothingRange";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sFnElasticityFactor = "RtLocalize:sFnElasticityFactor";
		
		/// <summary>
		/// Keys for errors raised while creating vectors, legends, axes and series.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sOnlyOneDimensional = "RtLocalize:sOnlyOneDimensional";
		
		/// <summary>
		/// These creation keys follow the same form as all the others, so the rules on value,
		/// casing and attribute apply unchanged.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sVecCreate = "RtLocalize:sVecCreate";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sLegendCreate = "RtLocalize:sLegendCreate";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sAxisCreate = "RtLocalize:sAxisCreate";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sSeriesCreate = "RtLocalize:sSeriesCreate";
		
		/// <summary>
		/// Keys for gradient fill property captions.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGradientVisible = "RtLocalize:sGradientVisible";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGradientStyle = "RtLocalize:sGradientStyle";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGradientFirstColor = "RtLocalize:sGradientFirstColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGradientMiddleColor = "RtLocalize:sGradientMiddleColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGradientLastColor = "RtLocalize:sGradientLastColor";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGradientLinearAngle = "RtLocalize:sGradientLinearAngle";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGradientLinearCenter = "RtLocalize:sGradientLinearCenter";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGradientRadialCenterX = "RtLocalize:sGradientRadialCenterX";
		
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGradientRadialCenterY = "RtLocalize:sGradientRadialCenterY";
		
		/// <summary>
		/// sGradientRadialCenter is an entry of its own, apart from sGradientRadialCenterX and
		/// sGradientRadialCenterY, even though its value is their common prefix.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute()]
		public const string sGradientRadialCenter = "RtLocalize:sGradientRadialCenter";
		
		/// <summary>
		/// Runs once, when the type is first used at runtime. Reading a const field does not
		/// trigger it, because the value is already copied into the caller.
		/// </summary>
		static RtLocalize()
		{
			{
				// Forces the static constructor of Borland.Delphi.Units.System to run before this
				// class's own setup, so the Delphi runtime is ready first. RunClassConstructor
				// does nothing if that constructor has already run, so repeated or concurrent
				// first use does no extra work.
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			}
			// Kept after the runtime setup so that anything placed in Initialize can rely on the
			// Delphi runtime already being set up.
			Initialize();
		}
		
		/// <summary>
		/// Has an empty body. Calling it from outside has one effect: the class's static
		/// constructor, and with it the Delphi runtime setup, runs no later than this call.
		/// </summary>
		public static void Initialize()
		{
		}

		/// <summary>
		/// Hands the key, together with the RtLocalize type, to the Delphi runtime's
		/// GetResourceString and returns what that call gives back. Any string can be passed, not
		/// only the constants above. The class has an explicit static constructor, so the first
		/// call to this static method runs it beforehand, and the System unit setup is therefore
		/// done before the lookup.
		/// </summary>
		public static string LocalString(string Key)
		{
			// This method adds no fallback of its own. Whatever GetResourceString returns for a
			// key without an entry is what the caller gets.
			return global::Borland.Delphi.Units.System.GetResourceString(typeof(RtLocalize), Key);
		}
	}
}
