/*
 * Checks the main menu: saved stats, language of labels and links, the scientist list, mute,
 * sharing, Play Games and analytics calls, the banner and the back key. Some tests play a round
 * and quit back to the menu to see counters carried over.
 */
using System.Linq;
using System.Text.RegularExpressions;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>The main menu (MenuController, level MainMenu).</summary>
public class MenuTests : Play {

	static string Fixed(string text){
		// Expected Arabic text is the character-reversed string, which is what this builds.
		return new string(text.Reverse().ToArray());
	}

	[Fact]
	public void StatsShowTheSavedProgressAndVisitsAreCounted(){
		Start();
		Run("click Play", "tap");
		for (int i = 0; i < 3; i++){
			Answer(1, true);
		}
		Run("wait 20", "click Quit");
		var menu = Show();
		Assert.Equal("3", menu["label_equationsSolved"]);
		// The streak label shows the best score, 3 × 4 = 12; efficiency is 3 solved of 7 total (3
		// answers plus 4 timeouts), 42.86%.
		Assert.Equal("12", menu["label_longestStreak"]);
		Assert.Equal("42.86%", menu["label_Efficiency"]);
		// The menu is entered once at start and once on Quit, so it counts 2.
		Assert.Equal(2, Pref("Menu"));
	}

	[Fact]
	public void EfficiencyIsZeroBeforeAnyEquationIsAnswered(){
		Start();
		// With no equations counted, efficiency shows "0 %", a different format from the computed
		// percentage.
		Assert.Equal("0 %", Show()["label_Efficiency"]);
		Run("click Play", "back");
		Assert.Equal("0 %", Show()["label_Efficiency"]);
	}

	[Fact]
	public void LabelsAndRatePopUpAreInTheDeviceLanguage(){
		Start("fr_FR.UTF-8");
		var menu = Show();
		Assert.Equal(1, (int)MenuController.useMenu.i_Language);
		Assert.Equal("JOUER", menu["label_playText"]);
		Assert.Equal("Meilleur\\nscore", menu["label_longestStreakText"]);
		Assert.Contains("RateUsPopUp: Create(Notez ce jeu, ", Run("click RateUs"));
	}

	[Fact]
	public void ArabicGoesThroughArabicFixerInTheMenuAndTheResults(){
		Start("ar_EG.UTF-8");
		var menu = Show();
		Assert.Equal(2, (int)MenuController.useMenu.i_Language);
		Assert.Equal(Fixed("العب"), menu["label_playText"]);
		// Each line is reversed separately around the line break, while the title is expected as
		// given.
		Assert.Equal(Fixed("أفضل") + "\\n" + Fixed(" نتيجة"), menu["label_longestStreakText"]);
		Assert.Equal("اختبار\\nالحساب", menu["label_titleText"]);
		Run("click Play", "tap", "wait 20");
		Assert.Equal(Fixed("النتيجة") + " \\n0", Show()["PopUp/label_Score"]);
	}

	[Fact]
	public void OneScientistUnlocksPerHundredSolvedAndLockedOnesTakeNoClick(){
		ObscuredPrefs.SetInt("EquationSolved", 250);
		Start();
		var menu = Show();
		// 250 solved unlocks floor(250 / 100) = 2 scientists; the third stays locked.
		Assert.Equal("[000000]Pythagoras[-] [FF0220][570-495 BC][-]", menu["ScrollView/MathDesc2"]);
		Assert.Equal("Locked", menu["ScrollView/MathDesc3"]);
		Assert.Equal("2/50", menu["label_ScientistsSolved"]);
		// The progress bar shows the share toward the next unlock: 250 mod 100 = 50, so 0.5.
		Assert.Equal(0.5f, MenuController.useMenu.g_scientistProgress.relativeSize.x);
		Assert.Equal(new[] { 1, 1, 0 }, new[] { 1, 2, 3 }.Select(i => Pref("achievement_scientist_" + i)));
		Run("wait 0.2");
		Assert.Equal(60f, GameObject.Find("ScrollView").transform.localPosition.y);
		Assert.Contains("OpenURL", Run("click MathDesc2"));
		// A locked entry must not open a link.
		Assert.DoesNotContain("OpenURL", Run("click MathDesc3"));
	}

	[Fact]
	public void BiographyLinkOpensInTheCurrentLanguage(){
		ObscuredPrefs.SetInt("EquationSolved", 100);
		Start("fr_FR.UTF-8");
		// 100 solved unlocks the first entry, and its link uses the current language's site.
		Assert.Contains("OpenURL: https://fr.wikipedia.org/wiki/Special:Search/Thales_of_Miletus", Run("click MathDesc1"));
	}

