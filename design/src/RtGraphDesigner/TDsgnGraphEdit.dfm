inherited DsgnGraphEdit: TDsgnGraphEdit
  OnCreate = FormCreate
  inherited AxisMenu: TPopupMenu
    inherited AxLeft: TMenuItem
      OnClick = AddAxisClick
    end
    inherited AxRight: TMenuItem
      OnClick = AddAxisClick
    end
    inherited AxTop: TMenuItem
      OnClick = AddAxisClick
    end
    inherited AxBottom: TMenuItem
      OnClick = AddAxisClick
    end
  end
  inherited SeriesMenu: TPopupMenu
    inherited AddLine: TMenuItem
      OnClick = AddLineClick
    end
    inherited AddPointSymbols: TMenuItem
      OnClick = AddLineClick
    end
    inherited AddErrorSymbols: TMenuItem
      OnClick = AddLineClick
    end
    inherited AddBars: TMenuItem
      OnClick = AddLineClick
    end
    inherited AddArrows: TMenuItem
      OnClick = AddLineClick
    end
    inherited AddBubbles: TMenuItem
      OnClick = AddLineClick
    end
    inherited AddOHLC: TMenuItem
      OnClick = AddLineClick
    end
    inherited AddCandleStick: TMenuItem
      OnClick = AddLineClick
    end
    inherited AddLinearRegression: TMenuItem
      OnClick = AddLineClick
    end
    inherited AddPolynomial: TMenuItem
      OnClick = AddLineClick
    end
    inherited AddFit: TMenuItem
      OnClick = AddLineClick
    end
    inherited AddMovingAverage: TMenuItem
      OnClick = AddLineClick
    end
    inherited AddInterpolation: TMenuItem
      OnClick = AddLineClick
    end
    inherited AddDifferential: TMenuItem
      OnClick = AddLineClick
    end
    inherited AddIntegral: TMenuItem
      OnClick = AddLineClick
    end
  end
  inherited SecondLineToolbarsPanel: TPanel
    inherited DesignToolBar: TToolBar
      inherited AxisButton: TToolButton
        OnClick = DropDnClick
      end
      inherited SeriesButton: TToolButton
        OnClick = DropDnClick
      end
    end
    inherited AddToolBar: TToolBar
      inherited AddVectorButton: TToolButton
        OnClick = AddVectorButtonClick
      end
      inherited AddLegendButton: TToolButton
        OnClick = AddLegendButtonClick
      end
    end
  end
end
