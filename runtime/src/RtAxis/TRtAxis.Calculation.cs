/*
 * Defaults, teardown and value-to-pixel arithmetic for an axis control, TRtAxis. RoundEnds cleans
 * a proposed range, decides whether log scaling applies, chooses tick spacing and rounds the ends.
 * CalculateTicks then sets FNormalizeConst (value units per pixel) and fills the tick and label
 * vectors. NumberToWorld, WorldToNumber and RoundEnd read the FHasLogScaling, FLogStart,
 * FNormalizeConst, tick-part and exponent fields that those two methods write. Calculate runs the
 * layout steps while the unit-level RtAxis.Units.RtAxis.FCalculating flag is set, and CheckResize
 * does nothing while that flag is set.
 */
namespace RtAxis {
  public partial class TRtAxis : Borland.Vcl.TGraphicControl {
    public TRtAxis(System.ComponentModel.Component AOwner) : base(AOwner) {
      FLabelParts = new double[3];
      FMajorParts = new double[3];
      FMinorParts = new double[3];
      RtAxis.Units.RtAxis.TestDemo();
      base.ControlStyle = base.ControlStyle & unchecked((Borland.Vcl.TControlStyle)~64) | (Borland.Vcl.TControlStyle)262144;
      FLabelDistanceFactor = 1F;
      {
        // Copies the three default part values from the unit-level tables into this instance's own
        // arrays (a = 0, 1, 2), so per-axis changes never touch the shared tables.
        int a = 0;
        do {
          FLabelParts[a] = RtAxis.Units.RtAxis.cLabelParts[a];
          FMajorParts[a] = RtAxis.Units.RtAxis.cMajorParts[a];
          FMinorParts[a] = RtAxis.Units.RtAxis.cMinorParts[a];
          a = a + 1;
        } while(a != 3);
      }
      // Caption font changes repaint through DoInvalidate, and size-affecting changes go through
      // Modified so that layout is recalculated.
      FCaptionRec.Font = new RtRichLabel.TRtFont(new RtStyles.ModifiedCallback(DoInvalidate));
      FCaptionRec.Font.set_OnNeedsResize(new RtStyles.ModifiedCallback(Modified));
      FCaptionRec.Font.Name = "Times New Roman";
      FCaptionRec.Font.Size = 14;
      FCaptionRec.Font.Style = (Borland.Vcl.TFontStyles)0x1;
      FCaptionRec.Font.FillColor = RtGDI.Units.RtGDI.ColorToARGB("DarkRed");
      FCaptionVisible = true;
      FCaptionAlignment = (Borland.Vcl.TAlignment)2;
      FExtraExponentRec.Font = new RtRichLabel.TRtFont(new RtStyles.ModifiedCallback(DoInvalidate));
      FExtraExponentRec.Font.set_OnNeedsResize(new RtStyles.ModifiedCallback(Modified));
      FExtraExponentRec.Font.FillColor = RtGDI.Units.RtGDI.ColorToARGB("DarkBlue");
      FExtraExponentRec.Font.Name = "Arial";
      FExtraExponentRec.Font.Size = 12;
      FExtraExponentRec.Font.Style = (Borland.Vcl.TFontStyles)0x1;
      // The extra-exponent font and the inherited Font report changes to separate handlers,
      // FontChanged and ParentFontChanged.
      FExtraExponentRec.Font.OnChange = new Borland.Vcl.TNotifyEvent(FontChanged);
      base.Font.OnChange = new Borland.Vcl.TNotifyEvent(ParentFontChanged);
      ParentFont = false;
      FAutoSize = true;
      FNumbersVisible = true;
      FAutoTickParts = true;
      FRecalculate = true;
      FNormalizeConst = 1.0;
      FSlaveSlope = 1.0;
      FSlaveOffset = 0.0;
      // The starting range is 0..10, and FLastStart/FLastStop match it, because CheckResize copies
      // those values back into auto-ranged ends.
      FStart = 0.0;
      FStop = 10.0;
      FInitialStart = 0.0;
      FLastStart = 0.0;
      FLastStop = 10.0;
      FInitialStop = 10.0;
      FMaxForExtraExponent = 1000.0;
      FMinForExtraExponent = 0.001;
      FTickThick = 1;
      FMajorThick = 1;
      FAxisThick = 1;
      FTickLength = 6;
      FMajorTickLength = 10;
      FDistanceValuesAxis = 0;
      FDistanceAxisLabels = 0;
      FDistanceAxisExtraExponent = 10;
      FFontSize = 20;
      FAxLength = 400;
      FPosition = RtAxis.TRtAxisPosition.Bottom;
      FScaling = RtAxis.TRtAxisScaling.Normal;
      NumbersColor = RtGDI.Units.RtGDI.ColorToARGB("DarkBlue");
      ForeColor = RtGDI.Units.RtGDI.ColorToARGB("Black");
      FTickColor = ForeColor;
      FMajorTickColor = ForeColor;
      FMajorForeColor = true;
      FMinorForeColor = true;
      FStartEnd = RtAxis.TRtAxisEnd.AutoRange;
      FStopEnd = RtAxis.TRtAxisEnd.AutoRange;
      FEndRounding = RtAxis.TRtAxisEndRounding.RndToMajorZoomToMinor;
      FTicks = new RtVectors.TRtSingleVector();
      FMajorTick = new RtVectors.TRtBooleanVector(20);
      FAxLabels = new RtRichLabel.TRtRichCaptionRecVector();
      // Changes to the rubric list are routed to RubricsChanged and RubricsChanging; FOwnsRubrics
      // makes Destroy free the list.
      FRubrics = new Borland.Vcl.TStringList();
      (FRubrics as Borland.Vcl.TStringList).OnChange = new Borland.Vcl.TNotifyEvent(RubricsChanged);
      (FRubrics as Borland.Vcl.TStringList).OnChanging = new Borland.Vcl.TNotifyEvent(RubricsChanging);
      FOwnsRubrics = true;
      FRelatedSeries = new Borland.Vcl.TList();
      FArrowPoint = new RtStyles.TRtAxisArrowPoint(new RtStyles.ModifiedCallback(Modified));
      FLastZoomStart = new RtVectors.TRtDoubleVector(this);
      FLastZoomStop = new RtVectors.TRtDoubleVector(this);
      FShortMonthFormat = "MMM yy";
      FLongMonthFormat = "MMMM yyyy";
      // Shortens the locale's short date pattern one piece at a time; for example "dd/MM/yyyy"
      // becomes "dd/MM/yy", then "d/MM/yy", then "d/M/yy".
      FDayFormat = Borland.Vcl.Units.SysUtils.ShortDateFormat;
      FDayFormat = Borland.Vcl.Units.StrUtils.AnsiReplaceStr(FDayFormat, "yyyy", "yy");
      FDayFormat = Borland.Vcl.Units.StrUtils.AnsiReplaceStr(FDayFormat, "dd", "d");
      FDayFormat = Borland.Vcl.Units.StrUtils.AnsiReplaceStr(FDayFormat, "MM", "M");
      FMinuteFormat = Borland.Vcl.Units.SysUtils.ShortTimeFormat;
      // Removes seconds from the short time pattern using the 1-based Pos and Delete; for
      // "hh:mm:ss", Pos is 7 and deleting two characters from 6 gives "hh:mms", then the remaining
      // "s" at 6 is removed, leaving "hh:mm".
      int i = Borland.Delphi.Units.System.Pos("s", FMinuteFormat);
      if (i > 0) {
        Borland.Delphi.Units.System.Delete(ref FMinuteFormat, i - 1, 2);
        if (Borland.Delphi.Units.System.Pos("s", FMinuteFormat) > 0) {
          Borland.Delphi.Units.System.Delete(ref FMinuteFormat, Borland.Delphi.Units.System.Pos("s", FMinuteFormat), 1);
        }
      }
      FDayAndHourFormat = FDayFormat + " " + FMinuteFormat;
      // With "." as the decimal separator this yields "s.fff".
      FMilliSecondFormat = ("s" + Borland.Vcl.Units.SysUtils.DecimalSeparator) + "fff";
      FSecondFormat = Borland.Vcl.Units.SysUtils.LongTimeFormat;
      // Sine 0 and cosine 1 describe a rubric angle of zero; CalculateTicks scales the label shift
      // by these values.
      FRubricsSin = 0F;
      FRubricsCos = 1F;
      Width = 400;
      Height = 20;
      // Data-source updates arrive through DBChanged.
      FDataLink = new RtVectors.TRtListLink();
      FDataLink.OnUpdateData = new Borland.Vcl.TNotifyEvent(DBChanged);
    }
    
