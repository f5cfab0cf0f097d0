using System;
using Borland.Vcl;
using RtFontDialog;
using RtGraphEdit;
using RtGraphSettingsTool;
using RtTuneColors;
using RtTuneColorsDialog;
using Xunit;

[Collection("Demo")]
public class DialogTests
{
	[Fact]
	public void FontDialogReturnsTheChosenFont()
	{
		var C = new Chart();
		var D = new TRtFontDialog(C.Form);
		D.Font.Size = 10;
		Modal.Answer<TFontDialogForm>(F =>
		{
			F.SizeEdit.Value = 20;
			Chart.Raise(F.OkBtn, "Click", EventArgs.Empty);
		});
		Assert.True(D.Execute());
		Assert.Equal(20, D.Font.Size);
	}

	[Fact]
	public void TuneColorsDialogReturnsTheMixedColour()
	{
		var C = new Chart();
		var D = new TRtTuneColorsDialog(C.Form);
		D.ActiveColor = unchecked((int)0xFF000000);
		Modal.Answer<TTuneColorsForm>(F =>
		{
			F.REdit.Value = 255;
			F.BEdit.Value = 128;
			Chart.Raise(F.OKBtn, "Click", EventArgs.Empty);
		});
		Assert.True(D.Execute());
		Assert.Equal(unchecked((int)0xFFFF0080), D.ActiveColor);
	}

	[Fact]
	public void SettingsToolShowsTheGraphEditor()
	{
		var C = new Chart();
		var T = new TRtGraphSettingsTool(C.Form);
		T.Graph = C.Graph;
		T.Show();
		var Screen = Borland.Vcl.Units.Forms.Screen;
		TGraphEdit Edit = null;
		for (int I = 0; I < Screen.CustomFormCount; I++)
			if (Screen.get_CustomForms(I) is TGraphEdit E && E.Visible)
				Edit = E;
		Assert.NotNull(Edit);
		Assert.Same(C.Graph, Edit.Graph);
		Edit.Close();
	}
}
