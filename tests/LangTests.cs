/*
 * Checks language choice: the first start follows the system culture, a saved choice wins after a
 * restart, and every language table matches the first in size with no empty text.
 */
using System.Globalization;
using System.Linq;
using Xunit;

public class LangTests : HostTest {

	[Fact]
	public void FirstStartFollowsTheSystemThenTheSavedChoice () {
		CultureInfo.CurrentCulture = new CultureInfo ("ko-KR");
		Host.Start ();
		Run ("wait 2");
		Assert.EndsWith ("싱글 플레이", Label ("VerLabel"));
		Run ("LangManager.LangChangeGER\nwait 2");
		Assert.EndsWith ("Einzelspiel", Label ("VerLabel"));
		Host.Start ();
		Run ("wait 2");
		Assert.EndsWith ("Einzelspiel", Label ("VerLabel"));
		// A missing key yields an empty string.
		Assert.Equal ("", LangManager.LM.getLang ("nokey"));
	}

	[Fact]
	public void EveryLanguageHasEveryTextAndBotNames () {
		int count = LangManager.LM.Lang [0].Count;
		foreach (string change in new[] { "US", "KR", "JP", "TH", "ID", "GER" }) {
			Run ("LangManager.LangChange" + change);
			Assert.Equal (count, LangManager.LM.Lang [LangManager.LangType].Count);
			Assert.DoesNotContain ("", LangManager.LM.Lang [LangManager.LangType].Values);
			Assert.NotEmpty (LangManager.LM.getAINAME ());
		}
		// The last change was to German, so key 101 reads in German.
		Assert.Equal ("Bett", LangManager.LM.getLang ("101"));
	}
}