    /// <summary>
    /// Disposed_ makes repeat calls do nothing. The rubric list is freed only when this axis owns
    /// it. A parent 2D graph is told it was modified before the base control is destroyed.
    /// </summary>
    public override void Destroy() {
      if (!Disposed_) {
        FCaptionRec.Font.Free();
        FExtraExponentRec.Font.Free();
        FTicks.Free();
        FMajorTick.Free();
        FAxLabels.Free();
        if (FOwnsRubrics) {
          FRubrics.Free();
        }
        FRelatedSeries.Free();
        FArrowPoint.Free();
        if ((Parent != null) && (Parent is RtGraph2D.TRtGraph2D)) {
          (Parent as RtGraph2D.TRtGraph2D).Modified();
        }
        FDataLink.Free();
        base.Destroy();
        Disposed_ = true;
      }
    }
    
    /// <summary>
    /// Runs only with two or more related series. Series index 0 is skipped. Each other series
    /// contributes its non-persistent double Y vector, and for OHLC series its high, low and open
    /// vectors too. Every value in these vectors is then pulled toward or pushed away from FStart
    /// by a factor that depends on the series index, inside BeginUpdate/EndUpdate on the parent
    /// graph.
    /// </summary>
    public void ShrinkOtherYs() {
      if (FRelatedSeries.Count > 1) {
        int i;
        RtVectors.TRtDoubleVector v;
        int j;
        double frac;
        Borland.Vcl.TList axes = new Borland.Vcl.TList();
        RtVectors.TRtIntegerVector parts = new RtVectors.TRtIntegerVector();
        (Parent as RtGraph2D.TRtGraph2D).BeginUpdate();
        try {
          {
            int stop = FRelatedSeries.Count - 1;
            int I = 1;
            if (I <= stop) {
              do {
                RtSeries.TRtSeries S0_ = FRelatedSeries[I] as RtSeries.TRtSeries;
                // The IndexOf check means a vector shared by several series is scaled only once.
                // parts keeps the index of the first series that added it, at the same position as
                // in axes.
                if ((S0_.YData is RtVectors.TRtDoubleVector) && !(S0_.YData as RtVectors.TRtDoubleVector).PersistentValues && (axes.IndexOf(S0_.YData) < 0)) {
                  axes.Add(S0_.YData);
                  parts.Add(I);
                }
                if ((FRelatedSeries[I] as RtSeries.TRtSeries) is RtOHLC.TRtCustomOHLC) {
                  RtOHLC.TRtCustomOHLC S1_ = FRelatedSeries[I] as RtOHLC.TRtCustomOHLC;
                  if ((S1_.HighData is RtVectors.TRtDoubleVector) && !(S1_.HighData as RtVectors.TRtDoubleVector).PersistentValues && (axes.IndexOf(S1_.HighData) < 0)) {
                    axes.Add(S1_.HighData);
                    parts.Add(I);
                  }
                  if ((S1_.LowData is RtVectors.TRtDoubleVector) && !(S1_.LowData as RtVectors.TRtDoubleVector).PersistentValues && (axes.IndexOf(S1_.LowData) < 0)) {
                    axes.Add(S1_.LowData);
                    parts.Add(I);
                  }
                  if ((S1_.OpenData is RtVectors.TRtDoubleVector) && !(S1_.OpenData as RtVectors.TRtDoubleVector).PersistentValues && (axes.IndexOf(S1_.OpenData) < 0)) {
                    axes.Add(S1_.OpenData);
                    parts.Add(I);
                  }
                }
                I = I + 1;
              } while(I != stop + 1);
            }
          }
          int iStop = axes.Count - 1;
          i = 0;
          if (iStop >= i) {
            // iStop is raised by one so that the loop runs for i = 0..axes.Count-1 and stops when
            // i equals it.
            iStop = iStop + 1;
            do {
              v = axes[i] as RtVectors.TRtDoubleVector;
              // With N related series and series index p, the last series gets 1/N, and the others
              // get (N-1)/(N-p-1)·(N-p)/N; for N = 3 this gives 1/3 for p = 2 and 2·(2/3) = 4/3
              // for p = 1.
              if (parts[i] == FRelatedSeries.Count - 1) {
                frac = 1.0 / FRelatedSeries.Count;
              } else {
                frac = (FRelatedSeries.Count - 1) / (double)(FRelatedSeries.Count - parts[i] - 1) * ((FRelatedSeries.Count - parts[i]) / (double)FRelatedSeries.Count);
              }
              {
                int stop = v.Count - 1;
                j = 0;
                if (j <= stop) {
                  do {
                    // Scales each value's distance from FStart; with FStart 0 and frac 1/3, a
                    // value of 9 becomes 3.
                    v[j] = (v[j] - FStart) * frac + FStart;
                    j = j + 1;
                  } while(j != stop + 1);
                }
              }
              i = i + 1;
            } while(i != iStop);
          }
        } finally {
          axes.Free();
          parts.Free();
        }
        (Parent as RtGraph2D.TRtGraph2D).EndUpdate();
      }
    }
    
