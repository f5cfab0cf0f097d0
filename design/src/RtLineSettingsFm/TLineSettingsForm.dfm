object LineSettingsForm: TLineSettingsForm
  Left = 0
  Top = 0
  BorderStyle = bsDialog
  Caption = 'Line'
  ClientHeight = 386
  ClientWidth = 356
  Position = poScreenCenter
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Dash style:'
  end
  object DashStylesList: TRtDashStylesList
    Left = 8
    Top = 26
    Width = 150
    Height = 160
    TabOrder = 0
    OnValueChanged = DashStylesListValueChanged
  end
  object Label2: TLabel
    Left = 176
    Top = 8
    Caption = 'Width:'
  end
  object WidthUpDn: TRtNumericUpDn
    Left = 176
    Top = 26
    Width = 80
    Height = 21
    TabOrder = 1
    OnValueChanged = WidthUpDnValueChanged
  end
  object Label3: TLabel
    Left = 176
    Top = 58
    Caption = 'Color:'
  end
  object LineColorPick: TRtColorPickCombo
    Left = 176
    Top = 76
    Width = 170
    Height = 21
    TabOrder = 2
    OnChanged = LineColorPickChanged
  end
  object LineGradientCheck: TCheckBox
    Left = 176
    Top = 108
    Width = 170
    Height = 17
    Caption = 'Gradient'
    TabOrder = 3
    OnClick = LineGradientCheckClick
  end
  object LineVisibleCheck: TCheckBox
    Left = 176
    Top = 134
    Width = 170
    Height = 17
    Caption = 'Visible'
    TabOrder = 4
    OnClick = LineVisibleCheckClick
  end
  inline GradientFrame: TGradientFrame
    Left = 8
    Top = 196
    Width = 236
    Height = 146
    TabOrder = 5
  end
  object OKBtn: TBitBtn
    Left = 192
    Top = 352
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = mrOk
    TabOrder = 6
  end
  object CancelBtn: TBitBtn
    Left = 273
    Top = 352
    Width = 75
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = mrCancel
    TabOrder = 7
  end
end
