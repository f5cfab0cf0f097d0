object FontDialogForm: TFontDialogForm
  Left = 0
  Top = 0
  BorderStyle = bsDialog
  Caption = 'Font'
  ClientHeight = 322
  Width = 514
  KeyPreview = True
  Position = poScreenCenter
  OnCreate = FormCreate
  OnKeyDown = FormKeyDown
  OnShow = FormShow
  object FamilyLab: TLabel
    Left = 8
    Top = 8
    Caption = 'Font:'
  end
  object NameLookup: TComboBox
    Left = 8
    Top = 24
    Width = 150
    Height = 21
    OnChange = NameLookupChange
  end
  object NameList: TListBox
    Left = 8
    Top = 50
    Width = 150
    Height = 138
    OnClick = NameListClick
  end
  object StyleLab: TLabel
    Left = 166
    Top = 8
    Caption = 'Style:'
  end
  object StyleList: TListBox
    Left = 166
    Top = 24
    Width = 93
    Height = 72
    OnClick = StyleListClick
  end
  object SizeLab: TLabel
    Left = 166
    Top = 104
    Caption = 'Size:'
  end
  object SizeEdit: TRtNumericUpDn
    Left = 166
    Top = 120
    Width = 93
    Height = 21
    OnValueChanged = SizeEditValueChanged
  end
  object ColorLab: TLabel
    Left = 166
    Top = 148
    Caption = 'Color:'
  end
  object ColorPick: TRtColorPickCombo
    Left = 166
    Top = 164
    Width = 93
    Height = 22
    OnChanged = ColorPickChanged
  end
  object EffectsGroup: TGroupBox
    Left = 8
    Top = 196
    Width = 251
    Height = 86
    Caption = 'Effects'
    object UnderlineCheck: TCheckBox
      Left = 8
      Top = 18
      Width = 110
      Height = 17
      Caption = 'Underline'
      OnClick = StyleListClick
    end
    object StrikeoutCheck: TCheckBox
      Left = 8
      Top = 40
      Width = 110
      Height = 17
      Caption = 'Strikeout'
      OnClick = StyleListClick
    end
    object OutlineCheck: TCheckBox
      Left = 8
      Top = 62
      Width = 110
      Height = 17
      Caption = 'Outline'
      OnClick = OutlineCheckClick
    end
    object ShadowCheck: TCheckBox
      Left = 128
      Top = 18
      Width = 110
      Height = 17
      Caption = 'Shadow'
      OnClick = ShadowCheckClick
    end
    object LoweredCheck: TCheckBox
      Left = 128
      Top = 40
      Width = 110
      Height = 17
      Caption = 'Lowered'
      OnClick = LoweredCheckClick
    end
    object RaisedCheck: TCheckBox
      Left = 128
      Top = 62
      Width = 110
      Height = 17
      Caption = 'Raised'
      OnClick = RaisedCheckClick
    end
  end
  object Label1: TLabel
    Left = 8
    Top = 296
    Caption = 'Rendering:'
  end
  object RenderingCombo: TComboBox
    Left = 82
    Top = 292
    Width = 177
    Height = 21
    Style = csDropDownList
    Items.Strings = (
      'System default'
      'Single bit per pixel, grid fit'
      'Single bit per pixel'
      'Antialias, grid fit'
      'Antialias'
      'ClearType, grid fit')
    OnChange = RenderingComboChange
  end
  object GradientGroup: TGroupBox
    Left = 265
    Top = 4
    Width = 240
    Height = 186
    Caption = 'Gradient'
    object GradientVisibleCheck: TCheckBox
      Left = 8
      Top = 16
      Width = 120
      Height = 17
      Caption = 'Visible'
      OnClick = GradientVisibleCheckClick
    end
    inline GradientFrame: TGradientFrame
      Left = 2
      Top = 36
    end
  end
  object SampleGroup: TGroupBox
    Left = 267
    Top = 199
    Width = 124
    Height = 99
    Caption = 'Sample'
    object SampleLab: TRtRichLabel
      Left = 2
      Top = 15
      Width = 120
      Height = 82
      Align = alClient
      Caption = 'AaBbYyZz'
    end
  end
  object OkBtn: TBitBtn
    Left = 407
    Top = 219
    Width = 90
    Height = 25
    Caption = 'OK'
    ModalResult = 1
  end
  object CancelBtn: TBitBtn
    Left = 407
    Top = 259
    Width = 90
    Height = 25
    Caption = 'Cancel'
    ModalResult = 2
  end
  object ApplyBtn: TBitBtn
    Left = 407
    Top = 254
    Width = 90
    Height = 25
    Caption = 'Apply'
    Visible = False
  end
  object HelpBtn: TBitBtn
    Left = 407
    Top = 285
    Width = 90
    Height = 25
    Caption = 'Help'
    Visible = False
  end
end