    /// <summary>
    /// Skipped while a calculation is running. Otherwise it puts each auto-ranged end back to its
    /// last computed value before Modified triggers a new layout.
    /// </summary>
    public void CheckResize() {
      if (!RtAxis.Units.RtAxis.FCalculating) {
        if (FStartEnd == RtAxis.TRtAxisEnd.AutoRange) {
          FStart = FLastStart;
        }
        if (FStopEnd == RtAxis.TRtAxisEnd.AutoRange) {
          FStop = FLastStop;
        }
        Modified();
      }
    }
    
    /// <summary>
    /// Needs a parent because it measures through the control canvas handle. The temporary Graphics
    /// is created from that HDC, used to size the caption, and released before Modified requests a
    /// relayout.
    /// </summary>
    public void ParseCaption() {
      if (Parent != null) {
        System.Drawing.Graphics aG = System.Drawing.Graphics.FromHdc((System.IntPtr)Canvas.Handle);
        FCaptionRec.ParseForSize(aG, this);
        System.Object _Obj1 = aG;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref _Obj1);
        aG = _Obj1 as System.Drawing.Graphics;
        Modified();
      }
    }
    
    [return: RtRichLabel.TRtRichCaption]
    public string ToString() {
      string Result;
      // Falls back to the component Name when Caption is empty.
      if (Borland.Vcl.Units.SysUtils.CompareStr(Caption, "") != 0) {
        Result = Caption;
      } else {
        Result = Name;
      }
      return Result;
    }
    
