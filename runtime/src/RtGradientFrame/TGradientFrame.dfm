object GradientFrame: TGradientFrame
  Left = 0
  Top = 0
  Width = 236
  Height = 146
  object LinearRadio: TRadioButton
    Left = 4
    Top = 2
    Width = 72
    Height = 17
    Caption = 'Linear'
    OnClick = RadioChanged
  end
  object RadialRadio: TRadioButton
    Left = 78
    Top = 2
    Width = 72
    Height = 17
    Caption = 'Radial'
    OnClick = RadioChanged
  end
  object EllipticalRadio: TRadioButton
    Left = 152
    Top = 2
    Width = 80
    Height = 17
    Caption = 'Elliptical'
    OnClick = RadioChanged
  end
  object LinearGradientPanel: TPanel
    Left = 0
    Top = 22
    Width = 236
    Height = 124
    BevelOuter = bvNone
    object FirstLab: TLabel
      Left = 4
      Top = 5
      Caption = 'First:'
    end
    object LinMiddleLab: TLabel
      Left = 4
      Top = 29
      Caption = 'Middle:'
    end
    object LastLab: TLabel
      Left = 4
      Top = 53
      Caption = 'Last:'
    end
    object AngleLab: TLabel
      Left = 4
      Top = 78
      Caption = 'Angle:'
    end
    object LinearCenterLab: TLabel
      Left = 4
      Top = 102
      Caption = 'Center:'
    end
    object LinearFirstColor: TRtColorPickCombo
      Left = 66
      Top = 1
      Width = 56
      Height = 22
      OnChanged = FirstColorChanged
    end
    object LinearMiddleColor: TRtColorPickCombo
      Left = 66
      Top = 25
      Width = 56
      Height = 22
      OnChanged = MiddleColorChanged
    end
    object LinearLastColor: TRtColorPickCombo
      Left = 66
      Top = 49
      Width = 56
      Height = 22
      OnChanged = LastColorChanged
    end
    object AngleEdit: TRtNumericUpDn
      Left = 66
      Top = 74
      Width = 56
      Height = 21
      OnValueChanged = AngleEditValueChanged
    end
    object LinearCenterEdit: TRtDoubleEdit
      Left = 66
      Top = 98
      Width = 56
      Height = 21
      MaxValue = 1
      OnValueChanged = LinearCenterEditValueChanged
    end
    object LinearSamplePic: TImage
      Left = 126
      Top = 1
      Width = 106
      Height = 70
    end
    object LinearCenterPanel: TPanel
      Left = 126
      Top = 76
      Width = 106
      Height = 40
      BevelOuter = bvNone
      object LinearCenterPic: TImage
        Left = 0
        Top = 0
        Width = 106
        Height = 40
        Align = alClient
      end
      object LinearCenterMarker: TRtVerticalMarker
        OnMouseDown = NoChange
        OnMarkerMoving = LinearCenterMarkerMarkerMoving
        OnMarkerMoved = LinearCenterMarkerMarkerMoved
      end
    end
  end
  object RadialGradientPanel: TPanel
    Left = 0
    Top = 22
    Width = 236
    Height = 124
    BevelOuter = bvNone
    Visible = False
    object BorderLab: TLabel
      Left = 4
      Top = 5
      Caption = 'Border:'
    end
    object RadialMiddleLab: TLabel
      Left = 4
      Top = 29
      Caption = 'Middle:'
    end
    object RadialCenterLab: TLabel
      Left = 4
      Top = 53
      Caption = 'Center:'
    end
    object CenterXLab: TLabel
      Left = 4
      Top = 78
      Caption = 'Center X:'
    end
    object CenterYLab: TLabel
      Left = 4
      Top = 102
      Caption = 'Center Y:'
    end
    object RadialFirstColor: TRtColorPickCombo
      Left = 66
      Top = 1
      Width = 56
      Height = 22
      OnChanged = FirstColorChanged
    end
    object RadialMiddleColor: TRtColorPickCombo
      Left = 66
      Top = 25
      Width = 56
      Height = 22
      OnChanged = MiddleColorChanged
    end
    object RadialLastColor: TRtColorPickCombo
      Left = 66
      Top = 49
      Width = 56
      Height = 22
      OnChanged = LastColorChanged
    end
    object RadialCenterX: TRtDoubleEdit
      Left = 66
      Top = 74
      Width = 56
      Height = 21
      MaxValue = 1
      OnValueChanged = RadialCenterXValueChanged
    end
    object RadialCenterY: TRtDoubleEdit
      Left = 66
      Top = 98
      Width = 56
      Height = 21
      MaxValue = 1
      OnValueChanged = RadialCenterYValueChanged
    end
    object RadialSamplePanel: TPanel
      Left = 126
      Top = 1
      Width = 106
      Height = 118
      BevelOuter = bvNone
      object RadialSamplePic: TImage
        Left = 0
        Top = 0
        Width = 106
        Height = 118
        Align = alClient
      end
      object RadialCenterMarker: TRtCrossHair
        OnMouseDown = NoChange
        OnMarkerMoving = RadialCenterMarkerMarkerMoving
        OnMarkerMoved = RadialCenterMarkerMarkerMoved
      end
    end
  end
end
