object AreaStylesFrm: TAreaStylesFrm
  Left = 0
  Top = 0
  AutoSize = True
  BorderStyle = bsNone
  ClientHeight = 142
  ClientWidth = 162
  OnDeactivate = FormDeactivate
  object AreaStylesList: TRtAreaStylesList
    BorderStyle = bsNone
    Left = 0
    Top = 0
    Width = 162
    Height = 142
  end
end