    /// <summary>
    /// Does nothing without a parent. Inside a 2D graph that is updating, only the zero-origin
    /// visibility is applied and the layout steps are skipped. Otherwise the steps run in this
    /// fixed order, all sharing the one AxisLayout record _.
    /// </summary>
    public void Calculate() {
      AxisLayout _ = default(AxisLayout);
      if (Parent != null) {
        FFontSize = (float)((double)Font.Size);
        RtAxis.Units.RtAxis.FCalculating = true;
        _.dIn2DGraph = Parent is RtGraph2D.TRtGraph2D;
        if (_.dIn2DGraph) {
          _.dGraph = Parent as RtGraph2D.TRtGraph2D;
          // A zero-origin graph needs both primary axes, so they are made visible here.
          if (_.dGraph.ZeroOrigin) {
            _.dGraph.PrimaryXAxis.Visible = true;
            _.dGraph.PrimaryYAxis.Visible = true;
          }
        }
        if (!_.dIn2DGraph || !_.dGraph.Updating()) {
          // In a coupled graph, a primary X axis whose FRecalculate is false is marked modified
          // first.
          if (_.dIn2DGraph && _.dGraph.IsCoupledGraph && (_.dGraph.PrimaryXAxis != null) && !_.dGraph.PrimaryXAxis.FRecalculate) {
            _.dGraph.PrimaryXAxis.Modified();
          }
          UpdateDB();
          ParseCaption();
          UpdateAxesLayout(this, ref _);
          CalculateBorders(this, ref _);
          ArrangeLegends(ref _, this);
          LayoutAxes(this, ref _);
          ApplyAxisBorders(ref _, this);
          LayoutAxes2(this, ref _);
          UpdateGraphLayout(this, ref _);
          CalculateChildGraphSpan(ref _);
          if (_.dIn2DGraph) {
            _.dGraph.SeriesModified();
          }
          // The flag is cleared before the notifications, so handlers they trigger, such as
          // CheckResize, act normally.
          RtAxis.Units.RtAxis.FCalculating = false;
          NotifyAxisCalculated(this);
          UpdateMarkers(this);
        }
      }
    }
    
