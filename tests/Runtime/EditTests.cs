/*
 * Tests for the numeric and linked edit controls, which are placed on a chart form, fed typed
 * text, focus messages or key presses, and then checked for value, clamping, change events and
 * property links. Values outside MinValue..MaxValue are kept out of Value until focus leaves.
 * PropertyLinks write a value into another component's property as soon as it is typed. The
 * reverse direction is pulled in by CheckLink.
 */
using System;
using System.Windows.Forms;
using Borland.Vcl;
using RtFloatEdit;
using RtIntegerEdit;
using Xunit;

[Collection("Demo")]
public class EditTests
{
	/// <summary>
	/// Component-message ids passed to Perform so focus entering or leaving an edit is simulated
	/// directly, without the control ever taking real focus.
	/// </summary>
	const int CM_ENTER = 0xB01A, CM_EXIT = 0xB01B;

	/// <summary>
	/// Parents the control on the chart's form and gives it fixed bounds. It returns the same
	/// instance under its concrete type so callers keep its own properties.
	/// </summary>
	static T Place<T>(Chart C, T Edit) where T : TWinControl
	{
		Edit.Parent = C.Form;
		Edit.SetBounds(0, 410, 100, 24);
		return Edit;
	}

	[Fact]
	public void DoubleEditTakesTypedValuesAndClampsOnExit()
	{
		var C = new Chart();
		var E = Place(C, new TRtDoubleEdit(C.Form));
		E.MinValue = 0;
		E.MaxValue = 10;
		int Changed = 0;
		E.OnValueChanged += Sender => Changed++;
		// "4.5" lies inside 0..10, so it becomes Value at once and raises OnValueChanged exactly
		// once.
		E.Text = "4.5";
		Assert.Equal(4.5, E.Value);
		Assert.Equal(1, Changed);
		// 20 exceeds MaxValue, so Value stays at 4.5 while the text is still being typed.
		E.Text = "20";
		Assert.Equal(4.5, E.Value);
		// Leaving the edit clamps the pending 20 down to MaxValue 10 and rewrites the text as
		// "10".
		E.Perform(CM_EXIT, 0, 0);
		Assert.Equal(10.0, E.Value);
		Assert.Equal("10", E.Text);
	}

	[Fact]
	public void EditsRaiseOnEnterOnce()
	{
		var C = new Chart();
		var D = Place(C, new TRtDoubleEdit(C.Form));
		var I = Place(C, new TRtIntegerEdit(C.Form));
		int Entered = 0;
		D.OnEnter = Sender => Entered++;
		I.OnEnter = Sender => Entered++;
		D.Perform(CM_ENTER, 0, 0);
		I.Perform(CM_ENTER, 0, 0);
		// Two messages were sent, so a total of 2 expects one OnEnter per message.
		Assert.Equal(2, Entered);
	}

	[Fact]
	public void UpDownStepsByTheIncrement()
	{
		var C = new Chart();
		var E = Place(C, new TRtNumericUpDn(C.Form));
		E.Increment = 0.5;
		E.Value = 2;
		// With Increment 0.5, Up takes 2 to 2.5 and the two Downs then take it to 1.5.
		Chart.Raise(E, "KeyDown", new KeyEventArgs(Keys.Up));
		Assert.Equal(2.5, E.Value);
		Chart.Raise(E, "KeyDown", new KeyEventArgs(Keys.Down));
		Chart.Raise(E, "KeyDown", new KeyEventArgs(Keys.Down));
		Assert.Equal(1.5, E.Value);
	}

	[Fact]
	public void IntegerEditClampsToItsRange()
	{
		var C = new Chart();
		var E = Place(C, new TRtIntegerEdit(C.Form));
		E.MinValue = 1;
		E.MaxValue = 12;
		E.Text = "7";
		Assert.Equal(7, E.Value);
		E.Text = "40";
		E.Perform(CM_EXIT, 0, 0);
		Assert.Equal(12, E.Value);
	}

	[Fact]
	public void PropertyLinksCarryTheValueBothWays()
	{
		var C = new Chart();
		// The link path is Form.Component.Property, so the form and graph need these names for it
		// to resolve.
		TComponentHelper.set_Name(C.Form, "LinkForm");
		TComponentHelper.set_Name(C.Graph, "Graph1");
		var E = Place(C, new TRtDoubleEdit(C.Form));
		E.PropertyLinks.Items.Add("LinkForm.Graph1.DistanceBorderAxisTop");
		E.Text = "25";
		Assert.Equal(25f, C.Graph.DistanceBorderAxisTop);
		// Setting the graph property directly does not reach the edit until CheckLink reads it
		// back.
		C.Graph.DistanceBorderAxisTop = 30;
		E.PropertyLinks.CheckLink();
		Assert.Equal(30.0, E.Value);
	}

	[Fact]
	public void CheckBoxAndRadioGroupSetTheirLinkedProperties()
	{
		var C = new Chart();
		TComponentHelper.set_Name(C.Form, "StdForm");
		TComponentHelper.set_Name(C.Graph, "Graph1");
		var Box = Place(C, new RtStdLinked.TRtCheckBox(C.Form));
		Box.PropertyLinks.Items.Add("StdForm.Graph1.ZeroOrigin");
		Box.Checked = true;
		Assert.True(C.Graph.ZeroOrigin);
		var Group = Place(C, new RtStdLinked.TRtRadioGroup(C.Form));
		// Overrides Place's 24-pixel height so the group has room for its three items.
		Group.SetBounds(0, 300, 200, 100);
		Group.Items.Add("A");
		Group.Items.Add("B");
		Group.Items.Add("C");
		Group.PropertyLinks.Items.Add("StdForm.Graph1.SmoothingMode");
		// The selected index is written as the enum's ordinal, so item 2 gives SmoothingMode 2.
		Group.ItemIndex = 2;
		Assert.Equal(2, (int)C.Graph.SmoothingMode);
	}
}
