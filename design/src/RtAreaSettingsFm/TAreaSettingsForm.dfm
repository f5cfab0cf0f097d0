object AreaSettingsForm: TAreaSettingsForm
  Left = 0
  Top = 0
  BorderStyle = bsDialog
  Caption = 'Area'
  ClientHeight = 330
  ClientWidth = 460
  Position = poScreenCenter
  OnCreate = FormCreate
  OnDestroy = FormDestroy
  object FillStylesRadios: TRadioGroup
    Left = 8
    Top = 8
    Width = 150
    Height = 110
    Caption = 'Fill'
    Items.Strings = (
      'Pattern'
      'Linear gradient'
      'Radial gradient'
      'Elliptical gradient')
    TabOrder = 0
    OnClick = FillStylesRadiosClick
  end
  object VisibleCheck: TCheckBox
    Left = 8
    Top = 126
    Width = 150
    Height = 17
    Caption = 'Visible'
    TabOrder = 1
    OnClick = VisibleCheckClick
  end
  object NormalGroup: TGroupBox
    Left = 166
    Top = 8
    Width = 286
    Height = 276
    Caption = 'Pattern'
    TabOrder = 2
    object Panel1: TPanel
      Left = 8
      Top = 18
      Width = 150
      Height = 250
      BevelOuter = bvNone
      TabOrder = 0
      object AreaStylesList: TRtAreaStylesList
        Left = 0
        Top = 0
        Width = 150
        Height = 250
        Align = alClient
        TabOrder = 0
        OnValueChanged = AreaStylesListValueChanged
      end
    end
    object Label11: TLabel
      Left = 166
      Top = 18
      Caption = 'Foreground:'
    end
    object ForegroundColor: TRtColorPickCombo
      Left = 166
      Top = 34
      Width = 112
      Height = 21
      TabOrder = 1
      OnChanged = ForegroundColorChanged
    end
    object Label12: TLabel
      Left = 166
      Top = 64
      Caption = 'Background:'
    end
    object BackgroundColor: TRtColorPickCombo
      Left = 166
      Top = 80
      Width = 112
      Height = 21
      TabOrder = 2
      OnChanged = BackgroundColorChanged
    end
  end
  object LinearGradientGroup: TGroupBox
    Left = 166
    Top = 8
    Width = 286
    Height = 276
    Caption = 'Linear gradient'
    TabOrder = 3
    Visible = False
    object LinearSamplePic: TImage
      Left = 8
      Top = 18
      Width = 150
      Height = 100
    end
    object LinearCenterPanel: TPanel
      Left = 8
      Top = 124
      Width = 150
      Height = 24
      BevelOuter = bvNone
      TabOrder = 0
      object LinearCenterPic: TImage
        Left = 0
        Top = 0
        Width = 150
        Height = 24
        Align = alClient
      end
      object LinearCenterMarker: TRtVerticalMarker
        OnMarkerMoving = LinearCenterMarkerMarkerMoving
      end
    end
    object Label10: TLabel
      Left = 8
      Top = 158
      Caption = 'Center:'
    end
    object LinearCenterEdit: TRtDoubleEdit
      Left = 8
      Top = 174
      Width = 80
      Height = 21
      TabOrder = 1
      OnValueChanged = LinearCenterEditValueChanged
    end
    object Label6: TLabel
      Left = 166
      Top = 18
      Caption = 'First color:'
    end
    object LinearFirstColor: TRtColorPickCombo
      Left = 166
      Top = 34
      Width = 112
      Height = 21
      TabOrder = 2
      OnChanged = FirstColorChanged
    end
    object Label7: TLabel
      Left = 166
      Top = 60
      Caption = 'Middle color:'
    end
    object LinearMiddleColor: TRtColorPickCombo
      Left = 166
      Top = 76
      Width = 112
      Height = 21
      TabOrder = 3
      OnChanged = MiddleColorChanged
    end
    object Label8: TLabel
      Left = 166
      Top = 102
      Caption = 'Last color:'
    end
    object LinearLastColor: TRtColorPickCombo
      Left = 166
      Top = 118
      Width = 112
      Height = 21
      TabOrder = 4
      OnChanged = LastColorChanged
    end
    object Label9: TLabel
      Left = 166
      Top = 148
      Caption = 'Angle:'
    end
    object AngleEdit: TRtNumericUpDn
      Left = 166
      Top = 164
      Width = 80
      Height = 21
      TabOrder = 5
      OnValueChanged = AngleEditValueChanged
    end
  end
  object RadialGradientGroup: TGroupBox
    Left = 166
    Top = 8
    Width = 286
    Height = 276
    TabOrder = 4
    Visible = False
    object RadialSamplePanel: TPanel
      Left = 8
      Top = 18
      Width = 150
      Height = 150
      BevelOuter = bvNone
      TabOrder = 0
      object RadialSamplePic: TImage
        Left = 0
        Top = 0
        Width = 150
        Height = 150
        Align = alClient
      end
      object RadialCenterMarker: TRtCrossHair
        OnMarkerMoving = RadialCenterMarkerMarkerMoving
      end
    end
    object Label4: TLabel
      Left = 8
      Top = 176
      Caption = 'Center X:'
    end
    object RadialCenterX: TRtDoubleEdit
      Left = 8
      Top = 192
      Width = 70
      Height = 21
      TabOrder = 1
      OnValueChanged = RadialCenterXValueChanged
    end
    object Label5: TLabel
      Left = 88
      Top = 176
      Caption = 'Center Y:'
    end
    object RadialCenterY: TRtDoubleEdit
      Left = 88
      Top = 192
      Width = 70
      Height = 21
      TabOrder = 2
      OnValueChanged = RadialCenterYValueChanged
    end
    object Label1: TLabel
      Left = 166
      Top = 18
      Caption = 'Border color:'
    end
    object RadialFirstColor: TRtColorPickCombo
      Left = 166
      Top = 34
      Width = 112
      Height = 21
      TabOrder = 3
      OnChanged = FirstColorChanged
    end
    object Label2: TLabel
      Left = 166
      Top = 60
      Caption = 'Middle color:'
    end
    object RadialMiddleColor: TRtColorPickCombo
      Left = 166
      Top = 76
      Width = 112
      Height = 21
      TabOrder = 4
      OnChanged = MiddleColorChanged
    end
    object Label3: TLabel
      Left = 166
      Top = 102
      Caption = 'Center color:'
    end
    object RadialLastColor: TRtColorPickCombo
      Left = 166
      Top = 118
      Width = 112
      Height = 21
      TabOrder = 5
      OnChanged = LastColorChanged
    end
  end
  object OKBtn: TBitBtn
    Left = 296
    Top = 296
    Width = 75
    Height = 25
    Caption = 'OK'
    Default = True
    ModalResult = mrOk
    TabOrder = 5
  end
  object CancelBtn: TBitBtn
    Left = 377
    Top = 296
    Width = 75
    Height = 25
    Cancel = True
    Caption = 'Cancel'
    ModalResult = mrCancel
    TabOrder = 6
  end
end