    /// <summary>
    /// Works on the caller's range through ref parameters. It clamps date ends, forces non-negative
    /// ends for seconds and rubrics, and resets a reversed non-date range to 1..10 (log) or 0..100.
    /// It widens equal ends and finds a positive start for log scales. It then sets the tick parts,
    /// rounds the ends by FEndRounding and finalizes the exponent.
    /// </summary>
    public void RoundEnds(ref double AStart, ref double AStop) {
      FAdditionalExponent = false;
      double DistLeft = 0.0;
      if (FScaling == RtAxis.TRtAxisScaling.DateTime) {
        if ((System.Double)((System.Double)AStart) < (System.Double)((System.Double)Borland.Vcl.Units.SysUtils.MinDateTime())) {
          AStart = (double)Borland.Vcl.Units.SysUtils.MinDateTime();
        }
        if ((System.Double)((System.Double)AStop) > (System.Double)((System.Double)Borland.Vcl.Units.SysUtils.MaxDateTime())) {
          AStop = (double)Borland.Vcl.Units.SysUtils.MaxDateTime();
        }
      }
      if ((FScaling == RtAxis.TRtAxisScaling.Seconds) || (FScaling == RtAxis.TRtAxisScaling.Rubrics)) {
        if (AStart < 0) {
          AStart = 0;
        }
        if (AStop < 0) {
          AStop = 1;
        }
      }
      if ((FScaling != RtAxis.TRtAxisScaling.DateTime) && (AStart > AStop)) {
        if ((FScaling == RtAxis.TRtAxisScaling.Log) || (FScaling == RtAxis.TRtAxisScaling.LogEE)) {
          AStart = 1.0;
          AStop = 10.0;
        } else {
          AStart = 0.0;
          AStop = 100.0;
        }
      }
      // Equal ends are always widened on at least one side: start moves down only when it is
      // auto-ranged, otherwise stop moves up. For 0..0 with both ends auto the result is -1..1,
      // and a date range gains one minute (1/24/60 day).
      if (AStop == AStart) {
        if (FScaling == RtAxis.TRtAxisScaling.DateTime) {
          AStop = AStart + 1.0 / 24.0 / 60.0;
        } else {
          if (AStop == 0) {
            DistLeft = 1.0;
          } else {
            DistLeft = RtMath.Units.RtMath.Exp10(RtMath.Units.RtMath.Real10thExponent(AStart));
          }
          if (FStartEnd == RtAxis.TRtAxisEnd.AutoRange) {
            AStart = AStart - DistLeft;
          }
          if ((FStopEnd == RtAxis.TRtAxisEnd.AutoRange) || (FStartEnd != RtAxis.TRtAxisEnd.AutoRange)) {
            AStop = AStop + DistLeft;
          }
        }
      }
      FHasLogScaling = false;
      if ((FScaling == RtAxis.TRtAxisScaling.Log) || (FScaling == RtAxis.TRtAxisScaling.LogEE)) {
        // A log scale needs a positive start. The order of preference is FValuesStart, then the
        // smallest positive transformed value over all related series on this axis direction, then
        // 0.01.
        if (AStart <= 0) {
          if (FValuesStart > 0) {
            AStart = FValuesStart;
          } else if (FRelatedSeries.Count > 0) {
            RtSeries.TRtSeries S_;
            int i;
            double AStart_;
            AStart_ = AStop;
            {
              int stop = FRelatedSeries.Count - 1;
              i = 0;
              if (i <= stop) {
                do {
                  S_ = FRelatedSeries[i] as RtSeries.TRtSeries;
                  if (Horizontal) {
                    int iStop = S_.XData.Count - 1;
                    int j = 0;
                    if (iStop >= j) {
                      iStop = iStop + 1;
                      do {
                        // DistLeft is reused here as scratch space for each transformed data
                        // value.
                        DistLeft = S_.TransformX(S_.XData[j], j);
                        if ((0 < DistLeft) && (DistLeft < AStart_)) {
                          AStart_ = DistLeft;
                        }
                        j = j + 1;
                      } while(j != iStop);
                    }
                  } else {
                    int iStop = S_.YData.Count - 1;
                    int j = 0;
                    if (iStop >= j) {
                      iStop = iStop + 1;
                      do {
                        DistLeft = S_.TransformY(S_.YData[j], j);
                        if ((0 < DistLeft) && (DistLeft < AStart_)) {
                          AStart_ = DistLeft;
                        }
                        j = j + 1;
                      } while(j != iStop);
                    }
                  }
                  i = i + 1;
                } while(i != stop + 1);
              }
            }
            // This tests AStart_ against AStop. If no positive value is
            // found, AStart_ still holds AStop.
            if (AStart_ < AStop) {
              AStart = AStart_;
            }
          }
          if (AStart <= 0) {
            AStart = 0.01;
          }
        }
        // A non-positive stop becomes 1.0 so that Log10 below has a valid argument.
        if (AStop <= 0) {
          AStop = 1.0;
        }
        FLogStart = Borland.Vcl.Units.Math.Log10(AStart);
        FLogStop = Borland.Vcl.Units.Math.Log10(AStop);
        // Narrow log ranges fall back to linear ticks; with a level of 1, the range 2..10 spans
        // about 0.7 decades and gets linear ticks, while 1..1000 spans 3 and stays logarithmic.
        if ((FLogToNormalScalingLevel != 0) && ((FLogStop - FLogStart) <= FLogToNormalScalingLevel)) {
          FHasLogScaling = false;
        } else {
          FHasLogScaling = true;
        }
      }
      // Tick spacing is chosen automatically only when FAutoTickParts is set and the parent graph
      // is not panning. In every other case only FRangeExponent is refreshed, and only for Normal
      // scaling and for log scaling that stayed logarithmic.
      if (FAutoTickParts && (!(Parent is RtGraph2D.TRtGraph2D) || !(Parent as RtGraph2D.TRtGraph2D).Panning)) {
        if (FHasLogScaling) {
          GetLogAxisParts(AStart, AStop);
        } else {
          switch ((byte)FScaling) {
            // Rubrics get one tick, one major tick and one label per unit.
            case (byte)RtAxis.TRtAxisScaling.Rubrics:
              FTickPart = 1.0;
              FMajorTickPart = 1.0;
              FLabelPart = 1.0;
              FRangeExponent = 0;
              break;
            case (byte)RtAxis.TRtAxisScaling.DateTime:
              FDtParameters = GetDtParameters(AStart, AStop);
              break;
            case (byte)RtAxis.TRtAxisScaling.Seconds:
              FSecParameters = GetSecParameters(AStart, AStop);
              break;
            default:
              GetNormalAxisParts(AStart, AStop);
              break;
          }
        }
      } else {
        if (FScaling == RtAxis.TRtAxisScaling.Normal) {
          FRangeExponent = RtMath.Units.RtMath.Real10thExponent(AStop - AStart);
        }
        if (FHasLogScaling) {
          FRangeExponent = System.Convert.ToInt32(System.Math.Round(Borland.Vcl.Units.Math.Log10(AStop) - Borland.Vcl.Units.Math.Log10(AStart)));
        }
      }
      // While panning, the ends are left unrounded so the range follows the drag exactly.
      // Otherwise CanZoomBack selects major or minor rounding, or none, for the two ZoomTo modes.
      if (!(Parent is RtGraph2D.TRtGraph2D) || !(Parent as RtGraph2D.TRtGraph2D).Panning) {
        switch ((byte)FEndRounding) {
          case (byte)RtAxis.TRtAxisEndRounding.RndToMajorZoomToMinor:
            if (CanZoomBack) {
              AStart = RoundEnd(AStart, false, false);
              AStop = RoundEnd(AStop, true, false);
            } else {
              AStart = RoundEnd(AStart, false, true);
              AStop = RoundEnd(AStop, true, true);
            }
            break;
          case (byte)RtAxis.TRtAxisEndRounding.RndToMajorZoomToNothing:
            if (!CanZoomBack) {
              AStart = RoundEnd(AStart, false, true);
              AStop = RoundEnd(AStop, true, true);
            }
            break;
          case (byte)RtAxis.TRtAxisEndRounding.RndToMajor:
            AStart = RoundEnd(AStart, false, true);
            AStop = RoundEnd(AStop, true, true);
            break;
          case (byte)RtAxis.TRtAxisEndRounding.RndToMinorZoomToNothing:
            if (!CanZoomBack) {
              AStart = RoundEnd(AStart, false, false);
              AStop = RoundEnd(AStop, true, false);
            }
            break;
          case (byte)RtAxis.TRtAxisEndRounding.RndToMinor:
            AStart = RoundEnd(AStart, false, false);
            AStop = RoundEnd(AStop, true, false);
            break;
        }
      }
      // Rounding can move the ends past the date limits, so they are clamped again.
      if (FScaling == RtAxis.TRtAxisScaling.DateTime) {
        if ((System.Double)((System.Double)AStart) < (System.Double)((System.Double)Borland.Vcl.Units.SysUtils.MinDateTime())) {
          AStart = (double)Borland.Vcl.Units.SysUtils.MinDateTime();
        }
        if ((System.Double)((System.Double)AStop) > (System.Double)((System.Double)Borland.Vcl.Units.SysUtils.MaxDateTime())) {
          AStop = (double)Borland.Vcl.Units.SysUtils.MaxDateTime();
        }
      }
      // The ends may have moved, so the decade count and log bounds are recomputed; for 1..1000,
      // FRangeExponent becomes 3. Tick parts are held to at least 0.1 for minor ticks and 1 for
      // major ticks, and the label part to at least the tick part.
      if (FHasLogScaling) {
        FRangeExponent = System.Convert.ToInt32(System.Math.Round(Borland.Vcl.Units.Math.Log10(AStop) - Borland.Vcl.Units.Math.Log10(AStart)));
        if (FLabelPart < FTickPart) {
          FLabelPart = FTickPart;
        }
        FLogStart = Borland.Vcl.Units.Math.Log10(AStart);
        FLogStop = Borland.Vcl.Units.Math.Log10(AStop);
        if (FTickPart < 0.1) {
          FTickPart = 0.1;
        }
        if (FMajorTickPart < 1) {
          FMajorTickPart = 1.0;
        }
        if (FLabelPart < FTickPart) {
          FLabelPart = FTickPart;
        }
      } else {
        GetExponentAndDigits(AStart, AStop);
      }
    }
    