	[Fact]
	public void MuteIsSavedRestoredOnTheNextStartAndSilencesTheGame(){
		Start();
		Run("click MuteButton");
		Assert.Equal("mute", Show()["MuteButton"]);
		Assert.Equal(1, Pref("Mute"));
		Assert.Equal(0f, NGUITools.soundVolume);
		Run("click MuteButton");
		Assert.Equal("unmutte", Show()["MuteButton"]);
		Assert.Equal(1f, NGUITools.soundVolume);
		// The third click leaves sound muted before the restart, so the fresh Start must restore
		// mute from prefs.
		Run("click MuteButton");
		Start();
		Assert.Equal("mute", Show()["MuteButton"]);
		Assert.Equal(0f, NGUITools.soundVolume);
		// While muted, a whole round prints no sound lines.
		Assert.DoesNotContain("Sound:", Run("click Play", "tap", "wait 20"));
	}

	[Fact]
	public void PlayLoadsTheGame(){
		Start();
		Run("click Play", "show");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(GameController.use_GameController);
	}

	[Fact]
	public void RateUsOpensThePopUpWithTheStoreLink(){
		Start();
		Assert.Contains("RateUsPopUp: Create(Rate this game, If you enjoy the game, please take a moment to rate it. Thanks for your support!, https://play.google.com/store/apps/details?id=", Run("click RateUs"));
	}

	[Fact]
	public void AchievementsAndLeaderboards(){
		ObscuredPrefs.SetInt("EquationSolved", 30);
		ObscuredPrefs.SetInt("Best", 12);
		Start();
		Assert.Contains("PlayGames: showAchievementsUI", Run("click ShowAchievements"));
		string shown = Run("click ShowLeaderBoard");
		// The leaderboard click first submits total solved (30) and best (12), in that order, then
		// opens the board UI.
		Assert.Contains("PlayGames: submitScore(leaderboard_best_scores, 30)\nPlayGames: submitScore(leaderboard_high_score, 12)\nPlayGames: showLeaderBoardsUI", shown);
	}

	[Fact]
	public void ScreenshotIsSharedToTwitterAndFacebook(){
		Start();
		Assert.Contains(", 720x1280 screenshot, twi)", Run("click Twitter"));
		Assert.Contains(", 720x1280 screenshot, face)", Run("click Facebook"));
	}

	[Fact]
	public void SignedInThePlayerIsNamedAndWelcomedHome(){
		string start = Start(player: "Ada");
		Assert.Contains("Analytics: SendView(Android - MainMenu - By Ada)", start);
		Assert.Contains("Analytics: SendView(Ada--Number of Times Entered Main Menu--1)", start);
		string again = Run("click Play", "tap", "wait 20", "click Quit", "wait 1");
		// Back at the menu the already signed-in player is not connected again, and welcome_home
		// is reported.
		Assert.DoesNotContain("connect", again);
		Assert.Contains("PlayGames: reportAchievement(welcome_home)", again);
	}

	[Fact]
	public void SignedOutThePlayerIsUnknownAndNoAchievementIsReported(){
		ObscuredPrefs.SetInt("GamesPlayed", 10);
		string start = Start();
		Assert.Contains("PlayGames: connect -> sign-in failed", start);
		Assert.Contains("Analytics: SendView(Android - MainMenu - By Unknown)", start);
		Assert.Contains("Analytics: SendView(Unknown--Number of Times Entered Main Menu--1)", start);
		string round = Run("click Play", "tap", "wait 20", "click Quit", "wait 1");
		// GamesPlayed is seeded at 10, yet signed out, no achievement or score is reported.
		Assert.Contains("Analytics: SendView(Android - GameScene - By Unkown)", round);
		Assert.DoesNotContain("reportAchievement", round);
		Assert.DoesNotContain("submitScore", round);
	}

	[Fact]
	public void BannerIsMadeOnceHiddenInPlayAndShownOnALossAndOnTheMenu(){
		string output = Start();
		Assert.True(MenuController.banner1.IsOnScreen);
		output += Run("click Play", "tap");
		Assert.False(MenuController.banner1.IsOnScreen);
		output += Run("wait 20");
		Assert.True(MenuController.banner1.IsOnScreen);
		output += Run("click Quit", "show");
		Assert.True(MenuController.banner1.IsOnScreen);
		// One banner is created across the start, the round and the return, and only its
		// visibility changes.
		Assert.Single(Regex.Matches(output, "CreateAdBanner"));
	}

	[Fact]
	public void BackKeyQuits(){
		Start();
		Run("back");
		Assert.True(Engine.quit);
	}
}
