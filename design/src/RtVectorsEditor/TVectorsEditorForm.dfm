object VectorsEditorForm: TVectorsEditorForm
  Left = 0
  Top = 0
  Caption = 'Vector Values'
  ClientHeight = 360
  ClientWidth = 480
  Position = poScreenCenter
  OnCreate = FormCreate
  object ToolBar1: TToolBar
    Left = 0
    Top = 0
    Width = 480
    Height = 29
    ButtonWidth = 76
    TabOrder = 0
    object ExitBtn: TToolButton
      Left = 0
      Top = 0
      Action = CloseForm
    end
    object ToolButton1: TToolButton
      Left = 76
      Top = 0
      Style = tbsSeparator
    end
    object DelBtn: TToolButton
      Left = 84
      Top = 0
      Action = DeleteCell
    end
    object DelColBtn: TToolButton
      Left = 160
      Top = 0
      Action = ClearColumn
    end
    object DateTimeBtn: TToolButton
      Left = 236
      Top = 0
      Action = DateTimeCol
    end
    object FunctionBtn: TToolButton
      Left = 312
      Top = 0
      Action = CalcFn
    end
  end
  object FunctionPanel: TPanel
    Left = 0
    Top = 29
    Width = 480
    Height = 56
    Align = alTop
    BevelOuter = bvNone
    TabOrder = 1
    Visible = False
    object Label1: TLabel
      Left = 8
      Top = 6
      Caption = 'Formula (VectorsEditorForm.# = row):'
    end
    object FunctionEdit: TEdit
      Left = 8
      Top = 24
      Width = 200
      Height = 21
      TabOrder = 0
      OnEnter = FunctionEditEnter
    end
    object Label2: TLabel
      Left = 216
      Top = 6
      Caption = 'From row:'
    end
    object FromEdit: TRtIntegerEdit
      Left = 216
      Top = 24
      Width = 70
      Height = 21
      TabOrder = 1
      OnValueChanged = FromEditValueChanged
    end
    object Label3: TLabel
      Left = 294
      Top = 6
      Caption = 'To row:'
    end
    object ToEdit: TRtIntegerEdit
      Left = 294
      Top = 24
      Width = 70
      Height = 21
      TabOrder = 2
      OnValueChanged = ToEditValueChanged
    end
    object CalcExecuteBtn: TBitBtn
      Left = 372
      Top = 22
      Width = 100
      Height = 25
      Caption = 'Calculate'
      TabOrder = 3
      OnClick = CalcExecuteBtnClick
    end
  end
  object Panel1: TPanel
    Left = 0
    Top = 328
    Width = 480
    Height = 32
    Align = alBottom
    BevelOuter = bvNone
    TabOrder = 3
    object PersistentCheck: TCheckBox
      Left = 8
      Top = 8
      Width = 200
      Height = 17
      Caption = 'Persistent values'
      TabOrder = 0
      OnClick = PersistentCheckClick
    end
  end
  object DataGrid: TStringGrid
    Left = 0
    Top = 29
    Width = 480
    Height = 299
    Align = alClient
    TabOrder = 2
    OnSetEditText = DataGridSetEditText
  end
  object ActionList1: TActionList
    object CloseForm: TAction
      Caption = 'Close'
      OnExecute = CloseFormExecute
    end
    object DeleteCell: TAction
      Caption = 'Delete'
      OnExecute = DeleteCellExecute
    end
    object ClearColumn: TAction
      Caption = 'Clear column'
      OnExecute = ClearColumnExecute
    end
    object DateTimeCol: TAction
      Caption = 'Date/time'
      OnExecute = DateTimeColExecute
    end
    object CalcFn: TAction
      Caption = 'Formula'
      OnExecute = CalcFnExecute
    end
  end
end
