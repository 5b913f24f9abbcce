/*
 * A fresh start shows single play, level 1, no gold and no round timer.
 */
using Xunit;

public class StartTests : HostTest {

	[Fact]
	public void StartShowsTheHud () {
		Run ("wait 2");
		Assert.Equal ("Ping: 0ms, 1.0 Ver, Single Play", Label ("VerLabel"));
		Assert.Equal ("Lv.1", Label ("LevelLabel"));
		Assert.Equal ("0", Label ("GoldText"));
		Assert.Null (Label ("TimeLabel"));
	}
}
