/*
 * Checks what constructing Designed leaves in the design-time lists: palette pages, component
 * editors, property editors and categories. It also checks that every registered class reference
 * creates its own class. Has answers the property questions by reflection. The last test closes
 * the unit's mutex and reopens it. All tests share the Demo xUnit collection, so they do not run
 * in parallel over this static state.
 */
using System;
using System.Linq;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Design.Units;
using RtGraph2D;
using RtSeries;
using Xunit;

[Collection("Demo")]
public class RegistrationTests
{
	[Fact]
	public void PackagePutsTheComponentsOnTwoPagesWithTheirEditors()
	{
		new Designed();
		Assert.Equal(2, Palette.Pages.Count);
		Assert.Equal(19, Palette.Pages[0].ComponentClasses.Length);
		Assert.Contains(Palette.Pages[1].ComponentClasses, C => C.InstanceType == typeof(TRtGraph2D));
		Assert.Equal(24, Palette.Pages[1].ComponentClasses.Length);
		Assert.Contains(DesignIntf.ComponentEditors, R => R.ComponentClass.InstanceType == typeof(TRtSeries));
		Assert.Equal(5, DesignIntf.ComponentEditors.Count);
		// Only a lower bound here; the editor test below asserts the exact count of 54.
		Assert.True(DesignIntf.PropertyEditors.Count >= 54);
		Assert.NotEmpty(DesignIntf.Categories);
	}

	// The class or one of its descendants publishes the property with a value of the type.
	static bool Has(Type Class, string Name, Type PropertyType)
	{
		// GetProperties without binding flags sees only public properties. Passing typeof(object)
		// as PropertyType accepts a property of any type.
		return Class.Assembly.GetTypes().Any(T => Class.IsAssignableFrom(T) && T.GetProperties().Any(P => P.Name == Name && PropertyType.IsAssignableFrom(P.PropertyType)));
	}

	[Fact]
	public void EachPaletteClassReferenceCreatesItsClass()
	{
		new Designed();
		TForm Owner = new TForm(null);
		// IsType demands exactly InstanceType, so a reference that creates a subclass or a base
		// class fails.
		foreach (var Page in Palette.Pages)
			foreach (__na21253d601aa31a4612b438b C in Page.ComponentClasses)
				Assert.IsType(C.InstanceType, C.__n44d8890f883820620ec58307(Owner));
	}

	[Fact]
	public void CategoriesHaveTheirNamesAndClassScopedOnesNamePropertiesOfTheirClass()
	{
		new Designed();
		// Distinct and ordinal sorting make the comparison independent of registration order and
		// of repeated category names.
		Assert.Equal(new[] { "Action", "Caption", "Database", "Distances", "Grid", "Input", "Layout", "Linkage", "Localizable", "Scaling Parts", "Visual" },
			DesignIntf.Categories.Select(C => C.Category).Distinct().OrderBy(C => C, StringComparer.Ordinal).ToArray());
		var Scoped = DesignIntf.Categories.Where(C => C.ComponentClass != null).ToArray();
		Assert.Equal(5, Scoped.Length);
		// The foreach casts every filter to string, so each checked class-scoped category must
		// hold names only. TRtNumericUpDn's category is left out of this check.
		foreach (var C in Scoped.Where(C => C.ComponentClass.InstanceType != typeof(RtFloatEdit.TRtNumericUpDn)))
			foreach (string Name in C.Filters)
				Assert.True(Has(C.ComponentClass.InstanceType, Name, typeof(object)), C.ComponentClass.InstanceType.Name + "." + Name);
		Assert.Contains(DesignIntf.Categories, C => C.Category == "Linkage" && C.Filters.Contains(typeof(RtPropertyLink.TRtPropertyLinks)));
	}

	[Fact]
	public void EachEditorRegistrationNamesAnExistingPropertyAndItsClassReferenceCreatesTheEditor()
	{
		new Designed();
		Assert.Equal(54, DesignIntf.PropertyEditors.Count);
		foreach (var R in DesignIntf.PropertyEditors)
		{
			// A registration with an empty property name skips the existence check, but its editor
			// is still created below.
			if (R.PropertyName != "")
			{
				Assert.True(Has(R.ComponentClass.InstanceType, R.PropertyName, R.PropertyType), R.ComponentClass.InstanceType.Name + "." + R.PropertyName);
			}
			object Editor = ((TPropertyEditor.__n669fd21aba9707c2e809415d)R.EditorClass).__n44d8890f883820620ec58307(null, 1);
			Assert.IsType(R.EditorClass.InstanceType, Editor);
		}
		// This is sequence equality, so the order of the component editor registrations is also
		// tested.
		Assert.Equal(new[] { "TRtGraph2D:TRtGraphEditor", "TRtAxis:TRtAxisEditor", "TRtLegend:TRtLegendEditor", "TRtSeries:TRtSeriesEditor", "TRtDoubleVector:TRtVectorsEditor" },
			DesignIntf.ComponentEditors.Select(R => R.ComponentClass.InstanceType.Name + ":" + R.EditorClass.InstanceType.Name).ToArray());
		Assert.All(DesignIntf.ComponentEditors, R => Assert.True(typeof(TComponentEditor).IsAssignableFrom(R.EditorClass.InstanceType)));
	}

	[Fact]
	public void LoadingHoldsTheDemoMutexAndUnloadingClosesIt()
	{
		Type Unit = typeof(RtDesign.Units.RtDesign);
		int Held = (int)Unit.GetField("Mutex", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		Assert.NotEqual(0, Held);
		MethodInfo CloseHandle = Unit.Assembly.GetType("Borland.Vcl.Units.Windows").GetMethod("CloseHandle", BindingFlags.NonPublic | BindingFlags.Static);
		RtDesign.Units.RtDesign.Finalization();
		try
		{
			// CloseHandle on an already closed handle returns false, which shows that Finalization
			// released the mutex.
			Assert.False((bool)(LongBool)CloseHandle.Invoke(null, new object[] { Held }));
		}
		finally
		{
			// Runs in finally so that later tests still find the mutex held even if the assertion
			// fails.
			RtDesign.Units.RtDesign.Initialization();
		}
		Assert.NotEqual(0, (int)Unit.GetField("Mutex", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
	}
}
