/*
 * Tests for the rich label and the caption editor. Backslash markup and <%...%> placeholders are
 * expanded into plain text. A rotated label swaps its extent. Bold set on a selection is written
 * back as markup, and raised text keeps its face filled.
 */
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
		// The \b pairs switch bold and leave no text behind, and the placeholder 3+4 becomes 7.
		Assert.Equal("Sum = 7", L.PlainText);
		float Wide = L.Width;
		L.Angle = 90;
		L.AdjustBounds();
		// Turned 90 degrees, the old width becomes the height (1 pixel of rounding allowed), and
		// the width shrinks.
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
		// Reassigning the caption parses its markup again, so a middle character reading bold
		// proves the style was stored.
		E.Caption = E.Caption;
		E.SelStart = 1;
		E.SelLength = 1;
		Assert.True(E.Bold);
	}

	[Fact]
	public void RaisedTextIsFilledWithItsColour()
	{
		var C = new Chart();
		var L = new TRtRichLabel(C.Form);
		L.Parent = C.Form;
		L.Font.Size = 40;
		L.Font.Color = Borland.Vcl.TColor.clRed;
		L.Font.DrawEffects = TRtCharDrawEffects.Raised;
		L.Caption = "WWW";
		L.AdjustBounds();
		var Image = new System.Drawing.Bitmap(L.Width, L.Height);
		using (var Gr = System.Drawing.Graphics.FromImage(Image))
			L.PaintGr(Gr);
		int Red = 0;
		for (int X = 0; X < Image.Width; X++)
			for (int Y = 0; Y < Image.Height; Y++)
				if (Image.GetPixel(X, Y).ToArgb() == System.Drawing.Color.Red.ToArgb())
					Red++;
		// Counts only exact red pixels, so more than 100 means the letters are filled with the
		// font colour and not only edged.
		Assert.True(Red > 100);
	}
}
