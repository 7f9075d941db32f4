/*
 * Checks that one call to guiControl.buttoncalculations leaves its four static results at fixed
 * values.
 */
using Xunit;

public class GuiControlTests
{
	[Fact]
	public void ButtonCalculationsChainTheirValues ()
	{
		guiControl.buttoncalculations (200, 50, 1000, 500);

		Assert.Equal (4, guiControl.xval);
		Assert.Equal (100, guiControl.xdashval);
		Assert.Equal (5, guiControl.ydashval);
		Assert.Equal (20, guiControl.zval);
	}
}
