object GraphEdit: TGraphEdit
  ClientHeight = 600
  ClientWidth = 470
  Position = poScreenCenter
  ShowHint = True
  OnActivate = FormActivate
  OnCreate = FormCreate
  OnHide = FormHide
  object ButtonImages: TImageList
  end
  object FontDialog: TRtFontDialog
  end
  object ApplicationEvents: TApplicationEvents
    OnActionUpdate = ApplicationEventsActionUpdate
  end
  object StyleActions: TActionList
    object StyleAction: TAction
    end
  end
  object ErrorTimer: TTimer
    Enabled = False
    Interval = 3000
    OnTimer = ErrorTimerTimer
  end
  object AxisMenu: TPopupMenu
    object AxLeft: TMenuItem
      Caption = 'Left axis'
    end
    object AxRight: TMenuItem
      Caption = 'Right axis'
    end
    object AxTop: TMenuItem
      Caption = 'Top axis'
    end
    object AxBottom: TMenuItem
      Caption = 'Bottom axis'
    end
  end
  object SeriesMenu: TPopupMenu
    object AddLine: TMenuItem
      Caption = 'Line'
    end
    object AddPointSymbols: TMenuItem
      Caption = 'Points'
    end
    object SymbolSeparator: TMenuItem
      Caption = '-'
    end
    object AddErrorSymbols: TMenuItem
      Caption = 'Points with error bars'
    end
    object AddBars: TMenuItem
      Caption = 'Bars'
    end
    object AddArrows: TMenuItem
      Caption = 'Arrows'
    end
    object AddBubbles: TMenuItem
      Caption = 'Bubbles'
    end
    object ShapeSeparator: TMenuItem
      Caption = '-'
    end
    object AddOHLC: TMenuItem
      Caption = 'Open-high-low-close'
    end
    object AddCandleStick: TMenuItem
      Caption = 'Candlesticks'
    end
    object ComputedSeriesSeparator: TMenuItem
      Caption = '-'
    end
    object AddLinearRegression: TMenuItem
      Caption = 'Linear regression'
    end
    object AddPolynomial: TMenuItem
      Caption = 'Polynomial'
    end
    object AddFit: TMenuItem
      Caption = 'Fitted function'
    end
    object CalculationSeparator: TMenuItem
      Caption = '-'
    end
    object AddMovingAverage: TMenuItem
      Caption = 'Moving average'
    end
    object AddInterpolation: TMenuItem
      Caption = 'Interpolation'
    end
    object AddDifferential: TMenuItem
      Caption = 'Differential'
    end
    object AddIntegral: TMenuItem
      Caption = 'Integral'
    end
  end
  object CoolBar1: TCoolBar
    Height = 30
    object StyleToolBar: TToolBar
      Height = 26
      ButtonWidth = 34
      object BoldButton: TToolButton
        Left = 0
        Caption = 'B'
        Hint = 'Bold'
        Style = tbsCheck
        OnClick = BoldButtonClick
      end
      object ItalicButton: TToolButton
        Left = 34
        Caption = 'I'
        Hint = 'Italic'
        Style = tbsCheck
        OnClick = ItalicButtonClick
      end
      object UnderlineButton: TToolButton
        Left = 68
        Caption = 'U'
        Hint = 'Underline'
        Style = tbsCheck
        OnClick = UnderlineButtonClick
      end
      object StrikeoutButton: TToolButton
        Left = 102
        Caption = 'S'
        Hint = 'Strikeout'
        Style = tbsCheck
        OnClick = StrikeoutButtonClick
      end
      object SubscriptButton: TToolButton
        Left = 136
        Caption = 'Sub'
        Hint = 'Subscript'
        Style = tbsCheck
        OnClick = SubscriptButtonClick
      end
      object SuperScriptButton: TToolButton
        Left = 170
        Caption = 'Sup'
        Hint = 'Superscript'
        Style = tbsCheck
        OnClick = SuperScriptButtonClick
      end
      object ToolButton1: TToolButton
        Left = 204
        Style = tbsSeparator
      end
      object FontsCombo: TComboBox
        Left = 212
        Top = 1
        Width = 150
        Style = csOwnerDrawFixed
        OnDrawItem = FontsComboDrawItem
        OnKeyPress = FontsComboKeyPress
        OnSelect = FontsComboSelect
      end
      object SelColorPick: TRtColorPickCombo
        Left = 366
        Top = 1
        Hint = 'Text color'
        OnChanged = SelColorPickChanged
      end
    end
  end
  object SecondLineToolbarsPanel: TPanel
    Top = 30
    Height = 26
    Align = alTop
    BevelOuter = bvNone
    object DesignToolBar: TToolBar
      Left = 0
      Width = 186
      Align = alLeft
      ButtonWidth = 80
      object AxisButton: TToolButton
        Left = 0
        Caption = 'Add axis'
        DropdownMenu = AxisMenu
        Style = tbsDropDown
      end
      object SeriesButton: TToolButton
        Left = 93
        Caption = 'Add series'
        DropdownMenu = SeriesMenu
        Style = tbsDropDown
      end
    end
    object AddToolBar: TToolBar
      Left = 186
      Width = 160
      Align = alLeft
      ButtonWidth = 80
      object AddVectorButton: TToolButton
        Left = 0
        Caption = 'Add vector'
      end
      object AddLegendButton: TToolButton
        Left = 80
        Caption = 'Add legend'
      end
    end
    object UndolBar: TToolBar
      Left = 346
      Width = 80
      Align = alLeft
      object UndoBtn: TRtUndoButton
        Left = 0
        Width = 36
        Height = 22
      end
      object RedoBtn: TRtRedoButton
        Left = 36
        Width = 36
        Height = 22
      end
    end
  end
  object ErrorStatus: TStatusBar
    Top = 580
    Height = 20
    SimplePanel = True
  end
  object SettingsTab: TPageControl
    Top = 56
    Align = alClient
    OnChange = SettingsTabChange
    object AxesPage: TTabSheet
      Caption = 'Axes'
      OnShow = AxesPageShow
      object AxisTopPanel: TPanel
        Height = 99
        Align = alTop
        BevelOuter = bvNone
        object AxSelectLab: TLabel
          Left = 8
          Top = 6
          Caption = 'Axes'
        end
        object ZeroOriginCheck: TCheckBox
          Left = 250
          Top = 4
          Width = 120
          Caption = 'Zero origin'
          OnClick = ZeroOriginCheckClick
        end
        object AxesList: TListBox
          Left = 8
          Top = 24
          Width = 364
          Height = 42
          ItemHeight = 18
          MultiSelect = True
          Style = lbOwnerDrawFixed
          OnClick = AxesListClick
          OnDrawItem = AxisItemDraw
        end
        object AxAlterLab: TRtRichLabel
          Left = 8
          Top = 74
          Caption = 'Changes apply to every selected axis'
        end
      end
      object AxisSettingsScroll: TScrollBox
        Top = 99
        Align = alClient
        object AxStartStopPanel: TPanel
          Left = 4
          Top = 0
          Width = 420
          Height = 61
          BevelOuter = bvNone
          object AxVisibleCheck: TCheckBox
            Left = 8
            Top = 8
            Width = 70
            Caption = 'Visible'
            OnClick = AxVisibleCheckClick
          end
          object AxTwistedCheck: TCheckBox
            Left = 90
            Top = 8
            Width = 80
            Caption = 'Reversed'
            OnClick = AxTwistedCheckClick
          end
          object AxAutrangeCheck: TCheckBox
            Left = 180
            Top = 8
            Width = 100
            Caption = 'Auto range'
            OnClick = AxAutrangeCheckClick
          end
          object AxStartLab: TLabel
            Left = 8
            Top = 37
            Caption = 'Start'
          end
          object AxStartEdit: TRtDoubleEdit
            Left = 48
            Top = 34
            Width = 82
            OnDblClick = AxStartEditDblClick
          end
          object AxStartAutoCombo: TComboBox
            Left = 134
            Top = 34
            Width = 76
            Style = csDropDownList
            Visible = False
            Items.Strings = (
              'Auto range'
              'First set'
              'Fixed'
              'Moving slit')
            OnSelect = AxStartAutoComboSelect
          end
          object AxStopLab: TLabel
            Left = 214
            Top = 37
            Caption = 'Stop'
          end
          object AxStopEdit: TRtDoubleEdit
            Left = 252
            Top = 34
            Width = 82
            OnDblClick = AxStopEditDblClick
          end
          object AxStopAutoCombo: TComboBox
            Left = 338
            Top = 34
            Width = 76
            Style = csDropDownList
            Visible = False
            Items.Strings = (
              'Auto range'
              'First set'
              'Fixed'
              'Moving slit')
            OnSelect = AxStopAutoComboSelect
          end
          object SlitWidthLab: TLabel
            Left = 8
            Top = 67
            Caption = 'Slit width'
          end
          object AxSlitWidthEdit: TRtDoubleEdit
            Left = 70
            Top = 64
            Width = 86
            OnDblClick = AxSlitWidthEditDblClick
          end
          object SlitIncrLab: TLabel
            Left = 170
            Top = 67
            Caption = 'Increment'
          end
          object AxSlitIncrementEdit: TRtDoubleEdit
            Left = 248
            Top = 64
            Width = 86
            OnDblClick = AxSlitIncrementEditDblClick
          end
        end
        object AxCaptionGroup: TGroupBox
          Left = 4
          Top = 66
          Width = 420
          Height = 104
          Caption = 'Caption'
          object AxCaptionVisibleCheck: TCheckBox
            Left = 8
            Top = 20
            Width = 70
            Caption = 'Visible'
            OnClick = AxCaptionVisibleCheckClick
          end
          object AxCaptionHorizontalCheck: TCheckBox
            Left = 90
            Top = 20
            Width = 90
            Caption = 'Horizontal'
            OnClick = AxCaptionHorizontalCheckClick
          end
          object AxCaptionFontButton: TBitBtn
            Left = 280
            Top = 16
            Width = 70
            Height = 25
            Caption = 'Font...'
            OnClick = AxCaptionFontButtonClick
          end
          object AxCaptionColorPick: TRtColorPickCombo
            Left = 360
            Top = 17
            OnChanged = AxCaptionColorPickChanged
          end
          object AxCaptionEdit: TRtCaptionEdit
            Left = 8
            Top = 46
            Width = 404
            Height = 28
            OnDblClick = AxCaptionEditDblClick
            OnEnter = CaptionEditSelectionChange
            OnKeyPress = AxCaptionEditKeyPress
            OnSelectionChange = CaptionEditSelectionChange
          end
          object AxCaptionLeftRadio: TRadioButton
            Left = 8
            Top = 76
            Width = 60
            Caption = 'Left'
            OnClick = CaptionAlignClicked
          end
          object AxCaptionCenterRadio: TRadioButton
            Left = 80
            Top = 76
            Width = 70
            Caption = 'Center'
            OnClick = CaptionAlignClicked
          end
          object AxCaptionRightRadio: TRadioButton
            Left = 160
            Top = 76
            Width = 60
            Caption = 'Right'
            OnClick = CaptionAlignClicked
          end
        end
        object AxScalingGroup: TGroupBox
          Left = 4
          Top = 175
          Width = 420
          Height = 233
          Caption = 'Scale'
          object AxScalingPanel: TPanel
            Top = 15
            Height = 63
            Align = alTop
            BevelOuter = bvNone
            object AxScalingCombo: TComboBox
              Left = 8
              Top = 4
              Width = 140
              Style = csDropDownList
              Items.Strings = (
                'Linear'
                'Logarithmic'
                'Logarithmic, powers'
                'Seconds'
                'Date and time'
                'Rubrics')
              OnChange = AxScalingComboChange
            end
            object AxShowNumbersCheck: TCheckBox
              Left = 156
              Top = 6
              Width = 116
              Caption = 'Show numbers'
              OnClick = AxShowNumbersCheckClick
            end
            object AxScalingFontButton: TBitBtn
              Left = 280
              Top = 3
              Width = 70
              Height = 25
              Caption = 'Font...'
              OnClick = AxScalingFontButtonClick
            end
            object AxScalingNumbersColorPick: TRtColorPickCombo
              Left = 360
              Top = 4
              OnChanged = AxScalingNumbersColorPickChanged
            end
            object AngleLab: TLabel
              Left = 8
              Top = 37
              Caption = 'Angle'
            end
            object AxCaptionAngleEdit: TRtNumericUpDn
              Left = 60
              Top = 34
              Width = 60
              OnValueChanged = AxCaptionAngleEditValueChanged
            end
            object LabelsDistanceEdit: TRtNumericUpDn
              Left = 168
              Top = 34
              Width = 60
              Hint = 'Label distance factor'
              OnDblClick = LabelsDistanceEditDblClick
            end
            object AxRubrixEdit: TRtCaptionEdit
              Left = 8
              Top = 62
              Width = 404
              Height = 80
              Visible = False
              OnDblClick = AxRubrixEditDblClick
              OnEnter = CaptionEditSelectionChange
              OnKeyPress = AxRubrixEditKeyPress
              OnSelectionChange = CaptionEditSelectionChange
            end
          end
          object AxTicksPanel: TPanel
            Top = 78
            Height = 149
            Align = alTop
            BevelOuter = bvNone
            object AxColorLab: TLabel
              Left = 90
              Top = 2
              Caption = 'Color'
            end
            object AxWidthLab: TLabel
              Left = 150
              Top = 2
              Caption = 'Width'
            end
            object AxLengthLab: TLabel
              Left = 226
              Top = 2
              Caption = 'Length'
            end
            object AxPartLab: TLabel
              Left = 306
              Top = 2
              Caption = 'Part'
            end
            object AxLenBevel: TBevel
              Left = 218
              Top = 18
              Width = 2
              Height = 52
              Shape = bsLeftLine
            end
            object AutoPartBevel: TBevel
              Left = 298
              Top = 18
              Width = 2
              Height = 104
              Shape = bsLeftLine
            end
            object AxLineLab: TLabel
              Left = 8
              Top = 23
              Caption = 'Line'
            end
            object AxLineColorPick: TRtColorPickCombo
              Left = 90
              Top = 20
              OnChanged = AxLineColorPickChanged
            end
            object AxLineWidthUpDown: TRtNumericUpDn
              Left = 150
              Top = 20
              Width = 56
              OnValueChanged = AxLineWidthUpDownValueChanged
            end
            object AxMajTicksLab: TLabel
              Left = 8
              Top = 49
              Caption = 'Major ticks'
            end
            object AxMajorTicksColorPick: TRtColorPickCombo
              Left = 90
              Top = 46
              OnChanged = AxMajorTicksColorPickChanged
            end
            object AxMajorTicksWidthUpDown: TRtNumericUpDn
              Left = 150
              Top = 46
              Width = 56
              OnValueChanged = AxMajorTicksWidthUpDownValueChanged
            end
            object AxMajorTicksLengthUpDown: TRtNumericUpDn
              Left = 226
              Top = 46
              Width = 56
              OnValueChanged = AxMajorTicksLengthUpDownValueChanged
            end
            object AxMajorTicksPartEdit: TRtDoubleEdit
              Left = 306
              Top = 46
              Width = 90
              OnDblClick = AxMajorTicksPartEditDblClick
            end
            object AxMinTicksLab: TLabel
              Left = 8
              Top = 75
              Caption = 'Minor ticks'
            end
            object AxMinorTicksColorPick: TRtColorPickCombo
              Left = 90
              Top = 72
              OnChanged = AxMinorTicksColorPickChanged
            end
            object AxMinorTicksWidthUpDown: TRtNumericUpDn
              Left = 150
              Top = 72
              Width = 56
              OnValueChanged = AxMinorTicksWidthUpDownValueChanged
            end
            object AxMinorTicksLengthUpDown: TRtNumericUpDn
              Left = 226
              Top = 72
              Width = 56
              OnValueChanged = AxMinorTicksLengthUpDownValueChanged
            end
            object AxMinorTicksPartEdit: TRtDoubleEdit
              Left = 306
              Top = 72
              Width = 90
              OnDblClick = AxMinorTicksPartEditDblClick
            end
            object Label47: TLabel
              Left = 8
              Top = 101
              Caption = 'Numbers'
            end
            object AxAutoPartCheck: TCheckBox
              Left = 150
              Top = 100
              Width = 90
              Caption = 'Auto parts'
              OnClick = AxAutoPartCheckClick
            end
            object AxNumbersPartEdit: TRtDoubleEdit
              Left = 306
              Top = 98
              Width = 90
              OnDblClick = AxNumbersPartEditDblClick
            end
            object AxTicksDirectionLab: TLabel
              Left = 8
              Top = 127
              Caption = 'Ticks point to'
            end
            object AxTicksToCaptionRadio: TRadioButton
              Left = 110
              Top = 126
              Width = 80
              Caption = 'Caption'
              OnClick = AxTicksPointToClick
            end
            object AxTicksToDataRadio: TRadioButton
              Left = 200
              Top = 126
              Width = 70
              Caption = 'Data'
              OnClick = AxTicksPointToClick
            end
            object AxEndRoundingCombo: TComboBox
              Left = 8
              Top = 152
              Width = 250
              Style = csDropDownList
              Visible = False
              Items.Strings = (
                'Round to major ticks, zoom to minor'
                'Round to major ticks, zoom unrounded'
                'Round to major ticks'
                'Round to minor ticks, zoom unrounded'
                'Round to minor ticks'
                'No rounding')
              OnSelect = AxEndRoundingComboSelect
            end
          end
        end
        object ArrowPointGroup: TGroupBox
          Left = 4
          Top = 413
          Width = 420
          Height = 74
          Caption = 'Arrow'
          object ArrPointCheck: TCheckBox
            Left = 8
            Top = 20
            Width = 100
            Caption = 'Show arrow'
            OnClick = ArrPointCheckClick
          end
          object ArrPointHeightLab: TLabel
            Left = 8
            Top = 47
            Caption = 'Height'
          end
          object ArrPointHeightUpDown: TRtNumericUpDn
            Left = 56
            Top = 44
            Width = 56
            OnValueChanged = ArrPointHeightUpDownValueChanged
          end
          object ArrPointLengthLab: TLabel
            Left = 130
            Top = 47
            Caption = 'Length'
          end
          object ArrPointLengthUpDown: TRtNumericUpDn
            Left = 178
            Top = 44
            Width = 56
            OnValueChanged = ArrPointLengthUpDownValueChanged
          end
          object ArrPointInnerLab: TLabel
            Left = 256
            Top = 47
            Caption = 'Inner'
          end
          object ArrPointInnerUpDown: TRtNumericUpDn
            Left = 296
            Top = 44
            Width = 56
            OnValueChanged = ArrPointInnerUpDownValueChanged
          end
        end
        object AxDistancesGroup: TGroupBox
          Left = 4
          Top = 492
          Width = 420
          Height = 152
          Caption = 'Distances'
          object AxDistanceAxisDataUpDown: TRtNumericUpDn
            Left = 8
            Top = 18
            Width = 60
            Hint = 'Axis to data'
            OnValueChanged = AxDistanceAxisDataUpDownValueChanged
          end
          object AxDistanceNumbersAxisUpDown: TRtNumericUpDn
            Left = 8
            Top = 44
            Width = 60
            Hint = 'Numbers to axis'
            OnValueChanged = AxDistanceNumbersAxisUpDownValueChanged
          end
          object AxDistanceExtraExponentUpDown: TRtNumericUpDn
            Left = 8
            Top = 70
            Width = 60
            Hint = 'Extra exponent'
            OnValueChanged = AxDistanceExtraExponentUpDownValueChanged
          end
          object AxDistanceCaptionNumbersUpDown: TRtNumericUpDn
            Left = 8
            Top = 96
            Width = 60
            Hint = 'Caption to numbers'
            OnValueChanged = AxDistanceCaptionNumbersUpDownValueChanged
          end
          object AxDistanceToBorderUpDown: TRtNumericUpDn
            Left = 8
            Top = 122
            Width = 60
            Hint = 'Axis to border'
            OnValueChanged = AxDistanceToBorderUpDownValueChanged
          end
          object TopAxisImage: TImage
            Left = 80
            Top = 18
            Width = 160
            Height = 126
          end
          object LeftAxisImage: TImage
            Left = 80
            Top = 18
            Width = 160
            Height = 126
          end
          object BottomAxisImage: TImage
            Left = 80
            Top = 18
            Width = 160
            Height = 126
          end
          object RightAxisImage: TImage
            Left = 80
            Top = 18
            Width = 160
            Height = 126
          end
        end
        object AxSlaveOptionsGroup: TGroupBox
          Left = 4
          Top = 649
          Width = 420
          Height = 78
          Caption = 'Slave axis'
          Visible = False
          object MasterAxisLab: TLabel
            Left = 8
            Top = 23
            Caption = 'Master axis'
          end
          object MasterAxisCombo: TComboBox
            Left = 90
            Top = 20
            Width = 200
            ItemHeight = 16
            Style = csOwnerDrawFixed
            OnDrawItem = AxisItemDraw
            OnSelect = MasterAxisComboSelect
          end
          object SlaveOffsetLab: TLabel
            Left = 8
            Top = 49
            Caption = 'Offset'
          end
          object SlaveOffsetEdit: TRtDoubleEdit
            Left = 90
            Top = 46
            Width = 86
            OnDblClick = SlaveOffsetEditDblClick
          end
          object SlaveSlopeLab: TLabel
            Left = 200
            Top = 49
            Caption = 'Slope'
          end
          object SlaveSlopeEdit: TRtDoubleEdit
            Left = 250
            Top = 46
            Width = 86
            OnDblClick = SlaveSlopeEditDblClick
          end
        end
      end
    end
    object SeriesPage: TTabSheet
      Caption = 'Series'
      object SeriesSelectPanel: TPanel
        Height = 130
        Align = alTop
        BevelOuter = bvNone
        object SelSeriesLab: TLabel
          Left = 8
          Top = 6
          Caption = 'Series'
        end
        object SerDetailLab: TRtRichLabel
          Left = 100
          Top = 6
          Caption = 'Drag a series to change its layer'
        end
        object SeriesListBox: TListBox
          Left = 8
          Top = 24
          Width = 404
          Height = 100
          ItemHeight = 20
          Style = lbOwnerDrawFixed
          OnClick = SeriesListBoxClick
          OnDrawItem = SeriesItemDraw
          OnMouseDown = SeriesListBoxMouseDown
          OnMouseMove = SeriesListBoxMouseMove
          OnMouseUp = SeriesListBoxMouseUp
        end
      end
      object SeriesPropertiesScroll: TScrollBox
        Top = 130
        Align = alClient
        object SeriesVisiblePanel: TPanel
          Left = 4
          Top = 0
          Width = 420
          Height = 28
          BevelOuter = bvNone
          object SeriesVisibleCheck: TCheckBox
            Left = 8
            Top = 6
            Width = 70
            Caption = 'Visible'
            OnClick = SeriesVisibleCheckClick
          end
          object MoveSeriesToolBar: TToolBar
            Left = 196
            Top = 2
            Width = 220
            Height = 24
            Align = alNone
            ButtonWidth = 54
            object TopButton: TToolButton
              Left = 0
              Caption = 'Top'
              Hint = 'Move to the top layer'
              OnClick = TopButtonClick
            end
            object UpButton: TToolButton
              Left = 54
              Caption = 'Up'
              Hint = 'Move one layer up'
              OnClick = UpButtonClick
            end
            object DownButton: TToolButton
              Left = 108
              Caption = 'Down'
              Hint = 'Move one layer down'
              OnClick = DownButtonClick
            end
            object BottomButton: TToolButton
              Left = 162
              Caption = 'Bottom'
              Hint = 'Move to the bottom layer'
              OnClick = BottomButtonClick
            end
          end
        end
        object SeriesCaptionGroup: TGroupBox
          Left = 4
          Top = 33
          Width = 420
          Height = 99
          Caption = 'Legend'
          object SeriesVisibleinLegendCheck: TCheckBox
            Left = 8
            Top = 20
            Width = 120
            Caption = 'Show in legend'
            OnClick = SeriesVisibleinLegendCheckClick
          end
          object SeriesLegendCaptionEdit: TRtCaptionEdit
            Left = 8
            Top = 42
            Width = 404
            Height = 24
            OnDblClick = SeriesLegendCaptionEditDblClick
            OnEnter = CaptionEditSelectionChange
            OnKeyPress = SeriesLegendCaptionEditKeyPress
            OnSelectionChange = CaptionEditSelectionChange
          end
          object MergeWithLab: TLabel
            Left = 8
            Top = 73
            Caption = 'Merge with'
          end
          object MergeLegendItemCombo: TComboBox
            Left = 90
            Top = 68
            Width = 200
            ItemHeight = 20
            Style = csOwnerDrawFixed
            OnDrawItem = MergeLegendItemComboDrawItem
            OnSelect = MergeLegendItemComboSelect
          end
        end
        object SeriesStylesGroup: TGroupBox
          Left = 4
          Top = 137
          Width = 420
          Height = 562
          Caption = 'Styles'
          object LineStylesPanel: TPanel
            Top = 15
            Height = 25
            Align = alTop
            BevelOuter = bvNone
            object SeriesLineCheck: TCheckBox
              Left = 8
              Top = 5
              Width = 60
              Caption = 'Line'
              OnClick = SeriesLineCheckClick
            end
            object SeriesDashStyles: TRtDashStylesCombo
              Left = 70
              Top = 2
              Width = 90
              OnValueChanged = SeriesDashStylesValueChanged
            end
            object SeriesLineWidthUpDown: TRtNumericUpDn
              Left = 166
              Top = 2
              Width = 50
              Hint = 'Width'
              OnValueChanged = SeriesLineWidthUpDownValueChanged
            end
            object SeriesLineColorPick: TRtColorPickCombo
              Left = 222
              Top = 2
              Hint = 'Color'
              OnChanged = SeriesLineColorPickChanged
            end
            object LineGradientCheck: TCheckBox
              Left = 270
              Top = 5
              Width = 80
              Caption = 'Gradient'
              OnClick = LineGradientCheckClick
            end
            inline LineGradientFrame: TGradientFrame
              Left = 0
              Top = 25
              Width = 412
              Height = 155
              Visible = False
            end
          end
          object AreaStylesPanel: TPanel
            Top = 40
            Height = 167
            Align = alTop
            BevelOuter = bvNone
            object SeriesAreaCheck: TCheckBox
              Left = 8
              Top = 3
              Width = 60
              Caption = 'Area'
              OnClick = SeriesAreaCheckClick
            end
            object NormalRadio: TRadioButton
              Left = 90
              Top = 3
              Width = 80
              Caption = 'Plain fill'
              OnClick = NormalRadioClick
            end
            inline AreaGradientFrame: TGradientFrame
              Left = 0
              Top = 21
              Width = 412
              Height = 146
              inherited LinearRadio: TRadioButton
                OnClick = GradientRadioClick
              end
              inherited RadialRadio: TRadioButton
                OnClick = GradientRadioClick
              end
              inherited EllipticalRadio: TRadioButton
                OnClick = GradientRadioClick
              end
            end
            object NormalFillPanel: TPanel
              Left = 0
              Top = 43
              Width = 412
              Height = 124
              BevelOuter = bvNone
              object Label11: TLabel
                Left = 8
                Top = 4
                Caption = 'Fore color'
              end
              object AreaForeColorPick: TRtColorPickCombo
                Left = 76
                Top = 0
                OnChanged = AreaForeColorPickChanged
              end
              object Label12: TLabel
                Left = 8
                Top = 30
                Caption = 'Back color'
              end
              object AreaBackColorPick: TRtColorPickCombo
                Left = 76
                Top = 26
                OnChanged = AreaBackColorPickChanged
              end
              object Label15: TLabel
                Left = 130
                Top = 4
                Caption = 'Pattern'
              end
              object SeriesHatchStyles: TRtAreaStylesList
                Left = 180
                Top = 0
                Width = 224
                Height = 116
                Columns = 11
                OnValueChanged = SeriesHatchStylesValueChanged
              end
            end
          end
          object BandPanel: TPanel
            Top = 207
            Height = 28
            Align = alTop
            BevelOuter = bvNone
            object BandLab: TLabel
              Left = 8
              Top = 6
              Caption = 'Band to'
            end
            object BandToCombo: TComboBox
              Left = 90
              Top = 1
              Width = 200
              ItemHeight = 20
              Style = csOwnerDrawFixed
              OnDrawItem = MergeLegendItemComboDrawItem
              OnSelect = BandToComboSelect
            end
          end
          object SymbolStylesPanel: TPanel
            Top = 235
            Height = 28
            Align = alTop
            BevelOuter = bvNone
            object SeriesSymbolCheck: TCheckBox
              Left = 8
              Top = 6
              Width = 76
              Caption = 'Symbols'
              OnClick = SeriesSymbolCheckClick
            end
            object SeriesPointSymbols: TRtPointSymbolsCombo
              Left = 90
              Top = 3
              OnValueChanged = SeriesPointSymbolsValueChanged
            end
            object SeriesSymbolSizeUpDown: TRtNumericUpDn
              Left = 140
              Top = 3
              Width = 50
              Hint = 'Size'
              OnValueChanged = SeriesSymbolSizeUpDownValueChanged
            end
            object SeriesSymbolBorderWidthUpDown: TRtNumericUpDn
              Left = 196
              Top = 3
              Width = 50
              Hint = 'Border width'
              OnValueChanged = SeriesSymbolBorderWidthUpDownValueChanged
            end
            object SymbolForeColorPick: TRtColorPickCombo
              Left = 252
              Top = 3
              Hint = 'Border color'
              OnChanged = SymbolForeColorPickChanged
            end
            object SymbolBackColorPick: TRtColorPickCombo
              Left = 298
              Top = 3
              Hint = 'Fill color'
              OnChanged = SymbolBackColorPickChanged
            end
          end
          object ErrorStylesPanel: TPanel
            Top = 263
            Height = 28
            Align = alTop
            BevelOuter = bvNone
            object SeriesErrorsCheck: TCheckBox
              Left = 8
              Top = 6
              Width = 80
              Caption = 'Error bars'
              OnClick = SeriesErrorsCheckClick
            end
            object ErrorsDashStyles: TRtDashStylesCombo
              Left = 90
              Top = 3
              Width = 90
              OnValueChanged = ErrorsDashStylesValueChanged
            end
            object ErrorsLineWidthUpDown: TRtNumericUpDn
              Left = 186
              Top = 3
              Width = 50
              Hint = 'Width'
              OnValueChanged = ErrorsLineWidthUpDownValueChanged
            end
            object ErrorsColorPick: TRtColorPickCombo
              Left = 242
              Top = 3
              Hint = 'Color'
              OnChanged = ErrorsColorPickChanged
            end
          end
          object ArrowPointPanel: TPanel
            Top = 291
            Height = 28
            Align = alTop
            BevelOuter = bvNone
            object ArrowHeightLab: TLabel
              Left = 8
              Top = 6
              Caption = 'Height'
            end
            object ArrowHeightUpDown: TRtNumericUpDn
              Left = 56
              Top = 3
              Width = 50
              OnValueChanged = ArrowHeightUpDownValueChanged
            end
            object ArrowLengthLab: TLabel
              Left = 120
              Top = 6
              Caption = 'Length'
            end
            object ArrowPointLengthUpDown: TRtNumericUpDn
              Left = 168
              Top = 3
              Width = 50
              OnValueChanged = ArrowPointLengthUpDownValueChanged
            end
            object ArrowInnerLab: TLabel
              Left = 236
              Top = 6
              Caption = 'Inner'
            end
            object ArrowInnerLengthUpDown: TRtNumericUpDn
              Left = 276
              Top = 3
              Width = 50
              OnValueChanged = ArrowInnerLengthUpDownValueChanged
            end
          end
          object BarsPanel: TPanel
            Top = 319
            Height = 106
            Align = alTop
            BevelOuter = bvNone
            object BarTypePanel: TPanel
              Left = 0
              Top = 0
              Width = 412
              Height = 25
              BevelOuter = bvNone
              object BarFlatRadio: TRadioButton
                Left = 8
                Top = 4
                Width = 70
                Caption = 'Flat'
                OnClick = BarFlatRadioClick
              end
              object BarCylinderRadio: TRadioButton
                Left = 90
                Top = 4
                Width = 80
                Caption = 'Cylinder'
                OnClick = BarFlatRadioClick
              end
              object BarCuboidRadio: TRadioButton
                Left = 180
                Top = 4
                Width = 80
                Caption = 'Cuboid'
                OnClick = BarFlatRadioClick
              end
            end
            object BarOverlaysPanel: TPanel
              Left = 0
              Top = 25
              Width = 412
              Height = 25
              BevelOuter = bvNone
              object BarOvlLab: TLabel
                Left = 8
                Top = 5
                Caption = 'Overlay'
              end
              object BarStackRadio: TRadioButton
                Left = 90
                Top = 4
                Width = 80
                Caption = 'Stacked'
                OnClick = BarShiftRadioClick
              end
              object BarShiftRadio: TRadioButton
                Left = 180
                Top = 4
                Width = 100
                Caption = 'Side by side'
                OnClick = BarShiftRadioClick
              end
            end
            object Panel4: TPanel
              Left = 0
              Top = 50
              Width = 412
              Height = 25
              BevelOuter = bvNone
              object BarOrientLab: TLabel
                Left = 8
                Top = 5
                Caption = 'Orientation'
              end
              object BarHorizontalRadio: TRadioButton
                Left = 90
                Top = 4
                Width = 86
                Caption = 'Horizontal'
                OnClick = BarVerticalRadioClick
              end
              object BarVerticalRadio: TRadioButton
                Left = 180
                Top = 4
                Width = 80
                Caption = 'Vertical'
                OnClick = BarVerticalRadioClick
              end
            end
            object BarDistLab: TLabel
              Left = 8
              Top = 82
              Caption = 'Distance'
            end
            object BarDistanceUpDown: TRtNumericUpDn
              Left = 90
              Top = 79
              Width = 56
              OnValueChanged = BarDistanceUpDownValueChanged
            end
            object BarDepthLab: TLabel
              Left = 180
              Top = 82
              Caption = 'Depth'
            end
            object BarDepthUpDown: TRtNumericUpDn
              Left = 230
              Top = 79
              Width = 56
              OnValueChanged = BarDepthUpDownValueChanged
            end
          end
          object OHLCPanel: TPanel
            Top = 425
            Height = 28
            Align = alTop
            BevelOuter = bvNone
            object OHLCWidthLab: TLabel
              Left = 8
              Top = 6
              Caption = 'Width'
            end
            object OHLCWidthUpDown: TRtNumericUpDn
              Left = 56
              Top = 3
              Width = 50
              OnValueChanged = OHLCWidthUpDownValueChanged
            end
            object OHLCLengthLab: TLabel
              Left = 130
              Top = 6
              Caption = 'Tick length'
            end
            object OHLCLengthUpDown: TRtNumericUpDn
              Left = 210
              Top = 3
              Width = 50
              OnValueChanged = OHLCLengthUpDownValueChanged
            end
          end
          object CandleStickPanel: TPanel
            Top = 453
            Height = 52
            Align = alTop
            BevelOuter = bvNone
            object CandleWidthLab: TLabel
              Left = 8
              Top = 6
              Caption = 'Width'
            end
            object CandleWidthUpDown: TRtNumericUpDn
              Left = 56
              Top = 3
              Width = 50
              OnValueChanged = CandleWidthUpDownValueChanged
            end
            object BearLab: TRtRichLabel
              Left = 130
              Top = 6
              Caption = 'Falling'
            end
            object BearColorPick: TRtColorPickCombo
              Left = 180
              Top = 3
              OnChanged = BearColorPickChanged
            end
            object BullLab: TRtRichLabel
              Left = 236
              Top = 6
              Caption = 'Rising'
            end
            object BullColorPick: TRtColorPickCombo
              Left = 286
              Top = 3
              OnChanged = BullColorPickChanged
            end
            object CandleSameShadowCheck: TCheckBox
              Left = 8
              Top = 31
              Width = 220
              Caption = 'Shadows in the fill color'
              OnClick = CandleSameShadowCheckClick
            end
          end
          object BubblePanel: TPanel
            Top = 505
            Height = 25
            Align = alTop
            BevelOuter = bvNone
            object EllipticalCheck: TCheckBox
              Left = 8
              Top = 4
              Width = 90
              Caption = 'Elliptical'
              OnClick = EllipticalCheckClick
            end
          end
          object OutliersPanel: TPanel
            Top = 530
            Height = 25
            Align = alTop
            BevelOuter = bvNone
            object ShowOutliersCheck: TCheckBox
              Left = 8
              Top = 4
              Width = 120
              Caption = 'Show outliers'
              OnClick = ShowOutliersCheckClick
            end
          end
        end
        object LabelGroup: TGroupBox
          Left = 4
          Top = 704
          Width = 420
          Height = 182
          Caption = 'Labels'
          object LabFromCombo: TComboBox
            Left = 8
            Top = 18
            Width = 130
            Style = csDropDownList
            Items.Strings = (
              'None'
              'At the bottom'
              'Centered'
              'Golden section'
              'Three quarters'
              'Inside the top'
              'On top of the bar')
            OnSelect = LabFromComboSelect
          end
          object LabFontBtn: TBitBtn
            Left = 146
            Top = 16
            Width = 70
            Height = 25
            Caption = 'Font...'
            OnClick = LabFontBtnClick
          end
          object LabColorPick: TRtColorPickCombo
            Left = 222
            Top = 17
            OnChanged = LabColorPickChanged
          end
          object LabSizeLab: TLabel
            Left = 272
            Top = 21
            Caption = 'Size'
          end
          object LabSizeUpDown: TRtNumericUpDn
            Left = 306
            Top = 18
            Width = 56
            OnValueChanged = LabSizeUpDownValueChanged
          end
          object LabVerticalCheck: TCheckBox
            Left = 8
            Top = 48
            Width = 90
            Caption = 'Vertical'
            OnClick = LabVerticalCheckClick
          end
          object LabFromLab: TLabel
            Left = 8
            Top = 75
            Caption = 'Text from'
            Visible = False
          end
          object LabFromValueRadio: TRadioButton
            Left = 90
            Top = 74
            Width = 70
            Caption = 'Values'
            Visible = False
            OnClick = LabFromValueRadioClick
          end
          object LabFromCaptionsRadio: TRadioButton
            Left = 170
            Top = 74
            Width = 80
            Caption = 'Captions'
            Visible = False
            OnClick = LabFromValueRadioClick
          end
          object LabFormatLab: TLabel
            Left = 8
            Top = 99
            Caption = 'Format'
            Visible = False
          end
          object LabFormatEdit: TEdit
            Left = 90
            Top = 96
            Width = 150
            OnDblClick = LabFormatEditDblClick
            OnKeyPress = SomeEditReturnPress
          end
          object LabCaptionsEdit: TRtCaptionEdit
            Left = 8
            Top = 122
            Width = 404
            Height = 54
            OnDblClick = LabCaptionsEditDblClick
            OnEnter = CaptionEditSelectionChange
            OnKeyPress = LabCaptionsEditKeyPress
            OnSelectionChange = CaptionEditSelectionChange
          end
        end
        object CalculationsGroup: TGroupBox
          Left = 4
          Top = 891
          Width = 420
          Height = 134
          Caption = 'Range'
          object RangeStartLab: TLabel
            Left = 76
            Top = 18
            Caption = 'Start'
          end
          object RangeStopLab: TLabel
            Left = 226
            Top = 18
            Caption = 'Stop'
          end
          object RangeCalcLab: TLabel
            Left = 8
            Top = 39
            Caption = 'Calculate'
          end
          object RangeCalcStartEdit: TRtDoubleEdit
            Left = 76
            Top = 36
            Width = 90
            OnDblClick = RangeCalcStartEditDblClick
          end
          object RangeCalcStartAutoCheck: TCheckBox
            Left = 170
            Top = 38
            Width = 54
            Caption = 'Auto'
            OnClick = RangeCalcStartAutoCheckClick
          end
          object RangeCalcStopEdit: TRtDoubleEdit
            Left = 226
            Top = 36
            Width = 90
            OnDblClick = RangeCalcStopEditDblClick
          end
          object RangeCalcStopAutoCheck: TCheckBox
            Left = 320
            Top = 38
            Width = 54
            Caption = 'Auto'
            OnClick = RangeCalcStopAutoCheckClick
          end
          object InteractiveCalcRangeBar: TToolBar
            Left = 374
            Top = 35
            Width = 42
            Height = 22
            Align = alNone
            ButtonWidth = 40
            object InteractiveCalcRangeBtn: TToolButton
              Left = 0
              Caption = 'Drag'
              Hint = 'Set the range with markers on the graph'
              Style = tbsCheck
              OnClick = InteractiveCalcRangeBtnClick
            end
          end
          object RangeDisplLab: TLabel
            Left = 8
            Top = 65
            Caption = 'Display'
          end
          object RangeDispStartEdit: TRtDoubleEdit
            Left = 76
            Top = 62
            Width = 90
            OnDblClick = RangeDispStartEditDblClick
          end
          object RangeDispStartAutoCheck: TCheckBox
            Left = 170
            Top = 64
            Width = 54
            Caption = 'Auto'
            OnClick = RangeDispStartAutoCheckClick
          end
          object RangeDispStopEdit: TRtDoubleEdit
            Left = 226
            Top = 62
            Width = 90
            OnDblClick = RangeDispStopEditDblClick
          end
          object RangeDispStopAutoCheck: TCheckBox
            Left = 320
            Top = 64
            Width = 54
            Caption = 'Auto'
            OnClick = RangeDispStopAutoCheckClick
          end
          object InteractiveDispRangeBar: TToolBar
            Left = 374
            Top = 61
            Width = 42
            Height = 22
            Align = alNone
            ButtonWidth = 40
            object InteractiveDispRangeBtn: TToolButton
              Left = 0
              Caption = 'Drag'
              Hint = 'Set the range with markers on the graph'
              Style = tbsCheck
              OnClick = InteractiveDispRangeBtnClick
            end
          end
          object RangeCoupleCheck: TCheckBox
            Left = 8
            Top = 90
            Width = 300
            Caption = 'Display range follows the calculation range'
            OnClick = RangeCoupleCheckClick
          end
          object CalcClipYCheck: TCheckBox
            Left = 8
            Top = 112
            Width = 200
            Caption = 'Clip Y values'
            OnClick = CalcClipYCheckClick
          end
          object Image1: TImage
            Left = 396
            Top = 90
            Width = 16
            Height = 16
          end
        end
        object CalcLinRegGroup: TGroupBox
          Left = 4
          Top = 1030
          Width = 420
          Height = 50
          Caption = 'Linear regression'
          object FixedOffsCheck: TCheckBox
            Left = 8
            Top = 22
            Width = 100
            Caption = 'Fixed offset'
            OnClick = FixedOffsCheckClick
          end
          object OffsLab: TLabel
            Left = 130
            Top = 23
            Caption = 'Offset'
          end
          object OffsetEdit: TRtDoubleEdit
            Left = 180
            Top = 20
            Width = 100
            OnDblClick = OffsetEditDblClick
          end
        end
        object CalcPolinomialGroup: TGroupBox
          Left = 4
          Top = 1085
          Width = 420
          Height = 76
          Caption = 'Polynomial'
          object PoliOrderLab: TLabel
            Left = 8
            Top = 23
            Caption = 'Order'
          end
          object PoliOrderUpDown: TRtNumericUpDn
            Left = 60
            Top = 20
            Width = 50
            OnValueChanged = PoliOrderUpDownValueChanged
          end
          object PoliFormulaLab: TRtRichLabel
            Left = 8
            Top = 50
          end
        end
        object CalcInterpolationGroup: TGroupBox
          Left = 4
          Top = 1166
          Width = 420
          Height = 76
          Caption = 'Interpolation'
          object IntMethLab: TLabel
            Left = 8
            Top = 23
            Caption = 'Method'
          end
          object IntMethCombo: TComboBox
            Left = 70
            Top = 20
            Width = 160
            Style = csDropDownList
            Items.Strings = (
              'Akima'
              'Cubic spline'
              'Approximating spline')
            OnSelect = IntMethComboSelect
          end
          object IntSmoothCheck: TCheckBox
            Left = 8
            Top = 50
            Width = 76
            Caption = 'Smooth'
            OnClick = IntSmoothCheckClick
          end
          object IntSmoothEdit: TRtDoubleEdit
            Left = 90
            Top = 48
            Width = 80
            OnDblClick = IntSmoothEditDblClick
          end
          object IntWeightLab: TLabel
            Left = 190
            Top = 51
            Caption = 'Elasticity'
          end
          object IntWeightEdit: TRtDoubleEdit
            Left = 250
            Top = 48
            Width = 80
            OnDblClick = IntWeightEditDblClick
          end
        end
        object CalcMovingAverageGroup: TGroupBox
          Left = 4
          Top = 1247
          Width = 420
          Height = 102
          Caption = 'Moving average'
          object MovAvgMethLab: TLabel
            Left = 8
            Top = 23
            Caption = 'Method'
          end
          object MovAvgMethCombo: TComboBox
            Left = 70
            Top = 20
            Width = 160
            Style = csDropDownList
            Items.Strings = (
              'Simple'
              'Linear weighted'
              'Exponentially weighted')
            OnSelect = MovAvgMethComboSelect
          end
          object AlphaLab: TRtRichLabel
            Left = 244
            Top = 23
            Caption = 'Alpha'
          end
          object AlphaEdit: TRtDoubleEdit
            Left = 290
            Top = 20
            Width = 80
            OnDblClick = AlphaEditDblClick
          end
          object NLab: TLabel
            Left = 8
            Top = 51
            Caption = 'N'
          end
          object NEdit: TRtDoubleEdit
            Left = 30
            Top = 48
            Width = 80
            OnDblClick = NEditDblClick
          end
          object NasPanel: TPanel
            Left = 120
            Top = 46
            Width = 290
            Height = 24
            BevelOuter = bvNone
            object NAsCountRadio: TRadioButton
              Left = 4
              Top = 4
              Width = 130
              Caption = 'Number of points'
              OnClick = NAsCountRadioClick
            end
            object NAsDistanceRadio: TRadioButton
              Left = 140
              Top = 4
              Width = 100
              Caption = 'X distance'
              OnClick = NAsCountRadioClick
            end
          end
          object OnlyDownRadio: TRadioButton
            Left = 8
            Top = 78
            Width = 120
            Caption = 'Backward only'
            OnClick = OnlyDownRadioClick
          end
          object UpAndDnRadio: TRadioButton
            Left = 140
            Top = 78
            Width = 130
            Caption = 'Both directions'
            OnClick = OnlyDownRadioClick
          end
        end
        object CalcFitGroup: TGroupBox
          Left = 4
          Top = 1354
          Width = 420
          Height = 208
          Caption = 'Fit'
          object ExpressionPanel: TPanel
            Top = 15
            Height = 30
            Align = alTop
            BevelOuter = bvNone
            object ExpressionLab: TLabel
              Left = 8
              Top = 8
              Caption = 'Expression'
            end
            object ExpressionEdit: TEdit
              Left = 84
              Top = 4
              Width = 322
              OnDblClick = ExpressionEditDblClick
              OnKeyPress = SomeEditReturnPress
            end
          end
          object FitIteraPanel: TPanel
            Top = 45
            Height = 56
            Align = alTop
            BevelOuter = bvNone
            object IterationsLab: TLabel
              Left = 8
              Top = 7
              Caption = 'Iterations'
            end
            object IterationsEdit: TRtIntegerEdit
              Left = 76
              Top = 4
              Width = 60
              OnValueChanged = IterationsEditValueChanged
            end
            object DoFitBtn: TSpeedButton
              Left = 150
              Top = 3
              Width = 60
              Height = 24
              Caption = 'Fit'
              OnClick = DoFitBtnClick
            end
            object MinusBtn: TSpeedButton
              Left = 220
              Top = 3
              Width = 24
              Height = 24
              Caption = '-'
              Hint = 'One coefficient less'
              OnClick = MinusBtnClick
            end
            object PlusBtn: TSpeedButton
              Left = 248
              Top = 3
              Width = 24
              Height = 24
              Caption = '+'
              Hint = 'One coefficient more'
              OnClick = PlusBtnClick
            end
            object OptimizeVarianceRadio: TRadioButton
              Left = 8
              Top = 33
              Width = 140
              Caption = 'Optimize variance'
              OnClick = OptimizeVarianceRadioClick
            end
            object OptimizeCovarianceRadio: TRadioButton
              Left = 160
              Top = 33
              Width = 150
              Caption = 'Optimize covariance'
              OnClick = OptimizeVarianceRadioClick
            end
          end
          object FitPanel: TPanel
            Top = 101
            Height = 100
            Align = alTop
            BevelOuter = bvNone
            object FitVarsScroll: TScrollBox
              Align = alClient
            end
          end
        end
        object AssignmentsGroup: TGroupBox
          Left = 4
          Top = 1567
          Width = 420
          Height = 406
          Caption = 'Data'
          object XYAxAssignPanel: TPanel
            Top = 15
            Height = 48
            Align = alTop
            BevelOuter = bvNone
            object AssXLab: TLabel
              Left = 8
              Top = 4
              Caption = 'X axis'
            end
            object AssXCombo: TComboBox
              Left = 90
              Top = 1
              Width = 200
              ItemHeight = 16
              Style = csOwnerDrawFixed
              OnDrawItem = AxisItemDraw
              OnSelect = AssXComboSelect
            end
            object AssYLab: TLabel
              Left = 8
              Top = 28
              Caption = 'Y axis'
            end
            object AssYCombo: TComboBox
              Left = 90
              Top = 25
              Width = 200
              ItemHeight = 16
              Style = csOwnerDrawFixed
              OnDrawItem = AxisItemDraw
              OnSelect = AssYComboSelect
            end
          end
          object XYDataAssignPanel: TPanel
            Top = 63
            Height = 48
            Align = alTop
            BevelOuter = bvNone
            object AssXDatLab: TLabel
              Left = 8
              Top = 4
              Caption = 'X data'
            end
            object AssXDataCombo: TComboBox
              Left = 90
              Top = 1
              Width = 200
              Style = csDropDownList
              OnSelect = AssXDataComboSelect
            end
            object AssYDatLab: TLabel
              Left = 8
              Top = 28
              Caption = 'Y data'
            end
            object AssYDataCombo: TComboBox
              Left = 90
              Top = 25
              Width = 200
              Style = csDropDownList
              OnSelect = AssYDataComboSelect
            end
          end
          object WeightAssignPanel: TPanel
            Top = 111
            Height = 24
            Align = alTop
            BevelOuter = bvNone
            object AssWeightLab: TLabel
              Left = 8
              Top = 4
              Caption = 'Weight'
            end
            object AssWeightCombo: TComboBox
              Left = 90
              Top = 1
              Width = 200
              Style = csDropDownList
              OnSelect = AssWeightComboSelect
            end
          end
          object RadiusAssignPanel: TPanel
            Top = 135
            Height = 24
            Align = alTop
            BevelOuter = bvNone
            object AssRadiusLab: TLabel
              Left = 8
              Top = 4
              Caption = 'Radius'
            end
            object AssRadiusCombo: TComboBox
              Left = 90
              Top = 1
              Width = 200
              Style = csDropDownList
              OnSelect = AssRadiusComboSelect
            end
          end
          object ArrowDeltaPanel: TPanel
            Top = 159
            Height = 48
            Align = alTop
            BevelOuter = bvNone
            object AssArrXLab: TRtRichLabel
              Left = 8
              Top = 4
              Caption = 'X delta'
            end
            object AssArrowXCombo: TComboBox
              Left = 90
              Top = 1
              Width = 200
              Style = csDropDownList
              OnSelect = AssArrowXComboSelect
            end
            object AssArrYLab: TRtRichLabel
              Left = 8
              Top = 28
              Caption = 'Y delta'
            end
            object AssArrowYCombo: TComboBox
              Left = 90
              Top = 25
              Width = 200
              Style = csDropDownList
              OnSelect = AssArrowYComboSelect
            end
          end
          object AssignOHLCPanel: TPanel
            Top = 207
            Height = 96
            Align = alTop
            BevelOuter = bvNone
            object AssOpenLab: TLabel
              Left = 8
              Top = 4
              Caption = 'Open'
            end
            object AssOpenCombo: TComboBox
              Left = 90
              Top = 1
              Width = 200
              Style = csDropDownList
              OnSelect = AssOpenComboSelect
            end
            object AssHighLab: TLabel
              Left = 8
              Top = 28
              Caption = 'High'
            end
            object AssHighCombo: TComboBox
              Left = 90
              Top = 25
              Width = 200
              Style = csDropDownList
              OnSelect = AssHighComboSelect
            end
            object AssLowLab: TLabel
              Left = 8
              Top = 52
              Caption = 'Low'
            end
            object AssLowCombo: TComboBox
              Left = 90
              Top = 49
              Width = 200
              Style = csDropDownList
              OnSelect = AssLowComboSelect
            end
            object AssCloseLab: TLabel
              Left = 8
              Top = 76
              Caption = 'Close'
            end
            object AssCloseCombo: TComboBox
              Left = 90
              Top = 73
              Width = 200
              Style = csDropDownList
              OnSelect = AssCloseComboSelect
            end
          end
          object AssignErrorsPanel: TPanel
            Top = 303
            Height = 96
            Align = alTop
            BevelOuter = bvNone
            object AssErrXPlusLab: TRtRichLabel
              Left = 8
              Top = 4
              Caption = 'X error +'
            end
            object AssErrXPlusCombo: TComboBox
              Left = 90
              Top = 1
              Width = 200
              Style = csDropDownList
              OnSelect = AssErrXPlusComboSelect
            end
            object AssErrXMinusLab: TRtRichLabel
              Left = 8
              Top = 28
              Caption = 'X error -'
            end
            object AssErrXMinusCombo: TComboBox
              Left = 90
              Top = 25
              Width = 200
              Style = csDropDownList
              OnSelect = AssErrXMinusComboSelect
            end
            object AssErrYPlusLab: TRtRichLabel
              Left = 8
              Top = 52
              Caption = 'Y error +'
            end
            object AssErrYPlusCombo: TComboBox
              Left = 90
              Top = 49
              Width = 200
              Style = csDropDownList
              OnSelect = AssErrYPlusComboSelect
            end
            object AssErrYMinusLab: TRtRichLabel
              Left = 8
              Top = 76
              Caption = 'Y error -'
            end
            object AssErrYMinusCombo: TComboBox
              Left = 90
              Top = 73
              Width = 200
              Style = csDropDownList
              OnSelect = AssErrYMinusComboSelect
            end
          end
        end
      end
    end
  end
end
