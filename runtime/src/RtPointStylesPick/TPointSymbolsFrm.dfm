object PointSymbolsFrm: TPointSymbolsFrm
  Left = 0
  Top = 0
  AutoSize = True
  BorderStyle = bsNone
  ClientHeight = 42
  ClientWidth = 102
  OnDeactivate = FormDeactivate
  object PointSymbolsList: TRtPointSymbolsList
    BorderStyle = bsNone
    Left = 0
    Top = 0
    Width = 102
    Height = 42
  end
end
