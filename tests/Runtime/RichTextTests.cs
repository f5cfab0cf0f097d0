using RtCaptionEdit;
using RtRichLabel;
using Xunit;

[Collection("Demo")]
public class RichTextTests
{
	[Fact]
	public void LabelExpandsMarkupAndPlaceholders()
	{
		var C = new Chart();
		var L = new TRtRichLabel(C.Form);
		L.Parent = C.Form;
		L.Caption = "\\bSum\\b = <%3+4%>";
		C.Form.Show();
		C.Form.Window.Refresh();
		Assert.Equal("Sum = 7", L.PlainText);
		float Wide = L.Width;
		L.Angle = 90;
		L.AdjustBounds();
		Assert.True(L.Height >= Wide - 1 && L.Width < Wide);
		C.Form.Close();
	}

	[Fact]
	public void CaptionEditWritesStylesAsMarkup()
	{
		var C = new Chart();
		var E = new TRtCaptionEdit(C.Form);
		E.Parent = C.Form;
		E.Caption = "Sum";
		E.SelStart = 0;
		E.SelLength = 3;
		E.Bold = true;
		Assert.Equal("Sum", E.Text);
		Assert.Contains("\\b", E.Caption);
		E.Caption = E.Caption;
		E.SelStart = 1;
		E.SelLength = 1;
		Assert.True(E.Bold);
	}
}
