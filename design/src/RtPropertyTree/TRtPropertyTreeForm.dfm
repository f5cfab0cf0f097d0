object RtPropertyTreeForm: TRtPropertyTreeForm
  Left = 0
  Top = 0
  BorderStyle = bsDialog
  Caption = 'Property Links'
  ClientHeight = 360
  ClientWidth = 560
  Position = poScreenCenter
  OnClose = FormClose
  OnShow = FormShow
  object PropertyView: TTreeView
    Left = 8
    Top = 8
    Width = 260
    Height = 310
    ReadOnly = True
    TabOrder = 0
    OnChange = PropertyViewChange
    OnDblClick = PropertyViewDblClick
  end
  object RefLab: TLabel
    Left = 276
    Top = 8
  end
  object ItemList: TListBox
    Left = 276
    Top = 26
    Width = 276
    Height = 262
    TabOrder = 1
    OnClick = ItemListClick
  end
  object DelBtn: TBitBtn
    Left = 276
    Top = 294
    Width = 75
    Height = 25
    Action = DeleteSelection
    TabOrder = 2
  end
  object BitBtn1: TBitBtn
    Left = 396
    Top = 327
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = mrOk
    TabOrder = 3
  end
  object BitBtn2: TBitBtn
    Left = 477
    Top = 327
    Width = 75
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = mrCancel
    TabOrder = 4
  end
  object ActionList1: TActionList
    object DeleteSelection: TAction
      Caption = 'Delete'
      OnExecute = DeleteSelectionExecute
    end
  end
end
