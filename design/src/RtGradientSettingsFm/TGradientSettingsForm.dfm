object GradientSettingsForm: TGradientSettingsForm
  Left = 0
  Top = 0
  BorderStyle = bsDialog
  Caption = 'Gradient'
  ClientHeight = 221
  ClientWidth = 252
  Position = poScreenCenter
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object VisibleCheck: TCheckBox
    Left = 8
    Top = 8
    Width = 160
    Height = 17
    Caption = 'Visible'
    TabOrder = 0
    OnClick = VisibleCheckClick
  end
  inline GradientFrame: TGradientFrame
    Left = 8
    Top = 32
    Width = 236
    Height = 146
    TabOrder = 1
  end
  object OKBtn: TBitBtn
    Left = 88
    Top = 188
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = mrOk
    TabOrder = 2
  end
  object CancelBtn: TBitBtn
    Left = 169
    Top = 188
    Width = 75
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = mrCancel
    TabOrder = 3
  end
end
