object CaptionEditFrm: TCaptionEditFrm
  Left = 0
  Top = 0
  BorderStyle = bsDialog
  Caption = 'Caption Editor'
  ClientHeight = 514
  ClientWidth = 640
  Position = poScreenCenter
  OnCreate = FormCreate
  object GroupBox2: TGroupBox
    Left = 8
    Top = 8
    Width = 624
    Height = 132
    Caption = 'Caption'
    TabOrder = 0
    object StyleToolBar: TToolBar
      Left = 8
      Top = 18
      Width = 608
      Height = 29
      Align = alNone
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
    object CaptionEdit: TRtCaptionEdit
      Left = 8
      Top = 52
      Width = 608
      Height = 72
      TabOrder = 1
      OnDragDrop = CaptionEditDragDrop
      OnDragOver = CaptionEditDragOver
      OnSelectionChange = CaptionEditSelectionChange
    end
  end
  object GroupBox3: TGroupBox
    Left = 8
    Top = 146
    Width = 624
    Height = 54
    Caption = 'Formula'
    TabOrder = 1
    object FormulaEdit: TEdit
      Left = 8
      Top = 20
      Width = 400
      Height = 21
      TabOrder = 0
      OnDragDrop = FormulaEditDragDrop
      OnDragOver = FormulaEditDragOver
      OnEnter = FormulaEditEnter
      OnExit = FormulaEditExit
      OnKeyDown = FormulaEditKeyDown
      OnMouseDown = FormulaEditMouseDown
    end
    object Label3: TLabel
      Left = 416
      Top = 23
      Caption = 'Format:'
    end
    object FormatEdit: TEdit
      Left = 464
      Top = 20
      Width = 70
      Height = 21
      TabOrder = 1
    end
    object InsFormulaBtn: TBitBtn
      Left = 540
      Top = 18
      Width = 76
      Height = 25
      Caption = 'Insert'
      TabOrder = 2
      OnClick = InsFormulaBtnClick
    end
  end
  object GroupBox1: TGroupBox
    Left = 8
    Top = 206
    Width = 200
    Height = 264
    Caption = 'Strings'
    TabOrder = 2
    object CaptionsView: TTreeView
      Left = 8
      Top = 18
      Width = 184
      Height = 206
      ReadOnly = True
      TabOrder = 0
      OnMouseDown = StartDragFromTree
    end
    object InsStringBtn: TBitBtn
      Left = 8
      Top = 231
      Width = 184
      Height = 25
      Caption = 'Insert string'
      TabOrder = 1
      OnClick = InsStringBtnClick
    end
  end
  object GroupBox5: TGroupBox
    Left = 216
    Top = 206
    Width = 200
    Height = 264
    Caption = 'Variables'
    TabOrder = 3
    object VariablesView: TTreeView
      Left = 8
      Top = 18
      Width = 184
      Height = 206
      ReadOnly = True
      TabOrder = 0
      OnMouseDown = StartDragFromTree
    end
    object InsVariableBtn: TBitBtn
      Left = 8
      Top = 231
      Width = 184
      Height = 25
      Caption = 'Insert variable'
      TabOrder = 1
      OnClick = InsVariableBtnClick
    end
  end
  object GroupBox4: TGroupBox
    Left = 424
    Top = 206
    Width = 208
    Height = 264
    Caption = 'Functions'
    TabOrder = 4
    object FunctionsList: TListBox
      Left = 8
      Top = 18
      Width = 192
      Height = 206
      DragMode = dmAutomatic
      TabOrder = 0
    end
    object InsFunctionBtn: TBitBtn
      Left = 8
      Top = 231
      Width = 192
      Height = 25
      Caption = 'Insert function'
      TabOrder = 1
      OnClick = InsFunctionBtnClick
    end
  end
  object OKButton: TBitBtn
    Left = 476
    Top = 480
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = mrOk
    TabOrder = 5
  end
  object BitBtn2: TBitBtn
    Left = 557
    Top = 480
    Width = 75
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = mrCancel
    TabOrder = 6
  end
  object ApplicationEvents1: TApplicationEvents
    OnIdle = ApplicationEvents1Idle
  end
end
