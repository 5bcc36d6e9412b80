/*
 * Drives rounds of the game level and checks time scale, scene objects, saved counters and printed
 * lines after host commands such as click, tap and wait. Each test calls Start for a fresh program
 * with an empty prefs file, then plays through the base class. Deal rewrites a panel's result
 * label to force a true or false equation. Answer reads the shown equation and picks YES or NO.
 * Roll re-enters the level until its ad roll comes out the wanted way.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>A round (GameController, level Game), and the particle effect.</summary>
public class GameTests : Play {

	[Fact]
	public void TheRoundHoldsStillUntilTheFirstTap(){
		Start();
		Run("click Play", "wait 1");
		// Before the first tap the time scale is nearly zero, so a one-second wait moves the first
		// timer only from 10 to just under it.
		Assert.Equal(0.00001f, Time.timeScale);
		Assert.InRange(GameController.use_GameController.fl_timers[0], 9.98f, 10f);
		Assert.False(GameObject.Find("1"));
		string tap = Run("tap");
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains("Sound: audio_Start", tap);
		Assert.False(GameObject.Find("StartGamePopUp"));
		// After the tap, eight answer colliders must be enabled.
		Assert.Equal(8, GameObject.FindGameObjectsWithTag("Answer").Count(a => a.GetComponent<BoxCollider>().enabled));
	}

	[Fact]
	public void ARightAnswerOnYesOrNoCountsFlashesAndDealsANewEquation(){
		Start();
		Run("click Play", "tap", "wait 1");
		Deal(1, true);
		// Deal forces a true result, so YES is the right click and must play the right-answer
		// sound.
		Assert.Contains("Sound: audio_Right", Run("click 1/YES", "wait 0.1"));
		Assert.True(GameObject.Find("AnswerHighlight1"));
		// The first timer restarts for the new equation, so 0.1 s after the click it reads just
		// below 10.
		Assert.InRange(GameController.use_GameController.fl_timers[0], 9.8f, 9.95f);
		Deal(2, false);
		Run("click 2/NO", "wait 0.1");
		Assert.True(GameObject.Find("AnswerHighlight2"));
		// One right YES plus one right NO give two solved out of two answered.
		Assert.Equal(2, Pref("EquationSolved"));
		Assert.Equal(2, Pref("TotalEquations"));
		Run("wait 0.2");
		// After another 0.2 s the first highlight is gone while the Timer1 bar is back near full
		// scale.
		Assert.False(GameObject.Find("AnswerHighlight1"));
		Assert.InRange(GameObject.Find("Timer1").transform.localScale.y, 0.95f, 1f);
	}

	[Fact]
	public void ARightAnswerAddsFourMinusThePanelsLost(){
		Start();
		Run("click Play", "tap");
		// Score trace: right with no panel lost adds 4, panel 2 is lost, right adds 3, panel 3 is
		// lost, right adds 2, so 4 + 3 + 2 = 9.
		Answer(1, true);
		Answer(2, false);
		Answer(1, true);
		Answer(3, false);
		Answer(1, true);
		// Twenty seconds outlast every panel timer, so the results pop-up is up.
		Run("wait 20");
		Assert.Equal("Score \\n9", Show()["PopUp/label_Score"]);
	}

	[Fact]
	public void AWrongAnswerOnYesOrNoLosesThePanelAndSpeedsUp(){
		Start();
		Run("click Play", "tap");
		Deal(1, false);
		Assert.Contains("Sound: audio_False", Run("click 1/YES", "wait 0.5"));
		// Each lost panel raises the time scale by 2: from 1 to 3 here, then 5, then 7.
		Assert.Equal(3f, Time.timeScale);
		Assert.False(GameObject.Find("1"));
		Deal(2, true);
		Run("click 2/NO", "wait 0.5");
		Assert.Equal(5f, Time.timeScale);
		Assert.False(GameObject.Find("2"));
		// Wrong answers still count toward TotalEquations but not toward EquationSolved.
		Assert.Equal(0, Pref("EquationSolved"));
		Assert.Equal(2, Pref("TotalEquations"));
		// Wrong with under a second left on the panel's timer: the panel is lost once.
		Answer(4, true);
		Run("wait 0.9");
		Deal(3, false);
		// Single requires exactly one loss sound in this window, so a wrong click must not also
		// trigger a second loss for the same panel.
		Assert.Single(Regex.Matches(Run("click 3/YES", "wait 0.5"), "audio_False"));
		Assert.Equal(7f, Time.timeScale);
		// Two earlier answers, the right one on panel 4 and this wrong one give 4.
		Assert.Equal(4, Pref("TotalEquations"));
	}

	[Fact]
	public void EachPanelTimesOutOnceAfterTenSeconds(){
		Start();
		Run("click Play", "tap", "wait 9.9");
		// At 9.9 s panel 1 still stands; the next 0.7 s must hold all four timeouts and no more.
		Assert.True(GameObject.Find("1"));
		string timeout = Run("wait 0.2") + Run("wait 0.5");
		Assert.Equal(4, Regex.Matches(timeout, "audio_False").Count);
		Assert.Equal(4, Pref("TotalEquations"));
		Assert.False(GameObject.Find("4"));
	}

	[Fact]
	public void NumbersWidenAfterSixRightAnswers(){
		Start();
		Run("click Play", "tap");
		List<int> narrow = new List<int>();
		Dictionary<string, List<int>> wide = new Dictionary<string, List<int>> { { "+", new List<int>() }, { "-", new List<int>() } };
		for (int i = 0; i < 40; i++){
			var shown = Show();
			(i < 7 ? narrow : wide[shown["1/sign"]]).AddRange(new[] { int.Parse(shown["1/a"]), int.Parse(shown["1/b"]) });
			Answer(1, true);
		}
		Assert.All(narrow, x => Assert.InRange(x, 0, 9));
		// Each sign must show at least one operand of 10 or more, and none above 49.
		Assert.All(wide.Values, operands => Assert.Contains(operands, x => x >= 10));
		Assert.All(wide.Values, operands => Assert.All(operands, x => Assert.InRange(x, 0, 49)));
	}

	[Fact]
	public void TheRoundEndCountsUpTheResultsAndMarksARecord(){
		Start();
		Run("click Play", "tap");
		Answer(1, true);
		Run("wait 8");
		// Eight seconds after the right answer the results, and the Restart button with them, must
		// not be up yet.
		Assert.False(GameObject.Find("Restart"));
		Run("wait 12");
		var results = Show();
		// One right answer scores 4; one solved equation gives 0.10 per second, which matches one
		// over a ten-second round.
		Assert.Equal("Score \\n4", results["PopUp/label_Score"]);
		Assert.Equal("Equations \\n1", results["PopUp/label_Equation"]);
		Assert.Equal("Equations / sec \\n0.10", results["PopUp/label_EquationPerSecond"]);
		Assert.Equal("Best Score \\n4", results["PopUp/label_Best"]);
		// Best was 0 before, so 4 is a new record and the "new" label appears.
		Assert.Equal("new", results["PopUp/label_new"]);
		Assert.True(GameObject.Find("Restart") && GameObject.Find("Quit"));
	}

	[Fact]
	public void ATieWithTheBestIsNoRecord(){
		Start();
		Run("click Play", "tap", "wait 20");
		var results = Show();
		Assert.Equal("Best Score \\n0", results["PopUp/label_Best"]);
		// Score 0 ties the stored best of 0, so the "new" label must be absent.
		Assert.False(results.ContainsKey("PopUp/label_new"));
	}

	[Fact]
	public void TheInterstitialIsShownOnlyWhenTheRollLoadedOne(){
		Start();
		Roll(false);
		// Quit returns to the menu, so the second Roll can click Play again.
		Assert.DoesNotContain("ShowInterstitialAd", Run("tap", "wait 20", "click Quit"));
		Roll(true);
		Assert.Contains("AdMob: ShowInterstitialAd() -> shown", Run("tap", "wait 20"));
	}

	/// <summary>Enters rounds from the menu until the 20% roll in Awake did or did not load an interstitial.</summary>
	void Roll(bool loaded){
		string round = Run("click Play", "show");
		// The cap of 200 tries makes the loop end even if the wanted outcome never comes up.
		for (int i = 0; i < 200 && round.Contains("LoadInterstitialAd") != loaded; i++){
			round = Run("back", "click Play", "show");
		}
	}

	[Fact]
	public void AchievementsAndLeaderboardsWhenConnected(){
		// Seeding 99 solved and 10 games played makes the counters after this round cross the
		// values the achievements below depend on.
		ObscuredPrefs.SetInt("EquationSolved", 99);
		ObscuredPrefs.SetInt("GamesPlayed", 10);
		Start(player: "Ada");
		string round = Run("click Play", "tap");
		Assert.Contains("PlayGames: reportAchievement(cookie)", round);
		Assert.Contains("Analytics: SendView(Android - GameScene - By Ada)", round);
		Answer(1, true);
		Answer(1, true);
		round = Run("wait 3");
		// Within three seconds after the two right answers, s1 and five_plus_five are reported
		// with the cheering sound and an analytics view, but s2 is not.
		Assert.Contains("PlayGames: reportAchievement(s1)", round);
		Assert.Contains("Analytics: SendView(Ada--Achievement Unlocked--Ada # s1)", round);
		Assert.Contains("Sound: audio_Cheering", round);
		Assert.Contains("PlayGames: reportAchievement(five_plus_five)", round);
		Assert.DoesNotContain("(s2)", round);
		round = Run("wait 20");
		// The best_scores board gets total solved (99 + 2 = 101); high_score gets the round score
		// (4 + 4 = 8).
		Assert.Contains("PlayGames: submitScore(leaderboard_best_scores, 101)", round);
		Assert.Contains("PlayGames: submitScore(leaderboard_high_score, 8)", round);
	}

	[Fact]
	public void RestartQuitAndBackBeforeTheFirstTap(){
		Start();
		Run("click Play", "back");
		// Back before the first tap returns to level 0.
		Assert.Equal(0, Application.loadedLevel);
		Run("click Play", "tap", "back", "click Restart");
		Assert.Equal(1, Application.loadedLevel);
		// Restart after the back key reloads level 1 rather than quitting.
		Assert.False(Engine.quit);
		Run("wait 20", "click Restart", "show");
		Assert.Equal(1, Application.loadedLevel);
		// A restart after the results shows the start pop-up again, so the round again waits for a
		// tap.
		Assert.True(GameObject.Find("StartGamePopUp"));
		Run("tap", "wait 20", "click Quit");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void CountersAreSaved(){
		Start();
		// Entering the level twice counts two games even though the first was left before any tap.
		Run("click Play", "back", "click Play", "tap");
		Answer(1, true);
		Answer(2, false);
		Run("wait 20");
		Assert.Equal(2, Pref("Games"));
		Assert.Equal(2, Pref("GamesPlayed"));
		Assert.Equal(1, Pref("EquationSolved"));
		// Two answers plus timeouts on the three panels still standing (1, 3 and 4) give 5
		// equations.
		Assert.Equal(5, Pref("TotalEquations"));
		Assert.Equal(4, Pref("Best"));
	}

	[Fact]
	public void TheParticlesAdvanceByRealTime(){
		Start();
		Run("click Play", "wait 1");
		Assert.Equal(0.00001f, Time.timeScale);
		// The time scale is nearly zero, yet the particle time is about 1 after a one-second wait,
		// so the effect runs on unscaled time.
		Assert.InRange(GameObject.Find("Background").GetComponent<ParticleSystem>().time, 0.95f, 1.05f);
	}
}