    /// <summary>
    /// The optional mGetTicks hook runs first. A non-positive axis length is replaced by 100 before
    /// any division. Then the tick, major-flag and label vectors are rebuilt from the range and
    /// parts that RoundEnds left in the fields.
    /// </summary>
    public void CalculateTicks() {
      AxisShift _ = default(AxisShift);
      if (mGetTicks != null) {
        mGetTicks(this);
      }
      if (FAxLength <= 0) {
        FAxLength = 100;
      }
      FTicks.Clear();
      FMajorTick.Clear();
      FAxLabels.Clear();
      FMaxNumberLabelHeight = 0;
      FMaxNumberLabelWidth = 0;
      double fDegree = System.Math.Round(FRubricsAngle);
      // Labels are shifted only when the rounded rubric angle is not 0, 90, 180 or 270. The shift
      // is 0.8 times the font size, split by sine and cosine.
      _.dShifted = ((fDegree != 0) && (fDegree != 90) && (fDegree != 180) && (fDegree != 270));
      _.dShiftSin = (double)(Font.Size) * FRubricsSin * 0.8;
      _.dShiftCos = (double)(Font.Size) * FRubricsCos * 0.8;
      // Labels sit FDistanceAxisLabels away from the axis line, outward for each side. When ticks
      // point away from the data, the major tick length is added; for a bottom axis at FAxTop 200
      // with distance 0 and ticks 10, labels start at y 210.
      switch ((byte)FPosition) {
        case (byte)RtAxis.TRtAxisPosition.Top:
          _.dLabX = 0;
          _.dLabY = ((FAxTop - FDistanceAxisLabels));
          if (!FTicksPointToData) {
            _.dLabY = _.dLabY - FMajorTickLength;
          }
          break;
        case (byte)RtAxis.TRtAxisPosition.Bottom:
          _.dLabX = 0;
          _.dLabY = ((FAxTop + FDistanceAxisLabels));
          if (!FTicksPointToData) {
            _.dLabY = _.dLabY + FMajorTickLength;
          }
          break;
        case (byte)RtAxis.TRtAxisPosition.Left:
          _.dLabX = ((FAxLeft - FDistanceAxisLabels));
          _.dLabY = 0;
          if (!FTicksPointToData) {
            _.dLabX = _.dLabX - FMajorTickLength;
          }
          break;
        case (byte)RtAxis.TRtAxisPosition.Right:
          _.dLabX = ((FAxLeft + FDistanceAxisLabels));
          _.dLabY = 0;
          if (!FTicksPointToData) {
            _.dLabX = _.dLabX + FMajorTickLength;
          }
          break;
      }
      // FNormalizeConst is value units per pixel (decades for log); 0..10 over 400 pixels gives
      // 0.025. NumberToWorld and WorldToNumber divide or multiply by this value.
      if (FHasLogScaling) {
        FNormalizeConst = (FLogStop - FLogStart) / FAxLength;
      } else {
        if (FScaling == RtAxis.TRtAxisScaling.DateTime) {
          FNormalizeConst = RtDateTime.Units.RtDateTime.DateTimeSpan((Borland.Delphi.TDateTime)FStart, (Borland.Delphi.TDateTime)FStop) / FAxLength;
        } else {
          FNormalizeConst = (FStop - FStart) / FAxLength;
        }
        if (!FAutoTickParts) {
          FRangeExponent = RtMath.Units.RtMath.Real10thExponent(FStop - FStart);
        }
      }
      if (FHasLogScaling) {
        CalculateLogTicks(ref _, this);
      } else {
        // Log and LogEE scales that RoundEnds switched back to linear land here and use linear
        // ticks.
        switch ((byte)FScaling) {
          case (byte)RtAxis.TRtAxisScaling.Normal:
          case (byte)RtAxis.TRtAxisScaling.Log:
          case (byte)RtAxis.TRtAxisScaling.LogEE:
            CalculateLinearTicks(ref _, this);
            break;
          case (byte)RtAxis.TRtAxisScaling.Rubrics:
            CalculateRubricTicks(ref _, this);
            break;
          case (byte)RtAxis.TRtAxisScaling.Seconds:
            CalculateSecondTicks(ref _, this);
            break;
          case (byte)RtAxis.TRtAxisScaling.DateTime:
            CalculateDateTimeTicks(ref _, this);
            break;
        }
      }
      PlaceCaption(ref _, this);
    }
    
