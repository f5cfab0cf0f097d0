/*
 * Drives each picker combo with the events a user would raise on its window, through Chart.Raise
 * and Chart.MouseAt, and checks the value it ends with, its change events and the pop-up form it
 * opens. Each test builds a Chart, puts the control on its form with Place, and closes the form at
 * the end. The pop-up forms are read from unit-level fields once the combo has opened them.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Borland.Vcl;
using RtAreaStylesCombo;
using RtColorPicker;
using RtDashStylesCombo;
using RtDrawing;
using RtGDI;
using RtPointSymbolsCombo;
using Xunit;

/// <summary>
/// Using the Demo collection means the DemoMutex fixture is built once before these tests, and they
/// never run in parallel with the other Demo classes.
/// </summary>
[Collection("Demo")]
public class PickerTests
{
	static T Place<T>(Chart C, T Control) where T : TWinControl
	{
		Control.Parent = C.Form;
		// This position is below the 400-pixel-high graph that Chart puts at the top of the form.
		// Showing the form gives the control a live window.
		Control.SetBounds(0, 410, 120, 24);
		C.Form.Show();
		return Control;
	}

	[Fact]
	public void ColourIsPickedFromThePalette()
	{
		var C = new Chart();
		var P = Place(C, new TRtColorPickCombo(C.Form));
		int Changed = 0;
		P.OnChanged += Sender => Changed++;
		int Before = P.ActiveColor;
		Chart.Raise(P, "KeyDown", new KeyEventArgs(Keys.Return));
		var F = RtColorPicker.Units.RtColorPicker.RtColorPickerForm;
		Assert.True(F.Visible);
		// Return on the combo opens the colour form. A click at (50, 30) on that form must change
		// the colour, hide the form and fire OnChanged exactly once.
		Chart.MouseAt(F, "Down", 50, 30);
		Chart.MouseAt(F, "Up", 50, 30);
		Assert.NotEqual(Before, P.ActiveColor);
		Assert.False(F.Visible);
		Assert.Equal(1, Changed);
		C.Form.Close();
	}

	[Fact]
	public void DashStyleIsPickedFromTheList()
	{
		var C = new Chart();
		var P = Place(C, new TRtDashStylesCombo(C.Form));
		int Changed = 0;
		P.OnValueChanged += Sender => Changed++;
		((ComboBox)P.Window).SelectedIndex = 2;
		// Setting the list index alone must map index 2 to DashStyle.Dot and fire OnValueChanged
		// once.
		Assert.Equal(DashStyle.Dot, P.DashStyle);
		Assert.Equal(1, Changed);
		C.Form.Close();
	}

	[Fact]
	public void PointSymbolIsPickedFromThePopUp()
	{
		var C = new Chart();
		var P = Place(C, new TRtPointSymbolsCombo(C.Form));
		Chart.Raise(P, "DropDown", EventArgs.Empty);
		var F = RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm;
		Assert.True(F.Visible);
		((ListBox)F.PointSymbolsList.Window).SelectedIndex = 3;
		// Selecting row 3 in the pop-up's list must give the combo the symbol with the same
		// ordinal and hide the pop-up.
		Assert.Equal((TRtPointSymbol)3, P.Symbol);
		Assert.False(F.Visible);
		C.Form.Close();
	}

	[Fact]
	public void AreaStyleIsPickedFromThePopUp()
	{
		var C = new Chart();
		var P = Place(C, new TRtAreaStylesCombo(C.Form));
		Chart.Raise(P, "DropDown", EventArgs.Empty);
		var F = RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm;
		Assert.True(F.Visible);
		((ListBox)F.AreaStylesList.Window).SelectedIndex = 5;
		Assert.Equal((TRtAreaStyle)5, P.AreaStyle);
		C.Form.Close();
	}

	[Fact]
	public void StyleCombosShowTheirValueAndReplaceTheirPopUp()
	{
		var C = new Chart();
		var A = Place(C, new TRtAreaStylesCombo(C.Form));
		var P = Place(C, new TRtPointSymbolsCombo(C.Form));
		Assert.Equal((int)A.AreaStyle, A.ItemIndex);
		Assert.Equal((int)P.Symbol, P.ItemIndex);
		int Dropped = 0;
		A.set_OnDropDown(Sender => Dropped++);
		P.OnDropDown = Sender => Dropped++;
		Chart.Raise(A, "DropDown", EventArgs.Empty);
		var AreaForm = RtAreaStylesPick.Units.RtAreaStylesPick.AreaStylesFrm;
		Chart.Raise(A, "DropDown", EventArgs.Empty);
		Chart.Raise(P, "DropDown", EventArgs.Empty);
		var SymbolForm = RtPointStylesPick.Units.RtPointStylesPick.PointSymbolsFrm;
		Chart.Raise(P, "DropDown", EventArgs.Empty);
		var K = Place(C, new TRtColorPickCombo(C.Form));
		Chart.Raise(K, "KeyDown", new KeyEventArgs(Keys.Return));
		var ColourForm = RtColorPicker.Units.RtColorPicker.RtColorPickerForm;
		Chart.Raise(K, "KeyDown", new KeyEventArgs(Keys.Return));
		// A second DropDown or Return opens a new pop-up, so each form captured after the first
		// open must be disposed by now. The user's OnDropDown handlers must still run on all four
		// DropDown raises.
		Assert.True(AreaForm.Window.IsDisposed);
		Assert.True(SymbolForm.Window.IsDisposed);
		Assert.True(ColourForm.Window.IsDisposed);
		Assert.Equal(4, Dropped);
		C.Form.Close();
	}

	[Fact]
	public void SymbolListTakesTheSymbolItAlreadyShows()
	{
		var C = new Chart();
		var L = Place(C, new RtPointSymbolsList.TRtPointSymbolsList(C.Form));
		// This assigns the symbol at the list's current item. It must come out as symbol 5, so
		// setting the value the list already shows keeps it.
		L.Symbol = (TRtPointSymbol)L.ItemIndex;
		Assert.Equal(5, (int)L.Symbol);
		C.Form.Close();
	}
}
