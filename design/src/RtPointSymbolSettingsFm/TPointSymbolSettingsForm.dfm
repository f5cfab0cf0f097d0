object PointSymbolSettingsForm: TPointSymbolSettingsForm
  Left = 0
  Top = 0
  BorderStyle = bsDialog
  Caption = 'Point Symbol'
  ClientHeight = 300
  ClientWidth = 360
  Position = poScreenCenter
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'Symbol:'
  end
  object SymbolsList: TRtPointSymbolsList
    Left = 8
    Top = 26
    Width = 150
    Height = 230
    TabOrder = 0
    OnValueChanged = SymbolsListValueChanged
  end
  object VisibleCheck: TCheckBox
    Left = 176
    Top = 26
    Width = 170
    Height = 17
    Caption = 'Visible'
    TabOrder = 1
    OnClick = VisibleCheckClick
  end
  object Label3: TLabel
    Left = 176
    Top = 56
    Caption = 'Size:'
  end
  object SizeUpDn: TRtNumericUpDn
    Left = 176
    Top = 72
    Width = 80
    Height = 21
    TabOrder = 2
    OnValueChanged = SizeUpDnValueChanged
  end
  object Label4: TLabel
    Left = 176
    Top = 102
    Caption = 'Border width:'
  end
  object WidthUpDn: TRtNumericUpDn
    Left = 176
    Top = 118
    Width = 80
    Height = 21
    TabOrder = 3
    OnValueChanged = WidthUpDnValueChanged
  end
  object Label6: TLabel
    Left = 176
    Top = 148
    Caption = 'Fill color:'
  end
  object FillPick: TRtColorPickCombo
    Left = 176
    Top = 164
    Width = 170
    Height = 21
    TabOrder = 4
    OnChanged = FillPickChanged
  end
  object Label7: TLabel
    Left = 176
    Top = 194
    Caption = 'Border color:'
  end
  object BorderPick: TRtColorPickCombo
    Left = 176
    Top = 210
    Width = 170
    Height = 21
    TabOrder = 5
    OnChanged = BorderPickChanged
  end
  object OKBtn: TBitBtn
    Left = 190
    Top = 266
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = mrOk
    TabOrder = 6
  end
  object CancelBtn: TBitBtn
    Left = 275
    Top = 266
    Width = 75
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = mrCancel
    TabOrder = 7
  end
end