    /// <summary>
    /// Converts a value to a pixel position by adding an offset to FAxLeft or FAxTop. Vertical
    /// offsets are measured up from the axis end (FAxLength - cdn). FTwisted flips the direction
    /// used while keeping the base. With FStart 0 and 0.025 units per pixel, n = 5 gives 200, so a
    /// vertical axis of 400 maps it to FAxTop + 200.
    /// </summary>
    public float NumberToWorld(double n) {
      double cdn;
      bool H = Horizontal;
      float base_;
      if (H) {
        base_ = FAxLeft;
      } else {
        base_ = FAxTop;
      }
      if (FTwisted) {
        H = !H;
      }
      if (FHasLogScaling) {
        if (0 < n) {
          cdn = (Borland.Vcl.Units.Math.Log10(n) - FLogStart) / FNormalizeConst;
        } else {
          // Non-positive values cannot be shown on a log axis, so they are placed 100 pixels
          // before the axis start.
          cdn = -100.0;
        }
      } else {
        if (FScaling == RtAxis.TRtAxisScaling.DateTime) {
          cdn = RtDateTime.Units.RtDateTime.DateTimeSpan((Borland.Delphi.TDateTime)FStart, (Borland.Delphi.TDateTime)n) / FNormalizeConst;
        } else {
          cdn = (n - FStart) / FNormalizeConst;
        }
      }
      float Result;
      if ((-100000 < cdn) && (cdn < 100000)) {
        if (H) {
          Result = (float)(cdn);
        } else {
          Result = (float)(FAxLength - cdn);
        }
      } else {
        // Offsets beyond ±100000 are pinned there so the float stays in a drawable range. The sign
        // is flipped for vertical axes to match the FAxLength - cdn mapping.
        if (H) {
          if (cdn < 0) {
            Result = -100000;
          } else {
            Result = 100000;
          }
        } else {
          if (cdn < 0) {
            Result = 100000;
          } else {
            Result = -100000;
          }
        }
      }
      return Result + base_;
    }
    
