object LegendOrderForm: TLegendOrderForm
  Left = 0
  Top = 0
  BorderStyle = bsDialog
  Caption = 'Legend Order'
  ClientHeight = 318
  ClientWidth = 296
  Position = poScreenCenter
  object ToolBar1: TToolBar
    Left = 0
    Top = 0
    Width = 296
    Height = 29
    ButtonWidth = 50
    TabOrder = 0
    object TopButton: TToolButton
      Left = 0
      Top = 0
      Caption = 'Top'
      OnClick = TopButtonClick
    end
    object UpButton: TToolButton
      Left = 50
      Top = 0
      Caption = 'Up'
      OnClick = UpButtonClick
    end
    object DnButton: TToolButton
      Left = 100
      Top = 0
      Caption = 'Down'
      OnClick = DnButtonClick
    end
    object BottomButton: TToolButton
      Left = 150
      Top = 0
      Caption = 'Bottom'
      OnClick = BottomButtonClick
    end
  end
  object SeriesListBox: TListBox
    Left = 8
    Top = 37
    Width = 280
    Height = 240
    Style = lbOwnerDrawFixed
    TabOrder = 1
    OnDrawItem = SeriesListBoxDrawItem
    OnMouseDown = SeriesListBoxMouseDown
    OnMouseMove = SeriesListBoxMouseMove
    OnMouseUp = SeriesListBoxMouseUp
  end
  object OKBtn: TBitBtn
    Left = 132
    Top = 285
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = mrOk
    TabOrder = 2
    OnClick = OKButtonClick
  end
  object CancelBtn: TBitBtn
    Left = 213
    Top = 285
    Width = 75
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = mrCancel
    TabOrder = 3
  end
end
