object GraphFrame: TGraphFrame
  Left = 0
  Top = 0
  Width = 440
  Height = 600
  object GraphScroll: TScrollBox
    Align = alClient
    BorderStyle = bsNone
    Left = 0
    Top = 0
    Width = 440
    Height = 600
    object TitleGroup: TGroupBox
      Left = 0
      Top = 0
      Width = 436
      Height = 100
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
      object TopDistLab: TLabel
        Left = 8
        Top = 76
        Caption = 'Space above:'
      end
      object TopDistUpDown: TRtNumericUpDn
        Left = 96
        Top = 72
        Width = 56
        Height = 21
        OnValueChanged = TopDistUpDownValueChanged
      end
      object BottomDistLab: TLabel
        Left = 168
        Top = 76
        Caption = 'Space below:'
      end
      object BottomDistUpDown: TRtNumericUpDn
        Left = 254
        Top = 72
        Width = 56
        Height = 21
        OnValueChanged = BottomDistUpDownValueChanged
      end
    end
    object CanvasGroup: TGroupBox
      Left = 0
      Top = 100
      Width = 436
      Height = 136
      Align = alTop
      Caption = 'Canvas'
      object DistancesPanel: TPanel
        Left = 2
        Top = 15
        Width = 432
        Height = 50
        BevelOuter = bvNone
        Align = alTop
        object DistancesLab: TLabel
          Left = 8
          Top = 4
          Caption = 'Distances from the border to the axes:'
        end
        object TopLab: TLabel
          Left = 8
          Top = 28
          Caption = 'Top:'
        end
        object TopUpDown: TRtNumericUpDn
          Left = 44
          Top = 24
          Width = 50
          Height = 21
          OnValueChanged = TopUpDownValueChanged
        end
        object LeftLab: TLabel
          Left = 104
          Top = 28
          Caption = 'Left:'
        end
        object LeftUpDown: TRtNumericUpDn
          Left = 138
          Top = 24
          Width = 50
          Height = 21
          OnValueChanged = LeftUpDownValueChanged
        end
        object BottomLab: TLabel
          Left = 198
          Top = 28
          Caption = 'Bottom:'
        end
        object BottomUpDown: TRtNumericUpDn
          Left = 254
          Top = 24
          Width = 50
          Height = 21
          OnValueChanged = BottomUpDownValueChanged
        end
        object RightLab: TLabel
          Left = 314
          Top = 28
          Caption = 'Right:'
        end
        object RightUpDown: TRtNumericUpDn
          Left = 360
          Top = 24
          Width = 50
          Height = 21
          OnValueChanged = RightUpDownValueChanged
        end
      end
      object BackgroundPanel: TPanel
        Left = 2
        Top = 65
        Width = 432
        Height = 30
        BevelOuter = bvNone
        Align = alTop
        object BackGrndLab: TLabel
          Left = 8
          Top = 8
          Caption = 'Background:'
        end
        object BackGrndColorPick: TRtColorPickCombo
          Left = 90
          Top = 4
          Width = 60
          Height = 22
          OnChanged = BackGrndColorPickChanged
        end
        object BackGradientCheck: TCheckBox
          Left = 160
          Top = 6
          Width = 80
          Height = 17
          Caption = 'Gradient'
          OnClick = BackGradientCheckClick
        end
        inline BackGradientFrame: TGradientFrame
          Left = 8
          Top = 28
          Visible = False
        end
      end
      object DataAreaPanel: TPanel
        Left = 2
        Top = 95
        Width = 432
        Height = 36
        BevelOuter = bvNone
        Align = alTop
        object DataAreaLab: TLabel
          Left = 8
          Top = 8
          Caption = 'Data area:'
        end
        object DataAreaColorPick: TRtColorPickCombo
          Left = 90
          Top = 4
          Width = 60
          Height = 22
          OnChanged = DataAreaColorPickChanged
        end
        object DataGradientCheck: TCheckBox
          Left = 160
          Top = 6
          Width = 80
          Height = 17
          Caption = 'Gradient'
          OnClick = DataGradientCheckClick
        end
        inline DataGradientFrame: TGradientFrame
          Left = 8
          Top = 28
          Visible = False
        end
      end
    end
    object ZoomPanGroup: TGroupBox
      Left = 0
      Top = 236
      Width = 436
      Height = 282
      Align = alTop
      Caption = 'Zoom and panning'
      object AutoZoomCheck: TCheckBox
        Left = 8
        Top = 20
        Width = 140
        Height = 17
        Caption = 'Automatic zoom'
        OnClick = AutoZoomCheckClick
      end
      object OptimizeSeriesCheck: TCheckBox
        Left = 160
        Top = 20
        Width = 140
        Height = 17
        Caption = 'Optimize series'
        OnClick = OptimizeSeriesCheckClick
      end
      object ZoomPanel: TPanel
        Left = 8
        Top = 42
        Width = 420
        Height = 44
        BevelOuter = bvNone
        object ZoomLab: TLabel
          Left = 0
          Top = 4
          Caption = 'Zoom with:'
        end
        object ZoomMouseLeftRadio: TRadioButton
          Left = 80
          Top = 2
          Width = 60
          Height = 17
          Caption = 'Left'
          OnClick = ZoomShiftClicked
        end
        object ZoomMouseMiddleRadio: TRadioButton
          Left = 146
          Top = 2
          Width = 70
          Height = 17
          Caption = 'Middle'
          OnClick = ZoomShiftClicked
        end
        object ZoomMouseRightRadio: TRadioButton
          Left = 222
          Top = 2
          Width = 64
          Height = 17
          Caption = 'Right'
          OnClick = ZoomShiftClicked
        end
        object ZoomShiftCheck: TCheckBox
          Left = 80
          Top = 22
          Width = 60
          Height = 17
          Caption = 'Shift'
          OnClick = ZoomShiftClicked
        end
        object ZoomCtrlCheck: TCheckBox
          Left = 146
          Top = 22
          Width = 60
          Height = 17
          Caption = 'Ctrl'
          OnClick = ZoomShiftClicked
        end
        object ZoomAltCheck: TCheckBox
          Left = 222
          Top = 22
          Width = 60
          Height = 17
          Caption = 'Alt'
          OnClick = ZoomShiftClicked
        end
      end
      object PanningPanel: TPanel
        Left = 8
        Top = 88
        Width = 420
        Height = 44
        BevelOuter = bvNone
        object PanLab: TLabel
          Left = 0
          Top = 4
          Caption = 'Pan with:'
        end
        object PanMouseLeftRadio: TRadioButton
          Left = 80
          Top = 2
          Width = 60
          Height = 17
          Caption = 'Left'
          OnClick = ZoomPannClicked
        end
        object PanMouseMiddleRadio: TRadioButton
          Left = 146
          Top = 2
          Width = 70
          Height = 17
          Caption = 'Middle'
          OnClick = ZoomPannClicked
        end
        object PanMouseRightRadio: TRadioButton
          Left = 222
          Top = 2
          Width = 64
          Height = 17
          Caption = 'Right'
          OnClick = ZoomPannClicked
        end
        object PanShiftCheck: TCheckBox
          Left = 80
          Top = 22
          Width = 60
          Height = 17
          Caption = 'Shift'
          OnClick = ZoomPannClicked
        end
        object PanCtrlCheck: TCheckBox
          Left = 146
          Top = 22
          Width = 60
          Height = 17
          Caption = 'Ctrl'
          OnClick = ZoomPannClicked
        end
        object PanAltCheck: TCheckBox
          Left = 222
          Top = 22
          Width = 60
          Height = 17
          Caption = 'Alt'
          OnClick = ZoomPannClicked
        end
      end
      object HorizScrollLab: TLabel
        Left = 8
        Top = 140
        Caption = 'Horizontal scroll bar:'
      end
      object HScrollCheck: TCheckBox
        Left = 136
        Top = 138
        Width = 60
        Height = 17
        Caption = 'Show'
        OnClick = HScrollCheckClick
      end
      object VertScrollLab: TLabel
        Left = 216
        Top = 140
        Caption = 'Vertical scroll bar:'
      end
      object VScrollCheck: TCheckBox
        Left = 336
        Top = 138
        Width = 60
        Height = 17
        Caption = 'Show'
        OnClick = VScrollCheckClick
      end
      object LargeIncLab: TLabel
        Left = 8
        Top = 166
        Caption = 'Large step:'
      end
      object LargeIncCombo: TComboBox
        Left = 80
        Top = 162
        Width = 120
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          'Page'
          'Major tick'
          'Minor tick'
          'Pixel')
        OnSelect = LargeIncComboSelect
      end
      object SmallIncLab: TLabel
        Left = 216
        Top = 166
        Caption = 'Small step:'
      end
      object SmallIncCombo: TComboBox
        Left = 290
        Top = 162
        Width = 120
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          'Page'
          'Major tick'
          'Minor tick'
          'Pixel')
        OnSelect = SmallIncComboSelect
      end
      object ZoomBackOnClickCheck: TCheckBox
        Left = 8
        Top = 190
        Width = 400
        Height = 17
        Caption = 'Zoom back on a click beside the data area'
        OnClick = ZoomBackOnClickCheckClick
      end
      object ZoomResetOnDoubleClickCheck: TCheckBox
        Left = 8
        Top = 210
        Width = 400
        Height = 17
        Caption = 'Reset zoom on a double click beside the data area'
        OnClick = ZoomResetOnDoubleClickCheckClick
      end
      object ZoomResetOnDragFrameCheck: TCheckBox
        Left = 8
        Top = 230
        Width = 400
        Height = 17
        Caption = 'Reset zoom on a frame dragged up and left'
        OnClick = ZoomResetOnDragFrameCheckClick
      end
      object Label1: TLabel
        Left = 8
        Top = 256
        Caption = 'Zoom history:'
      end
      object ZoomCircularRadio: TRadioButton
        Left = 100
        Top = 254
        Width = 124
        Height = 17
        Caption = 'Circular buffer'
        OnClick = ZoomCircularRadioClick
      end
      object ZoomStackRadio: TRadioButton
        Left = 232
        Top = 254
        Width = 80
        Height = 17
        Caption = 'Stack'
        OnClick = ZoomStackRadioClick
      end
    end
    object VerticalGridGroup: TGroupBox
      Left = 0
      Top = 518
      Width = 436
      Height = 101
      Align = alTop
      Caption = 'Vertical grid'
      object VerticalMajorPanel: TPanel
        Left = 2
        Top = 15
        Width = 432
        Height = 48
        BevelOuter = bvNone
        Align = alTop
        object VertivalGridLab: TLabel
          Left = 8
          Top = 4
          Caption = 'X axis:'
        end
        object PrimaryXCombo: TComboBox
          Style = csOwnerDrawFixed
          OnSelect = PrimaryXComboSelect
          Left = 60
          Top = 0
          Width = 160
          Height = 22
        end
        object VMajorCheck: TCheckBox
          Left = 8
          Top = 26
          Width = 60
          Height = 17
          Caption = 'Major'
          OnClick = VMajorCheckClick
        end
        object VMajorDashStyles: TRtDashStylesCombo
          Left = 70
          Top = 24
          Width = 80
          Height = 22
          OnValueChanged = VMajorDashStylesValueChanged
        end
        object VMajorWidthUpDown: TRtNumericUpDn
          Left = 156
          Top = 24
          Width = 50
          Height = 21
          OnValueChanged = VMajorWidthUpDownValueChanged
        end
        object VMajorColorPick: TRtColorPickCombo
          Left = 212
          Top = 24
          Width = 60
          Height = 22
          OnChanged = VMajorColorPickChanged
        end
        object VerticalMajorGradientCheck: TCheckBox
          Left = 280
          Top = 26
          Width = 80
          Height = 17
          Caption = 'Gradient'
          OnClick = VerticalMajorGradientCheckClick
        end
        inline VerticalMajorGradientFrame: TGradientFrame
          Left = 8
          Top = 50
          Visible = False
        end
      end
      object VerticalMinorPanel: TPanel
        Left = 2
        Top = 63
        Width = 432
        Height = 48
        BevelOuter = bvNone
        Align = alTop
        object VMinorCheck: TCheckBox
          Left = 8
          Top = 4
          Width = 60
          Height = 17
          Caption = 'Minor'
          OnClick = VMinorCheckClick
        end
        object VMinorDashStyles: TRtDashStylesCombo
          Left = 70
          Top = 2
          Width = 80
          Height = 22
          OnValueChanged = VMinorDashStylesValueChanged
        end
        object VMinorWidthUpDown: TRtNumericUpDn
          Left = 156
          Top = 2
          Width = 50
          Height = 21
          OnValueChanged = VMinorWidthUpDownValueChanged
        end
        object VMinorColorPick: TRtColorPickCombo
          Left = 212
          Top = 2
          Width = 60
          Height = 22
          OnChanged = VMinorColorPickChanged
        end
        object VerticalMinorGradientCheck: TCheckBox
          Left = 280
          Top = 4
          Width = 80
          Height = 17
          Caption = 'Gradient'
          OnClick = VerticalMinorGradientCheckClick
        end
        inline VerticalMinorGradientFrame: TGradientFrame
          Left = 8
          Top = 26
          Visible = False
        end
      end
    end
    object HorizontalGridGroup: TGroupBox
      Left = 0
      Top = 619
      Width = 436
      Height = 101
      Align = alTop
      Caption = 'Horizontal grid'
      object HorizontalMajorPanel: TPanel
        Left = 2
        Top = 15
        Width = 432
        Height = 48
        BevelOuter = bvNone
        Align = alTop
        object HorizontalGridLab: TLabel
          Left = 8
          Top = 4
          Caption = 'Y axis:'
        end
        object PrimaryYCombo: TComboBox
          Style = csOwnerDrawFixed
          OnSelect = PrimaryYComboSelect
          Left = 60
          Top = 0
          Width = 160
          Height = 22
        end
        object HMajorCheck: TCheckBox
          Left = 8
          Top = 26
          Width = 60
          Height = 17
          Caption = 'Major'
          OnClick = HMajorCheckClick
        end
        object HMajorDashStyles: TRtDashStylesCombo
          Left = 70
          Top = 24
          Width = 80
          Height = 22
          OnValueChanged = HMajorDashStylesValueChanged
        end
        object HMajorWidthUpDown: TRtNumericUpDn
          Left = 156
          Top = 24
          Width = 50
          Height = 21
          OnValueChanged = HMajorWidthUpDownValueChanged
        end
        object HMajorColorPick: TRtColorPickCombo
          Left = 212
          Top = 24
          Width = 60
          Height = 22
          OnChanged = HMajorColorPickChanged
        end
        object HorizontalMajorGradientCheck: TCheckBox
          Left = 280
          Top = 26
          Width = 80
          Height = 17
          Caption = 'Gradient'
          OnClick = HorizontalMajorGradientCheckClick
        end
        inline HorizontalMajorGradientFrame: TGradientFrame
          Left = 8
          Top = 50
          Visible = False
        end
      end
      object HorizontalMinorPanel: TPanel
        Left = 2
        Top = 63
        Width = 432
        Height = 48
        BevelOuter = bvNone
        Align = alTop
        object HMinorCheck: TCheckBox
          Left = 8
          Top = 4
          Width = 60
          Height = 17
          Caption = 'Minor'
          OnClick = HMinorCheckClick
        end
        object HMinorDashStyles: TRtDashStylesCombo
          Left = 70
          Top = 2
          Width = 80
          Height = 22
          OnValueChanged = HMinorDashStylesValueChanged
        end
        object HMinorWidthUpDown: TRtNumericUpDn
          Left = 156
          Top = 2
          Width = 50
          Height = 21
          OnValueChanged = HMinorWidthUpDownValueChanged
        end
        object HMinorColorPick: TRtColorPickCombo
          Left = 212
          Top = 2
          Width = 60
          Height = 22
          OnChanged = HMinorColorPickChanged
        end
        object HorizontalMinorGradientCheck: TCheckBox
          Left = 280
          Top = 4
          Width = 80
          Height = 17
          Caption = 'Gradient'
          OnClick = HorizontalMinorGradientCheckClick
        end
        inline HorizontalMinorGradientFrame: TGradientFrame
          Left = 8
          Top = 26
          Visible = False
        end
      end
    end
    object BottomPanel: TPanel
      Left = 0
      Top = 720
      Width = 436
      Height = 32
      BevelOuter = bvNone
      Align = alTop
      object SmoothingModeLab: TLabel
        Left = 8
        Top = 8
        Caption = 'Smoothing:'
      end
      object SmoothingModeCombo: TComboBox
        Left = 80
        Top = 4
        Width = 140
        Height = 21
        Style = csDropDownList
        Items.Strings = (
          'None'
          'High speed'
          'Antialias'
          'High quality')
      end
    end
  end
end
