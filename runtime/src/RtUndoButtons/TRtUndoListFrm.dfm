object RtUndoListFrm: TRtUndoListFrm
  Left = 0
  Top = 0
  BorderStyle = bsNone
  ClientHeight = 190
  ClientWidth = 172
  KeyPreview = True
  OnDeactivate = FormDeactivate
  OnKeyPress = FormKeyPress
  OnShow = FormShow
  object Panel1: TPanel
    Left = 0
    Top = 0
    Width = 172
    Height = 190
    Align = alClient
    object LevelsList: TListBox
      Left = 4
      Top = 4
      Width = 164
      Height = 156
      Style = lbOwnerDrawFixed
      ItemHeight = 16
      OnClick = LevelsListClick
      OnDrawItem = LevelsListDrawItem
      OnMouseMove = LevelsListMouseMove
    end
    object Bevel1: TBevel
      Left = 4
      Top = 163
      Width = 164
      Height = 4
      Shape = bsTopLine
    end
    object StatusLab: TLabel
      Left = 6
      Top = 170
    end
  end
end
