object TuneColorsForm: TTuneColorsForm
  Left = 0
  Top = 0
  BorderStyle = bsDialog
  Caption = 'Tune colors'
  ClientHeight = 297
  ClientWidth = 468
  OnClose = FormClose
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object ColorCircle: TImage
    Left = 8
    Top = 8
    Width = 15
    Height = 200
    OnMouseDown = ColorCircleMouseDown
    OnMouseMove = ColorCircleMouseMove
  end
  object HueTrack: TTrackBar
    Left = 25
    Top = 0
    Width = 30
    Height = 216
    Max = 360
    Orientation = trVertical
    TickStyle = tsNone
    OnChange = HueTrackChange
  end
  object SBGradient: TImage
    Left = 60
    Top = 8
    Width = 200
    Height = 200
    OnMouseDown = SBGradientMouseDown
    OnMouseMove = SBGradientMouseMove
  end
  object AlphaSample: TImage
    Left = 268
    Top = 8
    Width = 15
    Height = 200
    OnMouseDown = AlphaSampleMouseDown
    OnMouseMove = AlphaSampleMouseMove
  end
  object AlphaTrack: TTrackBar
    Left = 285
    Top = 0
    Width = 30
    Height = 216
    Max = 255
    Orientation = trVertical
    TickStyle = tsNone
    OnChange = AlphaTrackChange
  end
  object Label1: TLabel
    Left = 324
    Top = 12
    Caption = 'Hue:'
  end
  object HEdit: TRtNumericUpDn
    Left = 402
    Top = 8
    Width = 60
    Height = 21
    MaxValue = 360
    OnValueChanged = HEditValueChanged
  end
  object Label2: TLabel
    Left = 324
    Top = 38
    Caption = 'Saturation:'
  end
  object SEdit: TRtNumericUpDn
    Left = 402
    Top = 34
    Width = 60
    Height = 21
    MaxValue = 100
    OnValueChanged = SEditValueChanged
  end
  object Label3: TLabel
    Left = 324
    Top = 64
    Caption = 'Luminance:'
  end
  object LEdit: TRtNumericUpDn
    Left = 402
    Top = 60
    Width = 60
    Height = 21
    MaxValue = 100
    OnValueChanged = LEditValueChanged
  end
  object Label4: TLabel
    Left = 324
    Top = 90
    Caption = 'Red:'
  end
  object REdit: TRtNumericUpDn
    Left = 402
    Top = 86
    Width = 60
    Height = 21
    MaxValue = 255
    OnValueChanged = REditValueChanged
  end
  object Label5: TLabel
    Left = 324
    Top = 116
    Caption = 'Green:'
  end
  object GEdit: TRtNumericUpDn
    Left = 402
    Top = 112
    Width = 60
    Height = 21
    MaxValue = 255
    OnValueChanged = GEditValueChanged
  end
  object Label6: TLabel
    Left = 324
    Top = 142
    Caption = 'Blue:'
  end
  object BEdit: TRtNumericUpDn
    Left = 402
    Top = 138
    Width = 60
    Height = 21
    MaxValue = 255
    OnValueChanged = BEditValueChanged
  end
  object Label7: TLabel
    Left = 324
    Top = 168
    Caption = 'Alpha:'
  end
  object AlphaEdit: TRtNumericUpDn
    Left = 402
    Top = 164
    Width = 60
    Height = 21
    MaxValue = 255
    OnValueChanged = AlphaEditValueChanged
  end
  object Label8: TLabel
    Left = 324
    Top = 192
    Caption = 'Old'
  end
  object Label9: TLabel
    Left = 372
    Top = 192
    Caption = 'New'
  end
  object ColorSample: TImage
    Left = 324
    Top = 208
    Width = 96
    Height = 48
  end
  object Label10: TLabel
    Left = 8
    Top = 230
    Caption = 'Recent colors:'
  end
  object PreviousColorsBar: TToolBar
    Left = 8
    Top = 246
    Width = 276
    Height = 22
    Align = alNone
    Images = FrameColors
    object ToolButton1: TToolButton
      Left = 0
      Top = 0
      Style = tbsCheck
      OnClick = ToolButton1Click
    end
    object ToolButton2: TToolButton
      Left = 23
      Top = 0
      Style = tbsCheck
      Tag = 1
      OnClick = ToolButton1Click
    end
    object ToolButton3: TToolButton
      Left = 46
      Top = 0
      Style = tbsCheck
      Tag = 2
      OnClick = ToolButton1Click
    end
    object ToolButton4: TToolButton
      Left = 69
      Top = 0
      Style = tbsCheck
      Tag = 3
      OnClick = ToolButton1Click
    end
    object ToolButton5: TToolButton
      Left = 92
      Top = 0
      Style = tbsCheck
      Tag = 4
      OnClick = ToolButton1Click
    end
    object ToolButton6: TToolButton
      Left = 115
      Top = 0
      Style = tbsCheck
      Tag = 5
      OnClick = ToolButton1Click
    end
    object ToolButton7: TToolButton
      Left = 138
      Top = 0
      Style = tbsCheck
      Tag = 6
      OnClick = ToolButton1Click
    end
    object ToolButton8: TToolButton
      Left = 161
      Top = 0
      Style = tbsCheck
      Tag = 7
      OnClick = ToolButton1Click
    end
    object ToolButton9: TToolButton
      Left = 184
      Top = 0
      Style = tbsCheck
      Tag = 8
      OnClick = ToolButton1Click
    end
    object ToolButton10: TToolButton
      Left = 207
      Top = 0
      Style = tbsCheck
      Tag = 9
      OnClick = ToolButton1Click
    end
    object ToolButton11: TToolButton
      Left = 230
      Top = 0
      Style = tbsCheck
      Tag = 10
      OnClick = ToolButton1Click
    end
    object ToolButton12: TToolButton
      Left = 253
      Top = 0
      Style = tbsCheck
      Tag = 11
      OnClick = ToolButton1Click
    end
  end
  object OKBtn: TBitBtn
    Left = 302
    Top = 264
    Width = 75
    Height = 25
    Caption = 'OK'
    ModalResult = 1
    OnClick = OKBtnClick
  end
  object CancelBtn: TBitBtn
    Left = 385
    Top = 264
    Width = 75
    Height = 25
    Caption = 'Cancel'
    ModalResult = 2
    OnClick = CancelBtnClick
  end
  object FrameColors: TImageList
    Height = 14
    Width = 14
  end
end