    /// <summary>
    /// Reverses NumberToWorld with the same base, twist and bottom-up rule: pixel offset times
    /// FNormalizeConst plus FStart, raised to a power of ten for log scales. Offset 200 at 0.025
    /// per pixel gives 5.
    /// </summary>
    public double WorldToNumber(float n) {
      bool yes = Horizontal;
      if (FTwisted) {
        yes = !yes;
      }
      if (Horizontal) {
        n = (float)(n - FAxLeft);
      } else {
        n = (float)(n - FAxTop);
      }
      double Result;
      if (FHasLogScaling) {
        if (yes) {
          Result = RtMath.Units.RtMath.Exp10(n * FNormalizeConst + FLogStart);
        } else {
          Result = RtMath.Units.RtMath.Exp10((FAxLength - n) * FNormalizeConst + FLogStart);
        }
      } else {
        if (yes) {
          Result = n * FNormalizeConst + FStart;
        } else {
          Result = (FAxLength - n) * FNormalizeConst + FStart;
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Rounds one range end up or down to the major or the minor tick spacing. Log rounding always
    /// passes the major part as the second argument. Linear-like scales use FRangeExponent, and
    /// seconds use FSecParameters.Exponent; these fields must already be set by RoundEnds.
    /// </summary>
    public double RoundEnd(double Value, bool Up, bool Major) {
      double Result = 0;
      if (FHasLogScaling) {
        if (Up) {
          if (Major) {
            Result = RtMath.Units.RtMath.RoundLogUp(Value, FMajorTickPart, FMajorTickPart);
          } else {
            Result = RtMath.Units.RtMath.RoundLogUp(Value, FMajorTickPart, FTickPart);
          }
        } else {
          if (Major) {
            Result = RtMath.Units.RtMath.RoundLogDown(Value, FMajorTickPart, FMajorTickPart);
          } else {
            Result = RtMath.Units.RtMath.RoundLogDown(Value, FMajorTickPart, FTickPart);
          }
        }
      } else {
        switch ((byte)Scaling) {
          case (byte)RtAxis.TRtAxisScaling.Normal:
          case (byte)RtAxis.TRtAxisScaling.Log:
          case (byte)RtAxis.TRtAxisScaling.LogEE:
          case (byte)RtAxis.TRtAxisScaling.Rubrics:
            if (Up) {
              if (Major) {
                Result = RtMath.Units.RtMath.RoundUp(Value, FMajorTickPart, FRangeExponent);
              } else {
                Result = RtMath.Units.RtMath.RoundUp(Value, FTickPart, FRangeExponent);
              }
            } else {
              if (Major) {
                Result = RtMath.Units.RtMath.RoundDown(Value, FMajorTickPart, FRangeExponent);
              } else {
                Result = RtMath.Units.RtMath.RoundDown(Value, FTickPart, FRangeExponent);
              }
            }
            break;
          case (byte)RtAxis.TRtAxisScaling.DateTime:
            Result = DateTimeRound(Value, Up, Major);
            break;
          case (byte)RtAxis.TRtAxisScaling.Seconds:
            if (Major) {
              Result = SecondsRound(Value, FMajorTickPart, FSecParameters.Exponent, Up);
            } else {
              Result = SecondsRound(Value, FTickPart, FSecParameters.Exponent, Up);
            }
            break;
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Each zoom history vector is cleared only if it exists, and the zoom index goes back to 0.
    /// </summary>
    public void ZoomClearBuffer() {
      if (FLastZoomStart != null) {
        FLastZoomStart.Clear();
      }
      if (FLastZoomStop != null) {
        FLastZoomStop.Clear();
      }
      FZoomIdx = 0;
    }
  }
}
