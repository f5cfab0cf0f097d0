object LegendFrame: TLegendFrame
  Left = 0
  Top = 0
  Width = 440
  Height = 600
  object LegendScroll: TScrollBox
    Align = alClient
    BorderStyle = bsNone
    Left = 0
    Top = 0
    Width = 440
    Height = 600
    object TopPanel: TPanel
      Left = 0
      Top = 0
      Width = 436
      Height = 60
      BevelOuter = bvNone
      Align = alTop
      object LegendVisibleCheck: TCheckBox
        Left = 8
        Top = 8
        Width = 120
        Height = 17
        Caption = 'Show legend'
        OnClick = LegendVisibleCheckClick
      end
      object FontBtn: TBitBtn
        Left = 136
        Top = 4
        Width = 75
        Height = 25
        Caption = 'Font...'
        OnClick = FontBtnClick
      end
      object FontColorPick: TRtColorPickCombo
        Left = 216
        Top = 5
        Width = 60
        Height = 22
        OnChanged = FontColorPickChanged
      end
      object PositonLab: TLabel
        Left = 8
        Top = 36
        Caption = 'Position:'
      end
      object PositionCombo: TComboBox
        Left = 70
        Top = 32
        Width = 206
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          'Bottom center of graph'
          'Bottom center of axis'
          'Left center of graph'
          'Left center of axis'
          'Left top of axis'
          'Top center of graph'
          'Top center of axis'
          'Right center of graph'
          'Right center of axis'
          'Right top of axis'
          'Free floating')
        OnSelect = PositionComboSelect
      end
    end
    object TitleGroup: TGroupBox
      Left = 0
      Top = 60
      Width = 436
      Height = 124
      Align = alTop
      Caption = 'Title'
      object TitleVisibleCheck: TCheckBox
        Left = 8
        Top = 20
        Width = 80
        Height = 17
        Caption = 'Visible'
        OnClick = TitleVisibleCheckClick
      end
      object TitleEdit: TRtCaptionEdit
        OnDblClick = TitleEditDblClick
        OnKeyPress = TitleEditKeyPress
        Left = 8
        Top = 44
        Width = 250
        Height = 22
      end
      object TitleFontBtn: TBitBtn
        Left = 264
        Top = 42
        Width = 75
        Height = 25
        Caption = 'Font...'
        OnClick = TitleFontBtnClick
      end
      object TitleColorPick: TRtColorPickCombo
        Left = 344
        Top = 44
        Width = 60
        Height = 22
        OnChanged = TitleColorPickChanged
      end
      object TitleLeftRadio: TRadioButton
        Left = 8
        Top = 72
        Width = 60
        Height = 17
        Caption = 'Left'
        OnClick = TitleLeftRadioClick
      end
      object TitleCenterRadio: TRadioButton
        Left = 72
        Top = 72
        Width = 72
        Height = 17
        Caption = 'Center'
        OnClick = TitleLeftRadioClick
      end
      object TitleRightRadio: TRadioButton
        Left = 150
        Top = 72
        Width = 64
        Height = 17
        Caption = 'Right'
        OnClick = TitleLeftRadioClick
      end
      object TopDistLab: TLabel
        Left = 8
        Top = 98
        Caption = 'Space above:'
      end
      object TopDistUpDown: TRtNumericUpDn
        Left = 96
        Top = 94
        Width = 56
        Height = 21
        OnValueChanged = TopDistUpDownValueChanged
      end
      object BottomDistLab: TLabel
        Left = 168
        Top = 98
        Caption = 'Space below:'
      end
      object BottomDistUpDown: TRtNumericUpDn
        Left = 254
        Top = 94
        Width = 56
        Height = 21
        OnValueChanged = BottomDistUpDownValueChanged
      end
    end
    object BackgroundGroup: TGroupBox
      Left = 0
      Top = 184
      Width = 436
      Height = 52
      Align = alTop
      Caption = 'Background'
      object LabBackgroundLab: TLabel
        Left = 8
        Top = 24
        Caption = 'Color:'
      end
      object BackColorPick: TRtColorPickCombo
        Left = 56
        Top = 20
        Width = 60
        Height = 22
        OnChanged = BackColorPickChanged
      end
      object GradientCheck: TCheckBox
        Left = 128
        Top = 22
        Width = 80
        Height = 17
        Caption = 'Gradient'
        OnClick = GradientCheckClick
      end
      inline BackGradientFrame: TGradientFrame
        Left = 8
        Top = 48
        Visible = False
      end
    end
    object BorderGroup: TGroupBox
      Left = 0
      Top = 236
      Width = 436
      Height = 75
      Align = alTop
      Caption = 'Border'
      object BorderLineCheck: TCheckBox
        Left = 8
        Top = 22
        Width = 58
        Height = 17
        Caption = 'Line'
        OnClick = BorderLineCheckClick
      end
      object BorderDashStyles: TRtDashStylesCombo
        Left = 70
        Top = 20
        Width = 80
        Height = 22
        OnValueChanged = BorderDashStylesValueChanged
      end
      object BorderLineWidthUpDown: TRtNumericUpDn
        Left = 156
        Top = 20
        Width = 50
        Height = 21
        OnValueChanged = BorderLineWidthUpDownValueChanged
      end
      object BorderLineColorPick: TRtColorPickCombo
        Left = 212
        Top = 20
        Width = 60
        Height = 22
        OnChanged = BorderLineColorPickChanged
      end
      object FrameGradientCheck: TCheckBox
        Left = 8
        Top = 48
        Width = 80
        Height = 17
        Caption = 'Gradient'
        OnClick = FrameGradientCheckClick
      end
      object DropShadowCheck: TCheckBox
        Left = 92
        Top = 48
        Width = 76
        Height = 17
        Caption = 'Shadow'
        OnClick = DropShadowCheckClick
      end
      object RaisedCheck: TCheckBox
        Left = 172
        Top = 48
        Width = 70
        Height = 17
        Caption = 'Raised'
        OnClick = RaisedCheckClick
      end
      object LoweredCheck: TCheckBox
        Left = 246
        Top = 48
        Width = 84
        Height = 17
        Caption = 'Lowered'
        OnClick = LoweredCheckClick
      end
      inline FrameGradientFrame: TGradientFrame
        Left = 8
        Top = 72
        Visible = False
      end
    end
    object LayoutGroup: TGroupBox
      Left = 0
      Top = 311
      Width = 436
      Height = 76
      Align = alTop
      Caption = 'Layout'
      object OrderLab: TLabel
        Left = 8
        Top = 22
        Caption = 'Order:'
      end
      object ByColumnRadio: TRadioButton
        Left = 60
        Top = 20
        Width = 96
        Height = 17
        Caption = 'By column'
        OnClick = ByColumnRadioClick
      end
      object ByRowRadio: TRadioButton
        Left = 164
        Top = 20
        Width = 76
        Height = 17
        Caption = 'By row'
        OnClick = ByColumnRadioClick
      end
      object ColumnsLab: TLabel
        Left = 8
        Top = 50
        Caption = 'Columns:'
      end
      object ColumnsUpDown: TRtNumericUpDn
        Left = 72
        Top = 46
        Width = 56
        Height = 21
        OnValueChanged = ColumnsUpDownValueChanged
      end
      object RowsLab: TLabel
        Left = 144
        Top = 50
        Caption = 'Rows:'
      end
      object RowsUpDown: TRtNumericUpDn
        Left = 190
        Top = 46
        Width = 56
        Height = 21
        OnValueChanged = RowsUpDownValueChanged
      end
    end
    object DistancesGroup: TGroupBox
      Left = 0
      Top = 387
      Width = 436
      Height = 76
      Align = alTop
      Caption = 'Distances'
      object ToBorderUpDown: TRtNumericUpDn
        Left = 8
        Top = 20
        Width = 56
        Height = 21
        OnValueChanged = ToBorderUpDownValueChanged
        Hint = 'Distance to border'
        ShowHint = True
      end
      object ItemCaptionUpDown: TRtNumericUpDn
        Left = 72
        Top = 20
        Width = 56
        Height = 21
        OnValueChanged = ItemCaptionUpDownValueChanged
        Hint = 'Distance between symbol and text'
        ShowHint = True
      end
      object BetweenColumnsUpDown: TRtNumericUpDn
        Left = 136
        Top = 20
        Width = 56
        Height = 21
        OnValueChanged = BetweenColumnsUpDownValueChanged
        Hint = 'Distance between columns'
        ShowHint = True
      end
      object BetweenLinesUpDown: TRtNumericUpDn
        Left = 200
        Top = 20
        Width = 56
        Height = 21
        OnValueChanged = BetweenLinesUpDownValueChanged
        Hint = 'Distance between lines'
        ShowHint = True
      end
      object ItemWidthUpDown: TRtNumericUpDn
        Left = 8
        Top = 46
        Width = 56
        Height = 21
        OnValueChanged = ItemWidthUpDownValueChanged
        Hint = 'Symbol width'
        ShowHint = True
      end
      object ItemHeightUpDown: TRtNumericUpDn
        Left = 72
        Top = 46
        Width = 56
        Height = 21
        OnValueChanged = ItemHeightUpDownValueChanged
        Hint = 'Symbol height'
        ShowHint = True
      end
      object CornerRoundingUpDown: TRtNumericUpDn
        Left = 136
        Top = 46
        Width = 56
        Height = 21
        OnValueChanged = CornerRoundingUpDownValueChanged
        Hint = 'Corner rounding'
        ShowHint = True
      end
    end
    object OrderGroup: TGroupBox
      Left = 0
      Top = 463
      Width = 436
      Height = 180
      Align = alTop
      Caption = 'Order of items'
      object SeriesListBox: TListBox
        Style = lbOwnerDrawFixed
        OnMouseDown = SeriesListBoxMouseDown
        OnMouseMove = SeriesListBoxMouseMove
        OnMouseUp = SeriesListBoxMouseUp
        Left = 8
        Top = 20
        Width = 250
        Height = 120
      end
      object MoveSeriesToolBar: TToolBar
        Align = alNone
        ButtonWidth = 60
        ShowCaptions = True
        Left = 8
        Top = 146
        Width = 250
        Height = 24
        object TopButton: TToolButton
          Left = 0
          Top = 0
          Caption = 'Top'
          OnClick = TopButtonClick
        end
        object UpButton: TToolButton
          Left = 60
          Top = 0
          Caption = 'Up'
          OnClick = UpButtonClick
        end
        object DownButton: TToolButton
          Left = 120
          Top = 0
          Caption = 'Down'
          OnClick = DownButtonClick
        end
        object BottomButton: TToolButton
          Left = 180
          Top = 0
          Caption = 'Bottom'
          OnClick = BottomButtonClick
        end
      end
    end
  end
end
