/*
 * Reads the FPS figure printed after 0.6 s and checks that it lies between 1 and the cap plus one,
 * or 1000 when ForceMaxFPS is -1.
 */
using System.Text.RegularExpressions;
using Xunit;

public class ShowFramesTests : Game
{
	[Theory]
	[InlineData("-1", 1000)]
	[InlineData("20", 21)]
	public void ShowsTheFramesPerSecondUpToTheCap (string cap, int most)
	{
		Start("ShowFrames", "ForceMaxFPS=" + cap);
		int fps = int.Parse(Regex.Match(Run("wait 0.6"), @"FPS: (-?\d+)").Groups[1].Value);
		Assert.InRange(fps, 1, most);
	}
}
