object RtColorPickerForm: TRtColorPickerForm
  Left = 0
  Top = 0
  BorderStyle = bsNone
  ClientHeight = 175
  ClientWidth = 255
  KeyPreview = True
  OnCreate = FormCreate
  OnDeactivate = FormDeactivate
  OnKeyPress = FormKeyPress
  object Shape1: TShape
    Left = 0
    Top = 0
    Width = 255
    Height = 175
    Align = alClient
  end
  object RtTuneColorsDialog1: TRtTuneColorsDialog
  end
end
