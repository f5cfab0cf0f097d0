object StringListEditor: TStringListEditor
  Left = 0
  Top = 0
  BorderStyle = bsDialog
  Caption = 'Captions'
  ClientHeight = 304
  ClientWidth = 484
  Position = poScreenCenter
  OnCreate = FormCreate
  object StyleToolBar: TToolBar
    Left = 0
    Top = 0
    Width = 484
    Height = 29
    ButtonWidth = 30
    TabOrder = 0
    object BoldButton: TToolButton
      Left = 0
      Top = 0
      Caption = 'B'
      Style = tbsCheck
      OnClick = BoldButtonClick
    end
    object ItalicButton: TToolButton
      Left = 30
      Top = 0
      Caption = 'I'
      Style = tbsCheck
      OnClick = ItalicButtonClick
    end
    object UnderlineButton: TToolButton
      Left = 60
      Top = 0
      Caption = 'U'
      Style = tbsCheck
      OnClick = UnderlineButtonClick
    end
    object StrikeoutButton: TToolButton
      Left = 90
      Top = 0
      Caption = 'S'
      Style = tbsCheck
      OnClick = StrikeoutButtonClick
    end
    object SubscriptButton: TToolButton
      Left = 120
      Top = 0
      Caption = 'Sub'
      Style = tbsCheck
      OnClick = SubscriptButtonClick
    end
    object SuperScriptButton: TToolButton
      Left = 150
      Top = 0
      Caption = 'Sup'
      Style = tbsCheck
      OnClick = SuperScriptButtonClick
    end
    object SelColorPick: TRtColorPickCombo
      Left = 188
      Top = 2
      Width = 120
      Height = 21
      TabOrder = 0
      OnChanged = SelColorPickChanged
    end
    object FontsCombo: TComboBox
      Left = 316
      Top = 2
      Width = 160
      Height = 21
      Style = csOwnerDrawFixed
      TabOrder = 1
      OnDrawItem = FontsComboDrawItem
      OnKeyPress = FontsComboKeyPress
      OnSelect = FontsComboSelect
    end
  end
  object Label1: TLabel
    Left = 8
    Top = 36
    Caption = 'One caption per line:'
  end
  object CaptionEdit: TRtCaptionEdit
    Left = 8
    Top = 54
    Width = 468
    Height = 206
    TabOrder = 1
    OnSelectionChange = CaptionEditSelectionChange
  end
  object OKBtn: TBitBtn
    Left = 320
    Top = 270
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = mrOk
    TabOrder = 2
  end
  object CancelBtn: TBitBtn
    Left = 401
    Top = 270
    Width = 75
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = mrCancel
    TabOrder = 3
  end
end
