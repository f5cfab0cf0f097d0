using System.Linq;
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
		Assert.True(DesignIntf.PropertyEditors.Count >= 54);
		Assert.NotEmpty(DesignIntf.Categories);
	}
}
