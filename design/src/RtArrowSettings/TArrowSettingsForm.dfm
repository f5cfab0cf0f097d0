object ArrowSettingsForm: TArrowSettingsForm
  Left = 0
  Top = 0
  BorderStyle = bsDialog
  Caption = 'Arrow'
  ClientHeight = 384
  ClientWidth = 378
  Position = poScreenCenter
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object PointLengthTrack: TTrackBar
    Left = 8
    Top = 8
    Width = 200
    Height = 30
    Max = 173
    TabOrder = 0
    OnChange = PointLengthTrackChange
  end
  object SettingsImage: TImage
    Left = 20
    Top = 40
    Width = 185
    Height = 150
  end
  object PointHeightTrack: TTrackBar
    Left = 208
    Top = 40
    Width = 30
    Height = 150
    Max = 74
    Orientation = trVertical
    TabOrder = 1
    OnChange = PointHeightTrackChange
  end
  object InnerLengthTrack: TTrackBar
    Left = 8
    Top = 192
    Width = 200
    Height = 30
    Max = 173
    TabOrder = 2
    OnChange = InnerLengthTrackChange
  end
  object Label1: TLabel
    Left = 250
    Top = 8
    Caption = 'Point length:'
  end
  object PointLengthUpDown: TRtNumericUpDn
    Left = 250
    Top = 24
    Width = 80
    Height = 21
    TabOrder = 3
    OnValueChanged = PointLengthUpDownValueChanged
  end
  object Label2: TLabel
    Left = 250
    Top = 52
    Caption = 'Inner length:'
  end
  object InnerLengthUpDown: TRtNumericUpDn
    Left = 250
    Top = 68
    Width = 80
    Height = 21
    TabOrder = 4
    OnValueChanged = InnerLengthUpDownValueChanged
  end
  object Label3: TLabel
    Left = 250
    Top = 96
    Caption = 'Point height:'
  end
  object PointHeightUpDown: TRtNumericUpDn
    Left = 250
    Top = 112
    Width = 80
    Height = 21
    TabOrder = 5
    OnValueChanged = PointHeightUpDownValueChanged
  end
  object VisibleCheck: TCheckBox
    Left = 250
    Top = 144
    Width = 120
    Height = 17
    Caption = 'Visible'
    TabOrder = 6
    OnClick = VisibleCheckClick
  end
  object DashLabel: TLabel
    Left = 8
    Top = 232
    Caption = 'Dash style:'
  end
  object DashStylesCombo: TRtDashStylesCombo
    Left = 8
    Top = 248
    Width = 145
    Height = 21
    TabOrder = 7
    OnValueChanged = DashStylesComboValueChanged
  end
  object WidthLabel: TLabel
    Left = 160
    Top = 232
    Caption = 'Width:'
  end
  object WidthUpDown: TRtNumericUpDn
    Left = 160
    Top = 248
    Width = 70
    Height = 21
    TabOrder = 8
    OnValueChanged = WidthUpDownValueChanged
  end
  object ColorLabel: TLabel
    Left = 240
    Top = 232
    Caption = 'Color:'
  end
  object ColorPick: TRtColorPickCombo
    Left = 240
    Top = 248
    Width = 130
    Height = 21
    TabOrder = 9
    OnChanged = ColorPickChanged
  end
  object ResultGroup: TGroupBox
    Left = 8
    Top = 280
    Width = 362
    Height = 60
    Caption = 'Result'
    TabOrder = 10
    object ResultImage: TImage
      Left = 8
      Top = 18
      Width = 346
      Height = 34
    end
  end
  object OkBtn: TBitBtn
    Left = 295
    Top = 350
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = mrOk
    TabOrder = 11
  end
end
