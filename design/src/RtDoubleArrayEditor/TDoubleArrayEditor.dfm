object DoubleArrayEditor: TDoubleArrayEditor
  Left = 0
  Top = 0
  BorderStyle = bsDialog
  Caption = 'Values'
  ClientHeight = 307
  ClientWidth = 216
  Position = poScreenCenter
  object Label1: TLabel
    Left = 8
    Top = 8
    Caption = 'One value per line:'
  end
  object Memo1: TMemo
    Left = 8
    Top = 26
    Width = 200
    Height = 240
    ScrollBars = ssVertical
    TabOrder = 0
    OnKeyPress = Memo1KeyPress
  end
  object OKBtn: TBitBtn
    Left = 52
    Top = 274
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = mrOk
    TabOrder = 1
    OnClick = OKBtnClick
  end
  object CancelBtn: TBitBtn
    Left = 133
    Top = 274
    Width = 75
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = mrCancel
    TabOrder = 2
  end
end
