/*
 * Runs one round of a timed true-or-false arithmetic game on four answer panels, each showing a
 * sum or difference whose shown result may or may not be correct. Awake counts sessions and sets
 * up ads, analytics and audio, Start freezes time and fills every panel, and the first tap in
 * Update unfreezes play. From then on, Update counts down each panel's timer, retires expired
 * panels and slides removed ones away. The public True and Wrong handlers judge the player's
 * choice against the recomputed answer, then either refresh the panel and add to the score or
 * retire the panel, and each retirement raises Time.timeScale so the remaining timers run faster.
 * Once all four panels are inactive, Lost starts a chain of coroutines that counts the results up
 * on screen, stores the best score and submits leaderboard scores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using CodeStage.AntiCheat.ObscuredTypes;


#region - Game Controller Class -


/// <summary>
/// Main game Controller.
/// </summary>

public class GameController : MonoBehaviour
{

    //STATIC Variables
    private const string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";
    string LEADERBOARD_NAME = "leaderboard_best_scores";

    //PUBLIC VARIABLES
    public UILabel[] FirstFormula;
    /// <summary>
    /// Each of the four formula label arrays uses the same slots: [0] is the left operand, [1] the
    /// right operand, [2] the shown result and [3] the operator text. The answer checks parse these
    /// texts back into ints, so slots 0 to 2 must always hold plain integers.
    /// </summary>
    public UILabel[] SecondFormula;
    public UILabel[] ThirdFormula;
    public UILabel[] FourthFormula;
    /// <summary>
    /// Panels are indexed 0 to 3, and that index also selects the matching formula array, timer,
    /// sign and removal entries. TimeToDisablePanel reads exactly four entries to decide that the
    /// round is lost.
    /// </summary>
    public GameObject[] AnswerPanels;
    /// <summary>
    /// Each panel has two timer sprites: panel k uses entries 2k and 2k+1, so panel 2 uses 4 and 5.
    /// </summary>
    public GameObject[] g_TimerSprites;
    /// <summary>
    /// Per-panel countdown in scaled seconds. Each new formula sets it to 10, and DisablePanel
    /// retires the panel once the value drops below zero.
    /// </summary>
    public float[] fl_timers;
    /// <summary>
    /// While an entry is true, Timers() subtracts the frame's scaled delta from the matching
    /// fl_timers entry.
    /// </summary>
    public bool[] b_startTimers;
    /// <summary>
    /// Operator of each panel: 0 is plus and 1 is minus. It is set together with the formula, and
    /// the answer checks read it to recompute the true result.
    /// </summary>
    public int[] sign;
    /// <summary>
    /// Number of panels lost this round. UpdateScore awards 4 minus this count for each correct
    /// answer.
    /// </summary>
    public int i_panelsDeactivated;
    public GameObject g_PopUp;
    public GameObject g_StartGamePopUp;
    public GameObject[] g_MainMenuButtons;
    public UILabel label_Score;
    public UILabel label_Best;
    public UILabel label_Equation;
    public UILabel label_EquationPerSecond;
    public GameObject label_new;
    /// <summary>
    /// Real seconds since the first tap, independent of timeScale. Lost divides by it to get
    /// equations per second.
    /// </summary>
    private ObscuredFloat fl_timeSurvived;
    public AudioClip audio_Right;
    public AudioClip audio_False;
    public AudioClip audio_Lost;
    public AudioClip audio_Start;
    public AudioClip audio_Cheering;
    public AudioClip audio_coinSound;
    public GameObject[] g_AnswerHighlight;
    /// <summary>
    /// Yes/no buttons, two per panel at 2k and 2k+1. DisablePanel hides a panel's pair when its
    /// timer runs out.
    /// </summary>
    public GameObject[] g_NoYes;
    public GameObject g_BackGreen;
    public GameObject g_RedGreen;
    public GoogleMobileAdBanner banner2;

    //STATIC VARIABLES
    public static GameController use_GameController;

    //PRIVATE VARIABLES
    ObscuredInt rightAnswers;
    /// <summary>
    /// Score for this round, raised only through UpdateScore.
    /// </summary>
    private ObscuredInt i_Score;
    /// <summary>
    /// True from the first tap until Lost, and gates the fl_timeSurvived accumulation in Update.
    /// </summary>
    private bool b_StartTime;
    /// <summary>
    /// Accumulates scaled time. Update runs the achievement check when it passes 2 while the play
    /// service is connected.
    /// </summary>
    private float fl_timerToCheckAchievement;
    /// <summary>
    /// Stays true until the first tap starts play. Escape returns to scene 0 only while it is still
    /// true.
    /// </summary>
    private bool b_startButton=true; 
    /// <summary>
    /// Per-panel flag that makes RemoveObject slide the panel to the right. RemoveObject clears the
    /// flag after about one real second.
    /// </summary>
    public bool[] b_Remove;
    /// <summary>
    /// Real seconds each panel has been sliding. The value is reset to 0 when the slide ends.
    /// </summary>
    public float[] fl_TimeToRemove;
    /// <summary>
    /// Correct answers this round. It is counted up on the results popup and divided by
    /// fl_timeSurvived.
    /// </summary>
    private int i_EquationsSolvedThisRound;   
    /// <summary>
    /// Set only when Awake's 20% roll loads an interstitial. Lost shows the ad only in that case.
    /// </summary>
    private bool showAd;
    /// <summary>
    /// Set by Lost so that Update stops hiding the banner that Lost has just shown.
    /// </summary>
    private bool hasLost;
    /// <summary>
    /// Equations per second computed in Lost; for example, 12 solved over 30 real seconds gives
    /// 0.4.
    /// </summary>
    public float equationpersec;



    /// <summary>
    /// the Awake method, to declare variables and 
    /// deactivate certain objects.
    /// </summary>

    void Awake()
    {
        //DEACTIVATING MAIN MENU BUTTONS.
        g_MainMenuButtons[0].SetActive(false);
        // The menu buttons stay hidden through play and the results count-up. CounterForBestScore
        // re-enables them at the very end.
        g_MainMenuButtons[1].SetActive(false);
        if (!ObscuredPrefs.HasKey("Games"))
            ObscuredPrefs.SetInt("Games", 0);

        // Counts every time the scene wakes. On the very first run the key is created as 0 and
        // immediately becomes 1.
        ObscuredPrefs.SetInt("Games", (ObscuredPrefs.GetInt("Games") + 1));

        //STOPPING THE TIME.
        b_StartTime = false;

        // Cleared first so that a reloaded scene does not carry over a previous roll.
        showAd = false;
        SA_Singleton<AndroidAdMobController>.instance.SetInterstisialsUnitID("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        int randomNumber = UnityEngine.Random.Range(0, 100);
        // Random.Range(0, 100) returns 0 to 99, so values 0 to 19 give a 20% chance of loading an
        // interstitial for this round.
        if (randomNumber < 20)
        {
            SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();
            showAd = true;
        }
        label_new.SetActive(false);

        // When connected, the analytics views carry the player's name and lifetime counters;
        // otherwise they use a fixed placeholder name.
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            SA_Singleton<GooglePlayManager>.instance.reportAchievement("cookie");
            SA_Singleton<GooglePlayManager>.instance.revealAchievement("cookie");

            SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Android - GameScene - By " + SA_Singleton<GooglePlayManager>.instance.player.name);
            SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Equations Solved--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # " + ObscuredPrefs.GetInt("EquationSolved").ToString());
            SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Number Of Times Entered Game--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # " + ObscuredPrefs.GetInt("Games").ToString());
        }
        else
        {
            SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Android - GameScene - By Unkown");
            SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Unkown--Games Played--Unkown # " + ObscuredPrefs.GetInt("EquationSolved").ToString());
            SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Unkown--Number Of Times Entered Game--Unkown # " + ObscuredPrefs.GetInt("Games").ToString());
        }

        //IF IS NOT SINGELTON.
        if (use_GameController) { return; }
        else { use_GameController = this; }
        
        //DECLARING VARIABLES
        i_panelsDeactivated = 0;
        // Reached only when use_GameController is unset or refers to a destroyed object, because
        // Unity objects test false once destroyed, so a scene reload initialises again. A second
        // live instance returns before this point, after the counter, ad and analytics steps above
        // have already run.
        rightAnswers = 0;
        // Resets the scale in case the previous round left it raised. Start then freezes it until
        // the first tap.
        Time.timeScale = 1;
        i_EquationsSolvedThisRound=0;

        //COUNTING GAMES PLAYED
        if (!ObscuredPrefs.HasKey("GamesPlayed"))
        {
            // The first recorded game stores 1; every later one adds 1. CheckAchievementProgress
            // compares this value against its thresholds.
            ObscuredPrefs.SetInt("GamesPlayed", 1);
        }
        else
        {
            ObscuredPrefs.SetInt("GamesPlayed", (ObscuredPrefs.GetInt("GamesPlayed") + 1));
        }

        // The AudioSource is enabled only when Mute is 0, and any other value disables it. Every
        // PlayOneShot in this class goes through that same source.
        if (ObscuredPrefs.GetInt("Mute") == 0)
        {
            GetComponent<AudioSource>().enabled = true;
        }
        else
        {
            GetComponent<AudioSource>().enabled = false;
        }

    }
    /// <summary>
    /// Briefly shows an effect object.
    /// </summary>
    /// <returns>The effect.</returns>
    /// <param name="theObject">The Object Created.</param>
    IEnumerator InstantiateEffect(GameObject theObject)
    {
        // WaitForSeconds counts scaled time, so at timeScale 3 this 0.2 second flash lasts about
        // 0.07 real seconds.
        theObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        theObject.SetActive(false);

    }
    IEnumerator InstantiateEffectScientist(GameObject theObject)
    {
        // Same on/off flash as InstantiateEffect, but held for one scaled second. It is used for
        // the achievement effect.
        theObject.SetActive(true);
        yield return new WaitForSeconds(1);
        theObject.SetActive(false);

    }
   
        //  0 is +
        // 1 is -

    /// <summary>
    /// Start  method
    /// </summary>

    void Start()                                                   //STARTING EQUATIONS WITH + ONLY.
    {
        // Hides the menu's banner, if shown, before the game screen appears.
        if (MenuController.banner1.IsOnScreen)
        {
            MenuController.banner1.Hide();
        }
        
       
        // A near-zero scale keeps the timers and tweens almost still while the start popup waits
        // for the first tap. Update restores the scale to 1.
        Time.timeScale = 0.00001f;
        // Every panel starts with an addition. Minus formulas appear only through the Choose
        // methods after a correct answer.
        NewFirstFormulaPlus();
        NewSecondFormulaPlus();
        NewThirdFormulaPlus();
        NewFourthFormulaPlus();

    }
    /// <summary>
    /// Hides the banner when destroyed.
    /// </summary>
    void OnDestroy()
    {
        // The banner is a static owned by MenuController, so it is hidden whenever this scene's
        // controller goes away.
        MenuController.banner1.Hide();
    }

    /// <summary>
    /// Update  method
    /// </summary>
    void Update()
    {
        #region Starting game event

        //IF BUTTON ALREADY WAS PRESSED FIRST TIME
        if (Input.GetMouseButtonDown(0) && b_startButton)
        {
            // This block runs once, on the first tap, because b_startButton is cleared inside it.
            MenuController.banner1.Hide();
            audio.PlayOneShot(audio_Start);
            b_startButton = false;
            //STARTING TIME.
            Time.timeScale = 1;

            // The start popup is closed and the survival clock starts on the same frame that time
            // resumes.
            g_StartGamePopUp.SetActive(false);

            //STARTING THE COUNTER
            b_StartTime = true;

            //ACTIVATING ALL PANELS.
            for (int i = 0; i < AnswerPanels.Length; i++)
            {
                // All panels are made active here. Lost fires later, once all four are inactive
                // again.
                AnswerPanels[i].SetActive(true);
            }

            //GETTING TAG TO ACTIVATE COLLIDER
            foreach (GameObject answer in GameObject.FindGameObjectsWithTag("Answer"))
            {
                // Colliders on every object tagged Answer are enabled so the yes/no taps register.
                // Each tagged object is expected to carry a BoxCollider.
                answer.GetComponent<BoxCollider>().enabled = true;
            }
        }
        #endregion

        //STARTING ALL CALLS OF TIMERS, BY CALLING THE FUNCTION.
        Timers();

        //CHECKING IF A PANEL IS DEACTIVATHED BASED ON ITS TIMER.
        DisablePanel();

        //CHECKING IF WE HAVE ANY PANEL SHOULD BE REMOVED
        RemoveObject();

        //STARTING A TIMER TO CHECK FOR ACHIEVEMENTS
        fl_timerToCheckAchievement += Time.deltaTime;


        // The counter resets only while connected. Offline it keeps growing, so the check runs on
        // the first frame after a connection appears.
        if (fl_timerToCheckAchievement > 2f)
        {
            if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
            {
                fl_timerToCheckAchievement = 0;
                // Runs as a coroutine because the check pauses between groups of tiers.
                StartCoroutine(CheckScientistProgress());
            }
        }

        // Keeps the menu banner hidden during play. Once hasLost is set, the Show call in Lost
        // stays in effect.
        if (MenuController.banner1.IsLoaded && MenuController.banner1.IsOnScreen && !hasLost)
        {
            MenuController.banner1.Hide();
        }

        //IF USER PRESSED THE BACK BUTTON
        if (Input.GetKeyDown(KeyCode.Escape) && b_startButton)
        {
            // Escape loads scene 0 only before the first tap, while b_startButton is still true.
            Application.LoadLevel(0);
        }

        //IF SURVIVED TIME IS GREATER THAN 0
        if (b_StartTime)
        {
            // deltaTime is already scaled, so dividing by timeScale gives real time. For example,
            // a 1/60 s frame at scale 3 has a deltaTime of 0.05 and adds 0.0167.
            fl_timeSurvived += Time.deltaTime / Time.timeScale;
        }

        
    }

    /// <summary>
    /// Check for scientist progress
    /// </summary>
    /// <returns></returns>
    public IEnumerator CheckScientistProgress()
    {
        
            // Each tier unlocks once. It needs lifetime EquationSolved above its threshold and its
            // prefs flag, keyed by the menu's achievement list entry, still at 0. It then sets the
            // flag, reports and reveals the achievement, logs a view and plays the cheer. For
            // example, with 250 solved, s1 and s2 fire on the first pass and are skipped
            // afterwards.
            if (ObscuredPrefs.GetInt("EquationSolved") > 100 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[0]) == 0)
            {
                
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[0], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s1");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s1");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s1");
                UnlockedAchievement();
            }
            // Tiers follow one pattern: list index k maps to achievement s(k+1) with threshold
            // 100·(k+1), so index 1 is s2 above 200 and index 24 is s25 above 2500.
            if (ObscuredPrefs.GetInt("EquationSolved") > 200 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[1]) == 0)
            {
                
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[1], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s2");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s2");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s2");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 300 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[2]) == 0)
            {
                
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[2], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s3");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s3");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s3");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 400 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[3]) == 0)
            {
                
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[3], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s4");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s4");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s4");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 500 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[4]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[4], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s5");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s5");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s5");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 600 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[5]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[5], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s6");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s6");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s6");
                UnlockedAchievement();
            }
            // These pauses spread the checks over several frames. They count scaled time, so they
            // shorten as timeScale rises.
            yield return new WaitForSeconds(0.3f);
            if (ObscuredPrefs.GetInt("EquationSolved") > 700 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[6]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[6], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s7");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s7");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s7");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 800 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[7]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[7], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s8");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s8");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s8");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 900 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[8]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[8], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s9");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s9");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s9");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 1000 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[9]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[9], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s10");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s10");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s10");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 1100 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[10]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[10], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s11");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s11");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s11");
                UnlockedAchievement();
            }
            yield return new WaitForSeconds(0.3f);
            if (ObscuredPrefs.GetInt("EquationSolved") > 1200 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[11]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[11], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s12");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s12");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s12");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 1300 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[12]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[12], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s13");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s13");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s13");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 1400 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[13]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[13], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s14");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s14");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s14");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 1500 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[14]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[14], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s15");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s15");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s15");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 1600 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[15]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[15], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s16");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s16");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s16");
                UnlockedAchievement();
            }
            yield return new WaitForSeconds(0.3f);
            if (ObscuredPrefs.GetInt("EquationSolved") > 1700 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[16]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[16], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s17");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s17");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s17");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 1800 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[17]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[17], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s18");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s18");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s18");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 1900 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[18]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[18], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s19");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s19");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s19");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 2000 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[19]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[19], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s20");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s20");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s20");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 2100 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[20]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[20], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s21");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s21");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s21");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 2200 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[21]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[21], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s22");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s22");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s22");
                UnlockedAchievement();
            }
            yield return new WaitForSeconds(0.1f);
            if (ObscuredPrefs.GetInt("EquationSolved") > 2300 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[22]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[22], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s23");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s23");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s23");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 2400 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[23]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[23], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s24");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s24");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s24");
                UnlockedAchievement();
            }
            if (ObscuredPrefs.GetInt("EquationSolved") > 2500 && ObscuredPrefs.GetInt(MenuController.useMenu.s_AchievementList[24]) == 0)
            {
                ObscuredPrefs.SetInt(MenuController.useMenu.s_AchievementList[24], 1);
                SA_Singleton<GooglePlayManager>.instance.reportAchievement("s25");
                SA_Singleton<GooglePlayManager>.instance.revealAchievement("s25");
                SA_Singleton<AndroidGoogleAnalytics>.instance.SendView(SA_Singleton<GooglePlayManager>.instance.player.name + "--Achievement Unlocked--" + SA_Singleton<GooglePlayManager>.instance.player.name + " # s25");
                UnlockedAchievement();
            }
      // Games-played achievements are reported on every pass, with no local flag, after all
      // solved-count tiers have been checked.
      CheckAchievementProgress();
 
    }
    /// <summary>
    /// Unlocked achievement
    /// </summary>
    public void UnlockedAchievement()
    {
        // The one-second flash and the cheer both play for each tier unlocked in a pass.
        StartCoroutine(InstantiateEffectScientist(g_RedGreen));
        audio.PlayOneShot(audio_Cheering);
    }
    /// <summary>
    /// Check for achievement progress
    /// </summary>
    public void CheckAchievementProgress()
    {
        // Thresholds are strict: the 11th game is the first to pass this one, and the 51st and
        // 101st pass the next two.
        if (ObscuredPrefs.GetInt("GamesPlayed") > 10)
        {
            SA_Singleton<GooglePlayManager>.instance.reportAchievement("five_plus_five");
            SA_Singleton<GooglePlayManager>.instance.revealAchievement("five_plus_five");
        }

        if (ObscuredPrefs.GetInt("GamesPlayed") > 50)
        {
            SA_Singleton<GooglePlayManager>.instance.reportAchievement("reach_fifty_games");
            SA_Singleton<GooglePlayManager>.instance.revealAchievement("reach_fifty_games");
        }
        if (ObscuredPrefs.GetInt("GamesPlayed") > 100)
        {
            SA_Singleton<GooglePlayManager>.instance.reportAchievement("reach_hundred_games");
            SA_Singleton<GooglePlayManager>.instance.revealAchievement("reach_hundred_games");
        }
    }

    /// <summary>
    /// Removes the object.
    /// </summary>
    /// <returns>The object.</returns>
    void RemoveObject()
    {
        // A flagged panel slides right for a little over one real second. The timer adds real time
        // (deltaTime / timeScale), while Translate uses scaled deltaTime, so the panel moves
        // roughly timeScale units.
        if (b_Remove[0])
        {

            fl_TimeToRemove[0] += Time.deltaTime * (1 / Time.timeScale);
            // Setting runOnlyOnce on the panel's anchor, and on its TimerSprite child below, keeps
            // the anchors from re-pinning them each frame, so the translation can move them.
            AnswerPanels[0].GetComponent<UIAnchor>().runOnlyOnce = true;
            g_TimerSprites[0].SetActive(false);
            g_TimerSprites[1].SetActive(false);
            AnswerPanels[0].transform.Translate(Vector3.right * Time.deltaTime * 1);
            AnswerPanels[0].transform.FindChild("TimerSprite").GetComponent<UIAnchor>().runOnlyOnce = true;
            // After one real second the slide stops and the timer returns to 0, ready for a later
            // removal.
            if (fl_TimeToRemove[0] > 1)
            {
                b_Remove[0] = false;
                fl_TimeToRemove[0] = 0;
            }

        }

        // Panel 1 follows the same steps, hiding its timer sprites 2 and 3.
        if (b_Remove[1])
        {
            fl_TimeToRemove[1] += Time.deltaTime * (1 / Time.timeScale);
            AnswerPanels[1].GetComponent<UIAnchor>().runOnlyOnce = true;
            AnswerPanels[1].transform.Translate(Vector3.right * Time.deltaTime * 1);
            AnswerPanels[1].transform.FindChild("TimerSprite").GetComponent<UIAnchor>().runOnlyOnce = true;
            g_TimerSprites[2].SetActive(false);
            g_TimerSprites[3].SetActive(false);
            if (fl_TimeToRemove[1] > 1)
            {
                b_Remove[1] = false;
                fl_TimeToRemove[1] = 0;
            }
        }

        // Panel 2 follows the same steps, hiding its timer sprites 4 and 5.
        if (b_Remove[2])
        {
            fl_TimeToRemove[2] += Time.deltaTime * (1 / Time.timeScale);
            AnswerPanels[2].GetComponent<UIAnchor>().runOnlyOnce = true;
            AnswerPanels[2].transform.Translate(Vector3.right * Time.deltaTime * 1);
            g_TimerSprites[4].SetActive(false);
            g_TimerSprites[5].SetActive(false);
            AnswerPanels[2].transform.FindChild("TimerSprite").GetComponent<UIAnchor>().runOnlyOnce = true;
            if (fl_TimeToRemove[2] > 1)
            {
                b_Remove[2] = false;
                fl_TimeToRemove[2] = 0;
            }
        }

        // Panel 3 follows the same steps, hiding its timer sprites 6 and 7.
        if (b_Remove[3])
        {
            fl_TimeToRemove[3] += Time.deltaTime * (1 / Time.timeScale);
            AnswerPanels[3].GetComponent<UIAnchor>().runOnlyOnce = true;
            AnswerPanels[3].transform.Translate(Vector3.right * Time.deltaTime * 1);
            g_TimerSprites[6].SetActive(false);
            g_TimerSprites[7].SetActive(false);
            AnswerPanels[3].transform.FindChild("TimerSprite").GetComponent<UIAnchor>().runOnlyOnce = true;
           
            if (fl_TimeToRemove[3] > 1)
            {
                b_Remove[3] = false;
                fl_TimeToRemove[3] = 0;
            }
        }

    }

    /// <summary>
    /// Restart this level.
    /// </summary>

    public void Restart()
    {
        // Reloading the current scene builds a fresh controller, which runs Awake and Start again.
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Quit this level.
    /// </summary>

    public void Quit()
    {
        // Returns to the menu scene by name. Restart reloads this scene by index instead.
        Application.LoadLevel("MainMenu");
    }

    /// <summary>
    /// Updates the equation solved.
    /// </summary>

    public void UpdateEquationSolved()
    {
        // Adds to both the lifetime total in prefs, which drives achievements and a leaderboard,
        // and the per-round count shown on the results popup.
        ObscuredPrefs.SetInt("EquationSolved", ObscuredPrefs.GetInt("EquationSolved") + 1);
        i_EquationsSolvedThisRound++;
    }

    /// <summary>
    /// Updates the total equation.
    /// </summary>

    public void UpdateTotalEquation()
    {
        // Incremented for every resolved equation, whether right, wrong or timed out.
        ObscuredPrefs.SetInt("TotalEquations", ObscuredPrefs.GetInt("TotalEquations") + 1);
    }

    #region Choosing New + or - Functions

    /// <summary>
    /// Chooses the first formula to be a plus or minus.
    /// </summary>

    void ChooseFirst()
    {
        // Values 0 to 49 pick plus and 50 to 99 pick minus, an even split. The chosen method also
        // restarts the panel's timer.
        int j_symbolRandomNumber = UnityEngine.Random.Range(0, 100);

        if (j_symbolRandomNumber < 50)
        {
            NewFirstFormulaPlus();
        }
        else
        {
            NewFirstFormulaMinus();
        }

    }

    /// <summary>
    /// Chooses the second formula to be a plus or minus.
    /// </summary>

    void ChooseSecond()
    {
        // Same even split between plus and minus for panel 1.
        int j_symbolRandomNumber = UnityEngine.Random.Range(0, 100);

        if (j_symbolRandomNumber < 50)
        {
            NewSecondFormulaPlus();
        }
        else
        {
            NewSecondFormulaMinus();
        }


    }

    /// <summary>
    /// Chooses the third formula to be a plus or minus.
    /// </summary>

    void ChooseThird()
    {
        // Same even split between plus and minus for panel 2.
        int j_symbolRandomNumber = UnityEngine.Random.Range(0, 100);

        if (j_symbolRandomNumber < 50)
        {
            NewThirdFormulaPlus();
        }
        else
        {
            NewThirdFormulaMinus();
        }

    }

    /// <summary>
    /// Chooses the fourth formula to be a plus or minus.
    /// </summary>

    void ChooseFourth()
    {
        // Same even split between plus and minus for panel 3.
        int j_symbolRandomNumber = UnityEngine.Random.Range(0, 100);

        if (j_symbolRandomNumber < 50)
        {
            NewFourthFormulaPlus();
        }
        else { NewFourthFormulaMinus(); }
    }
    #endregion

    #region Score Methods

    void UpdateScore()
    {
        // Awards 4 minus the number of lost panels. For example, with two panels gone a correct
        // answer adds 2.
        if (i_panelsDeactivated == 0)
        {
            i_Score = i_Score + 4;
        }

        if (i_panelsDeactivated == 1)
        {
            i_Score = i_Score + 3;
        }

        if (i_panelsDeactivated == 2)
        {
            i_Score = i_Score + 2;
        }

        if (i_panelsDeactivated == 3)
        {
            i_Score = i_Score + 1;
        }
    }

    /// <summary>
    /// Tells the player that they lost.
    /// </summary>
    /// <returns>waits for some time.</returns>
    IEnumerator Lost()
    {
        // The survival clock stops first, so the per-second rate uses only the time up to the
        // loss.
        b_StartTime = false;
        audio.PlayOneShot(audio_Lost);
        MenuController.banner1.Show();
        hasLost = true;

        // The interstitial is shown only when Awake's 20% roll loaded one.
        if (showAd)
        {
            SA_Singleton<AndroidAdMobController>.instance.ShowInterstitialAd();
        }

        // This wait counts scaled time. After four panel losses timeScale is at least 5, so it
        // lasts at most 0.2 real seconds.
        yield return new WaitForSeconds(1);
        // Language 2 routes every text through ArabicFixer for right-to-left shaping. All labels
        // set here and in the counters follow the same split.
        if (MenuController.useMenu.i_Language == 2)
        {


            // Labels start at 0 and the counter coroutines fill them in.
            label_Score.text = ArabicSupport.ArabicFixer.Fix(Language.Get("SCORE_TEXT"), true, true) + " \n" + "0";

            label_Equation.text = ArabicSupport.ArabicFixer.Fix(Language.Get("EQUATIONS_TEXT"), true, true) + " \n" + "0";

            label_EquationPerSecond.text = ArabicSupport.ArabicFixer.Fix(Language.Get("EQUATIONS_PER_SECOND"), true, true) + " \n" + "0";
        }
        else
        {
            label_Score.text = Language.Get("SCORE_TEXT") + " \n" + "0";

            label_Equation.text = Language.Get("EQUATIONS_TEXT") + " \n" + "0";

            label_EquationPerSecond.text = Language.Get("EQUATIONS_PER_SECOND") + " \n" + "0";
        }
        g_PopUp.SetActive(true);
        // Starts a chain: score, then equations, then equations per second, then best score. Each
        // counter starts the next once it finishes.
        StartCoroutine(CounterForScore(i_Score, label_Score, "Score"));

        // For example, 12 solved over 30 real seconds gives 0.4. The value is passed later to
        // CounterForEquationsSolvedPerSec.
        equationpersec = ((float)i_EquationsSolvedThisRound) / (float)fl_timeSurvived;
        // On the first round ever, the score becomes the best outright and the new-record label
        // stays hidden.
        if (!ObscuredPrefs.HasKey("Best"))
        {
            ObscuredPrefs.SetInt("Best", i_Score);
            if (MenuController.useMenu.i_Language == 2)
            {
                label_Best.text = ArabicSupport.ArabicFixer.Fix(Language.Get("BEST_SCORE_TEXT"), true, true) + " \n" + "0";
            }
            else
            {
                label_Best.text = Language.Get("BEST_SCORE_TEXT") + " \n" + "0";
            }

        }
        else
        {
            int tempScore = i_Score;

            // Only a strictly higher score replaces the stored best and shows label_new; a tie
            // keeps the old best.
            if (tempScore > ObscuredPrefs.GetInt("Best"))
            {
                
               //increase best score
                ObscuredPrefs.SetInt("Best", tempScore);
                label_new.SetActive(true);
                if (MenuController.useMenu.i_Language == 2)
                {
                    // Every branch resets the best label to 0. CounterForBestScore later counts it
                    // up to the stored value.
                    label_Best.text = ArabicSupport.ArabicFixer.Fix(Language.Get("BEST_SCORE_TEXT"), true, true) + " \n" + "0";
                }
                else
                {
                    label_Best.text = Language.Get("BEST_SCORE_TEXT") + " \n" + "0";
                }
            }
            else
            {
                if (MenuController.useMenu.i_Language == 2)
                {
                    label_Best.text = ArabicSupport.ArabicFixer.Fix(Language.Get("BEST_SCORE_TEXT"), true, true) + " \n" + "0";
                }
                else
                {
                    label_Best.text = Language.Get("BEST_SCORE_TEXT") + " \n" + "0";
                }
            }
        }
    }

    /// <summary>
    /// Counter for score.
    /// </summary>
    /// <returns>time to wait.</returns>
    IEnumerator CounterForScore(int scoreToStop, UILabel labelText, string scoreText)
    {
        // Climbs in eighths of the target. For example, a score of 20 steps 2.5, 5, … 20, shown
        // rounded by "f0". A score of 0 skips the loop entirely.
        float tempScore = 0;
        float increaseBy = scoreToStop / 8f;
        // A scale of 4 makes each 0.1 second scaled wait last 0.025 real seconds. The later
        // counters run under the same scale.
        Time.timeScale = 4;

        while (tempScore != scoreToStop)
        {
            tempScore += increaseBy;
            audio.PlayOneShot(audio_coinSound);
            if (MenuController.useMenu.i_Language == 2)
            {
                labelText.text = ArabicSupport.ArabicFixer.Fix(Language.Get("SCORE_TEXT"), true, true) + " \n" + tempScore.ToString("f0");
            }
            else
            {
                labelText.text = Language.Get("SCORE_TEXT") + " \n" + tempScore.ToString("f0");
            }

            yield return new WaitForSeconds(0.1f);
            // After each timed wait, one more frame passes before the next step.
            yield return 0;
        }
        // 0.5 × 4 gives 2 scaled seconds, about half a real second, before the next counter
        // begins.
        yield return new WaitForSeconds(0.5f * Time.timeScale);
        StartCoroutine(CounterForEquationsSolved(this.i_EquationsSolvedThisRound, label_Equation, "Equations"));
    }

    /// <summary>
    /// Counter for equations solved.
    /// </summary>
    /// <returns>time to wait.</returns>
    IEnumerator CounterForEquationsSolved(int scoreToStop, UILabel labelText, string scoreText)
    {
        // Counts up by whole equations; for example, 12 solved takes 12 steps.
        float tempScore = 0;

        while (tempScore != scoreToStop)
        {
            tempScore++;
            audio.PlayOneShot(audio_coinSound);
            if (MenuController.useMenu.i_Language == 2)
            {
                labelText.text = ArabicSupport.ArabicFixer.Fix(Language.Get("EQUATIONS_TEXT"), true, true) + " \n" + tempScore.ToString();
            }
            else
            {
                labelText.text = Language.Get("EQUATIONS_TEXT") + " \n" + tempScore.ToString();
            }

            yield return new WaitForSeconds(0.1f);
            yield return 0;
        }
        yield return new WaitForSeconds(0.5f * Time.timeScale);
        // Passes the rate that Lost computed before this chain started.
        StartCoroutine(CounterForEquationsSolvedPerSec(equationpersec, label_EquationPerSecond, "Equations/sec"));
    }

    /// <summary>
    /// Counter for equations solved per second.
    /// </summary>
    /// <returns>time to wait.</returns>
    IEnumerator CounterForEquationsSolvedPerSec(float scoreToStop, UILabel labelText, string scoreText)
    {
        float tempScore = 0;
        // Climbs in quarters; for example, 0.4 shows 0.1, 0.2, 0.3 and 0.4. The non-Arabic text
        // formats with two decimals, while the Arabic text uses the full float text.
        float increaseBy = scoreToStop / 4;

        while (tempScore != scoreToStop)
        {
            tempScore += increaseBy;
            audio.PlayOneShot(audio_coinSound);
            if (MenuController.useMenu.i_Language == 2)
            {
                labelText.text = ArabicSupport.ArabicFixer.Fix(Language.Get("EQUATIONS_PER_SECOND"), true, true) + " \n" + tempScore.ToString();
            }
            else
            {
                labelText.text = Language.Get("EQUATIONS_PER_SECOND") + " \n" + tempScore.ToString("f2");
            }

            yield return new WaitForSeconds(0.1f);
            yield return 0;
        }

        yield return new WaitForSeconds(0.5f * Time.timeScale);
        // Reads the stored best, which Lost has already updated, so a new record is what gets
        // counted up.
        StartCoroutine(CounterForBestScore(ObscuredPrefs.GetInt("Best"), label_Best, "Best"));
    }

    /// <summary>
    /// Counter for best score.
    /// </summary>
    /// <returns>time to wait.</returns>
    IEnumerator CounterForBestScore(int scoreToStop, UILabel labelText, string scoreText)
    {
        float tempScore = 0;
        // Also climbs in eighths, but each step waits 0.5 scaled seconds, making it the slowest
        // counter.
        float increaseBy = scoreToStop / 8f;

        while (tempScore != scoreToStop)
        {
            tempScore += increaseBy;
            audio.PlayOneShot(audio_coinSound);
            if (MenuController.useMenu.i_Language == 2)
            {
                labelText.text = ArabicSupport.ArabicFixer.Fix(Language.Get("BEST_SCORE_TEXT"), true, true) + " \n" + tempScore.ToString("f0");
            }
            else
            {
                labelText.text = Language.Get("BEST_SCORE_TEXT") + " \n" + tempScore.ToString("f0");
            }
            yield return new WaitForSeconds(0.5f);
            yield return 0;
        }
        // Scores are submitted only when connected: lifetime EquationSolved goes to one board and
        // the stored best to the other.
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            ObscuredString leaderboardName = "leaderboard_best_scores";
            SA_Singleton<GooglePlayManager>.instance.submitScore(leaderboardName, ObscuredPrefs.GetInt("EquationSolved"));
            SA_Singleton<GooglePlayManager>.instance.submitScore("leaderboard_high_score", ObscuredPrefs.GetInt("Best"));
        }
        // The menu buttons come back only after the whole count-up chain has finished.
        g_MainMenuButtons[0].SetActive(true);
        g_MainMenuButtons[1].SetActive(true);
    }

    #endregion

    #region equation calling methods...
    /// <summary>
    /// News first formula - will give new numbers with -.
    /// </summary>

    void NewFirstFormulaMinus()
    {
        // Restarts panel 0's countdown at 10 scaled seconds; at timeScale 2 that is 5 real
        // seconds.
        fl_timers[0] = 10;
        b_startTimers[0] = true;

        // After more than 6 correct answers this round, operands come from 0 to 49 instead of 0 to
        // 9, since the upper bound is exclusive.
        if (rightAnswers > 6)
        {
            FirstFormula[0].text = UnityEngine.Random.Range(0, 50).ToString();
            FirstFormula[1].text = UnityEngine.Random.Range(0, 50).ToString();
        }
        else if (rightAnswers <= 6)
        {
            FirstFormula[0].text = UnityEngine.Random.Range(0, 10).ToString();
            FirstFormula[1].text = UnityEngine.Random.Range(0, 10).ToString();
        }

        FirstFormula[3].text = "-";
        // Values 0 to 50 (51 of 100) show the true difference. Otherwise a random −50 to 49 is
        // shown, which may still equal the true result; for example, 7 − 9 may show −2 either way.
        int randomTrue = UnityEngine.Random.Range(0, 100);
        // The sign is set so that the answer checks recompute a difference for this panel.
        sign[0] = 1;
        if (randomTrue <= 50)
        {
            FirstFormula[2].text = (int.Parse(FirstFormula[0].text) - int.Parse((FirstFormula[1].text))).ToString();
        }
        else
        {
            FirstFormula[2].text = UnityEngine.Random.Range(-50, 50).ToString();
        }
    }

    /// <summary>
    /// Second formula - will give new numbers with -.
    /// </summary>

    void NewSecondFormulaMinus()
    {
        // Same minus construction for panel 1, with its sign, timer and labels.
        sign[1] = 1;
        fl_timers[1] = 10;
        b_startTimers[1] = true;

        if (rightAnswers > 6)
        {
            SecondFormula[0].text = UnityEngine.Random.Range(0, 50).ToString();
            SecondFormula[1].text = UnityEngine.Random.Range(0, 50).ToString();
        }
        else if (rightAnswers <= 6)
        {
            SecondFormula[0].text = UnityEngine.Random.Range(0, 10).ToString();
            SecondFormula[1].text = UnityEngine.Random.Range(0, 10).ToString();
        }
        SecondFormula[3].text = "-";
        int randomTrue = UnityEngine.Random.Range(0, 100);
        // Same 51-in-100 chance of a true result; the false value is drawn from −50 to 49.
        if (randomTrue <= 50)
        {
            SecondFormula[2].text = (int.Parse(SecondFormula[0].text) - int.Parse((SecondFormula[1].text))).ToString();
        }
        else
        {
            SecondFormula[2].text = UnityEngine.Random.Range(-50, 50).ToString();
        }
    }

    /// <summary>
    /// Third formula - will give new numbers with -.
    /// </summary>

    void NewThirdFormulaMinus()
    {
        // Same minus construction for panel 2.
        sign[2] = 1;
        fl_timers[2] = 10;
        b_startTimers[2] = true;

        if (rightAnswers > 6)
        {
            ThirdFormula[0].text = UnityEngine.Random.Range(0, 50).ToString();
            ThirdFormula[1].text = UnityEngine.Random.Range(0, 50).ToString();
        }
        else if (rightAnswers <= 6)
        {
            ThirdFormula[0].text = UnityEngine.Random.Range(0, 10).ToString();
            ThirdFormula[1].text = UnityEngine.Random.Range(0, 10).ToString();
        }
        ThirdFormula[3].text = "-";
        int randomTrue = UnityEngine.Random.Range(0, 100);
        if (randomTrue <= 50)
        {
            ThirdFormula[2].text = (int.Parse(ThirdFormula[0].text) - int.Parse((ThirdFormula[1].text))).ToString();
        }
        else
        {
            ThirdFormula[2].text = UnityEngine.Random.Range(-50, 50).ToString();
        }
    }

    /// <summary>
    /// Fourth formula - will give new numbers with -.
    /// </summary>

    void NewFourthFormulaMinus()
    {
        // Same minus construction for panel 3.
        sign[3] = 1;
        fl_timers[3] = 10;
        b_startTimers[3] = true;

        if (rightAnswers > 6)
        {
            FourthFormula[0].text = UnityEngine.Random.Range(0, 50).ToString();
            FourthFormula[1].text = UnityEngine.Random.Range(0, 50).ToString();
        }
        else if (rightAnswers <= 6)
        {
            FourthFormula[0].text = UnityEngine.Random.Range(0, 10).ToString();
            FourthFormula[1].text = UnityEngine.Random.Range(0, 10).ToString();
        }
        FourthFormula[3].text = "-";
        int randomTrue = UnityEngine.Random.Range(0, 100);
        if (randomTrue <= 50)
        {
            FourthFormula[2].text = (int.Parse(FourthFormula[0].text) - int.Parse((FourthFormula[1].text))).ToString();
        }
        else
        {
            FourthFormula[2].text = UnityEngine.Random.Range(-50, 50).ToString();
        }

    } 
    #endregion

    #region Check For Timer Methods
    /// <summary>
    /// Check if the timer is finished.
    /// </summary>

    void DisablePanel()
    {
        //IF TIMER OF FIRST IS FINISHED...
        if (fl_timers[0] < 0)
        {
            // A timer below zero hides the panel's yes/no pair, stops the countdown and parks the
            // value at 5, so this branch does not repeat every frame.
            g_NoYes[0].SetActive(false);
            g_NoYes[1].SetActive(false);
            b_startTimers[0] = false;
            fl_timers[0] = 5;

            // GameObject.Find returns only active objects, so a panel named "1" that is already
            // inactive is not retired or counted again.
            if (GameObject.Find("1"))
            {
                DeactivatePanel(AnswerPanels[0]);

                // Starts the slide-out and counts the timed-out equation as resolved.
                b_Remove[0] = true;
                UpdateTotalEquation();
            }
        }

        //IF TIMER OF SECOND IS FINISHED...
        if (fl_timers[1] < 0)
        {
            // Same timeout handling for panel 1, found by the name "2".
            fl_timers[1] = 5;
            b_startTimers[1] = false;
            g_NoYes[2].SetActive(false);
            g_NoYes[3].SetActive(false);

            if (GameObject.Find("2"))
            {
                DeactivatePanel(AnswerPanels[1]);
                b_Remove[1] = true;
                UpdateTotalEquation();
            }
        }

        //IF TIMER OF THIRD IS FINISHED...
        if (fl_timers[2] < 0)
        {
            // Same timeout handling for panel 2, found by the name "3".
            fl_timers[2] = 5;
            b_startTimers[2] = false;
            g_NoYes[4].SetActive(false);
            g_NoYes[5].SetActive(false);

            if (GameObject.Find("3"))
            {
                DeactivatePanel(AnswerPanels[2]);
                b_Remove[2] = true;
                UpdateTotalEquation();
            }
        }

        //IF TIMER OF FOURTH IS FINISHED...
        if (fl_timers[3] < 0)
        {
            // Same timeout handling for panel 3, found by the name "4".
            fl_timers[3] = 5;
            b_startTimers[3] = false;
            g_NoYes[6].SetActive(false);
            g_NoYes[7].SetActive(false);

            if (GameObject.Find("4"))
            {
                DeactivatePanel(AnswerPanels[3]);
                b_Remove[3] = true;
                UpdateTotalEquation();
            }
        }
    }

    /// <summary>
    /// Calls the timers to change every sec.
    /// </summary>

    void Timers()
    {
        // Subtracts scaled deltaTime, so each rise in timeScale shortens the real time left on
        // every running panel.
        if (b_startTimers[0])
        {
            fl_timers[0] -= Time.deltaTime;
        }

        if (b_startTimers[1])
        {
            fl_timers[1] -= Time.deltaTime;
        }
        if (b_startTimers[2])
        {
            fl_timers[2] -= Time.deltaTime;
        }

        if (b_startTimers[3])
        {
            fl_timers[3] -= Time.deltaTime;
        }
    }

    /// <summary>
    /// Deactivates the panel.
    /// </summary>

    void DeactivatePanel(GameObject thePanel)
    {
        // Each lost panel speeds up the game; for example, starting from 1, two losses bring the
        // scale to 3.
        Time.timeScale++;

        audio.PlayOneShot(audio_False);
        // This count feeds UpdateScore, lowering the reward for each correct answer that follows.
        i_panelsDeactivated++;
        // Turns off the NO and YES colliders so the retiring panel takes no more answers.
        thePanel.transform.FindChild("NO").GetComponent<Collider>().enabled = false;
        thePanel.transform.FindChild("YES").GetComponent<Collider>().enabled = false;
        // Its countdown stops too, so a timeout during the delay does not lose the panel again.
        b_startTimers[Array.IndexOf(AnswerPanels, thePanel)] = false;
        // The panel stays visible for one more scaled second before it is hidden.
        StartCoroutine(TimeToDisablePanel(thePanel));

    }

    /// <summary>
    /// Deactivates a panel.
    /// </summary>

    IEnumerator TimeToDisablePanel(GameObject thePanel)
    {
        // Counts scaled time, so the delay shortens as timeScale rises.
        yield return new WaitForSeconds(1);
        thePanel.SetActive(false);

        // Lost starts only when all four panels are inactive, so the last deactivation triggers
        // it.
        if ((!AnswerPanels[0].activeInHierarchy) && (!AnswerPanels[1].activeInHierarchy) && (!AnswerPanels[2].activeInHierarchy) && (!AnswerPanels[3].activeInHierarchy))
        {
            StartCoroutine(Lost());
        }
    }

    /// <summary>
    /// Transitions the scale between two vectors(scaling objects).
    /// </summary>
    /// <returns>The transition.</returns>
    /// <param name="theObject">The Object to scale.</param>
    /// <param name="from">From.</param>
    /// <param name="to">To.</param>
    /// <param name="duration">Duration.</param>
    IEnumerator ScaleTransition(GameObject theObject, Vector2 from, Vector2 to, float duration)
    {
        // Replaces the sprite's TweenScale with a fresh one set to shrink y from 1 to 0 over the
        // given duration. The callers pass 10, matching the new countdown.
        theObject.GetComponent<TweenScale>().ignoreTimeScale = false;

        if (theObject.GetComponent<TweenScale>())
        {
            Destroy(theObject.GetComponent<TweenScale>());
        }

        // Destroy takes effect at the end of the frame, so this wait lets the old tween go before
        // a new one is added.
        yield return new WaitForSeconds(0.02f);

        theObject.AddComponent<TweenScale>();
        yield return new WaitForSeconds(0.02f);
        // With ignoreTimeScale off, the bar shrinks in scaled time, alongside the panel's
        // countdown.
        theObject.GetComponent<TweenScale>().ignoreTimeScale = false;
        theObject.GetComponent<TweenScale>().from = new Vector2(1f, 1f);
        theObject.GetComponent<TweenScale>().to = new Vector2(1f, 0f);
        theObject.GetComponent<TweenScale>().duration = duration;

    }
    #endregion
    #region Equation methods
    /// <summary>
    /// News first formula - will give new numbers with +.
    /// </summary>

    void NewFirstFormulaPlus()
    {
        // Plus version for panel 0: sign 0, countdown restarted at 10 and timer enabled.
        sign[0] = 0;
        fl_timers[0] = 10;
        b_startTimers[0] = true;

        if (rightAnswers > 6)
        {
            FirstFormula[0].text = UnityEngine.Random.Range(0, 50).ToString();
            FirstFormula[1].text = UnityEngine.Random.Range(0, 50).ToString();
        }
        else if (rightAnswers <= 6)
        {
            FirstFormula[0].text = UnityEngine.Random.Range(0, 10).ToString();
            FirstFormula[1].text = UnityEngine.Random.Range(0, 10).ToString();
        }

        FirstFormula[3].text = "+";
        int randomTrue = UnityEngine.Random.Range(0, 100);

        // Values 0 to 50 show the true sum; for example, 4 + 5 shows 9. Otherwise a random 0 to 49
        // is shown, which may still be the true sum.
        if (randomTrue <= 50)
        {
            FirstFormula[2].text = (int.Parse(FirstFormula[0].text) + int.Parse(FirstFormula[1].text)).ToString();
        }
        else
        {
            FirstFormula[2].text = UnityEngine.Random.Range(0, 50).ToString();
        }
    }

    /// <summary>
    /// Check the answer for Object Number 1.
    /// </summary>

    public void FirstTrue()
    {
        // Handles the player claiming that panel 0's equation is true. The true result is
        // recomputed from the label texts using sign[0].
        int i_tempAnswer = 0;

        if (sign[0] == 0)
        {
            i_tempAnswer = (int.Parse(FirstFormula[0].text) + int.Parse(FirstFormula[1].text));
        }

        if (sign[0] == 1)
        {
            i_tempAnswer = int.Parse(FirstFormula[0].text) - (int.Parse(FirstFormula[1].text));
        }

        // On a match, the reward path runs: correct count, score, both equation totals, the
        // highlight flash and a new formula, which resets the timer to 10. The timer sprite tweens
        // are restarted.
        if (i_tempAnswer == int.Parse(FirstFormula[2].text))
        {

            rightAnswers++;
            UpdateScore();
            print("You Won");
            UpdateEquationSolved();
            UpdateTotalEquation();
            StartCoroutine(InstantiateEffect(g_AnswerHighlight[0]));
            audio.PlayOneShot(audio_Right);
            ChooseFirst();
            StartCoroutine(ScaleTransition(g_TimerSprites[0], new Vector2(1, 1), new Vector2(1, 0), 10));
            StartCoroutine(ScaleTransition(g_TimerSprites[1], new Vector2(1, 1), new Vector2(1, 0), 10));
        }
        else
        {
            // On a mismatch, the panel is retired if it is still active. DeactivatePanel raises
            // timeScale by one and the line below raises it again, so from 1 it becomes 3.
            if (GameObject.Find("1"))
            {
                DeactivatePanel(AnswerPanels[0]);
            }
            // The slide-out flag is set even when no active panel named "1" was found.
            b_Remove[0] = true;

            Time.timeScale++;
            print("You Lost");
            UpdateTotalEquation();
        }
    }

/// <summary>
/// Check the answer for Object Number 1 when it was wrong.
///    /// </summary>

        public void FirstWrong()
    {
        // Mirror of FirstTrue for the player claiming the equation is false. It rewards the player
        // when the shown result differs from the recomputed one.
        int i_tempAnswer = 0;

        if (sign[0] == 0)
        {
            i_tempAnswer = (int.Parse(FirstFormula[0].text) + int.Parse(FirstFormula[1].text));
        }

        if (sign[0] == 1)
        {
            i_tempAnswer = int.Parse(FirstFormula[0].text) - (int.Parse(FirstFormula[1].text));
        }

        // For example, 3 + 4 shown as 9 differs, so this choice counts as correct.
        if (i_tempAnswer != int.Parse(FirstFormula[2].text))
        {
            UpdateScore();
            print("You Won");
            UpdateEquationSolved();
            StartCoroutine(InstantiateEffect(g_AnswerHighlight[0]));
            audio.PlayOneShot(audio_Right);
            rightAnswers++;
            ChooseFirst();
            StartCoroutine(ScaleTransition(g_TimerSprites[0], new Vector2(1, 1), new Vector2(1, 0), 10));
            StartCoroutine(ScaleTransition(g_TimerSprites[1], new Vector2(1, 1), new Vector2(1, 0), 10));
            UpdateTotalEquation();
        }
        else
        {
            // On a wrong choice, timeScale rises here and again inside DeactivatePanel when the
            // panel is still active.
            Time.timeScale++;
            if (GameObject.Find("1"))
            {
                DeactivatePanel(AnswerPanels[0]);
            }
            print("You Lost");
            b_Remove[0] = true;
            UpdateTotalEquation();
        }
    }

/// <summary>
/// News second formula - will give new numbers with +.
/// </summary>

        void NewSecondFormulaPlus()
    {
        // Plus version for panel 1: sign 0, countdown restarted at 10 and timer enabled.
        sign[1] = 0;
        fl_timers[1] = 10;
        b_startTimers[1] = true;

        if (rightAnswers > 6)
        {
            SecondFormula[0].text = UnityEngine.Random.Range(0, 50).ToString();
            SecondFormula[1].text = UnityEngine.Random.Range(0, 50).ToString();
        }
        else if (rightAnswers <= 6)
        {
            SecondFormula[0].text = UnityEngine.Random.Range(0, 10).ToString();
            SecondFormula[1].text = UnityEngine.Random.Range(0, 10).ToString();
        }
        SecondFormula[3].text = "+";
        int randomTrue = UnityEngine.Random.Range(0, 100);
        // Same 51-in-100 chance of showing the true sum, with the false value drawn from 0 to 49.
        if (randomTrue <= 50)
        {
            SecondFormula[2].text = (int.Parse(SecondFormula[0].text) + int.Parse(SecondFormula[1].text)).ToString();
        }
        else
        {
            SecondFormula[2].text = UnityEngine.Random.Range(0, 50).ToString();
        }
    }

/// <summary>
/// Check the answer for Object Number 2.
///    /// </summary>

        public void SecondTrue()
    {
        // Handles the "true" choice for panel 1, which uses timer sprites 2 and 3 and highlight 1.
        int i_tempAnswer = 0;

        if (sign[1] == 0)
        {
            i_tempAnswer = (int.Parse(SecondFormula[0].text) + int.Parse(SecondFormula[1].text));
        }

        if (sign[1] == 1)
        {
            i_tempAnswer = int.Parse(SecondFormula[0].text) - (int.Parse(SecondFormula[1].text));
        }

        // On a match, the same reward path as panel 0 runs, ending with a new plus or minus
        // formula.
        if (i_tempAnswer == int.Parse(SecondFormula[2].text))
        {
            UpdateScore();
            print("You Won");
            UpdateEquationSolved();
            StartCoroutine(InstantiateEffect(g_AnswerHighlight[1]));
            audio.PlayOneShot(audio_Right);
            rightAnswers++;
            StartCoroutine(ScaleTransition(g_TimerSprites[2], new Vector2(1, 1), new Vector2(1, 0), 10));
            StartCoroutine(ScaleTransition(g_TimerSprites[3], new Vector2(1, 1), new Vector2(1, 0), 10));
            UpdateTotalEquation();
            ChooseSecond();
        }
        else
        {
            // On a mismatch, timeScale rises, the slide-out starts and the panel is retired if "2"
            // is still active.
            Time.timeScale++;
            b_Remove[1] = true;
            print("You Lost");
            if (GameObject.Find("2"))
            {
                DeactivatePanel(AnswerPanels[1]);
            }
            UpdateTotalEquation();
        }
    }

/// <summary>
/// Check the answer for Object Number 2 when it was wrong.
///    /// </summary>

        public void SecondWrong()
    {
        // Handles the "false" choice for panel 1: it rewards the player when the shown result
        // differs from the recomputed one.
        int i_tempAnswer = 0;

        if (sign[1] == 0)
        {
            i_tempAnswer = (int.Parse(SecondFormula[0].text) + int.Parse(SecondFormula[1].text));
        }

        if (sign[1] == 1)
        {
            i_tempAnswer = int.Parse(SecondFormula[0].text) - (int.Parse(SecondFormula[1].text));
        }

        if (i_tempAnswer != int.Parse(SecondFormula[2].text))
        {
            UpdateScore();
            print("You Won");
            UpdateTotalEquation();
            UpdateEquationSolved();
            StartCoroutine(InstantiateEffect(g_AnswerHighlight[1]));

            audio.PlayOneShot(audio_Right);
            rightAnswers++;
            StartCoroutine(ScaleTransition(g_TimerSprites[2], new Vector2(1, 1), new Vector2(1, 0), 10));
            StartCoroutine(ScaleTransition(g_TimerSprites[3], new Vector2(1, 1), new Vector2(1, 0), 10));
            ChooseSecond();
        }
        else
        {
            // Here the shown result was right, so the false claim loses the panel.
            Time.timeScale++;
            b_Remove[1] = true;
            print("You Lost");
            if (GameObject.Find("2"))
            {
                DeactivatePanel(AnswerPanels[1]);
            }
            UpdateTotalEquation();
        }
    }

/// <summary>
/// News third formula - will give new numbers with +.
/// </summary>

        void NewThirdFormulaPlus()
    {
        // Plus version for panel 2: sign 0, countdown restarted at 10 and timer enabled.
        sign[2] = 0;
        fl_timers[2] = 10;
        b_startTimers[2] = true;

        if (rightAnswers > 6)
        {
            ThirdFormula[0].text = UnityEngine.Random.Range(0, 50).ToString();
            ThirdFormula[1].text = UnityEngine.Random.Range(0, 50).ToString();
        }
        else if (rightAnswers <= 6)
        {
            ThirdFormula[0].text = UnityEngine.Random.Range(0, 10).ToString();
            ThirdFormula[1].text = UnityEngine.Random.Range(0, 10).ToString();
        }
        ThirdFormula[3].text = "+";
        int randomTrue = UnityEngine.Random.Range(0, 100);
        if (randomTrue <= 50)
        {
            ThirdFormula[2].text = (int.Parse(ThirdFormula[0].text) + int.Parse(ThirdFormula[1].text)).ToString();
        }
        else
        {
            ThirdFormula[2].text = UnityEngine.Random.Range(0, 50).ToString();
        }
    }

/// <summary>
/// Check the answer for Object Number 3.
///    /// </summary>

        public void ThirdTrue()
    {
        // Handles the "true" choice for panel 2, which uses timer sprites 4 and 5 and highlight 2.
        int i_tempAnswer = 0;

        if (sign[2] == 0)
        {
            i_tempAnswer = (int.Parse(ThirdFormula[0].text) + int.Parse(ThirdFormula[1].text));
        }

        if (sign[2] == 1)
        {
            i_tempAnswer = int.Parse(ThirdFormula[0].text) - (int.Parse(ThirdFormula[1].text));
        }

        if (i_tempAnswer == int.Parse(ThirdFormula[2].text))
        {
            UpdateScore();
            print("You Won");
            UpdateTotalEquation();
            UpdateEquationSolved();
            StartCoroutine(InstantiateEffect(g_AnswerHighlight[2]));
            audio.PlayOneShot(audio_Right);
            rightAnswers++;
            StartCoroutine(ScaleTransition(g_TimerSprites[4], new Vector2(1, 1), new Vector2(1, 0), 10));
            StartCoroutine(ScaleTransition(g_TimerSprites[5], new Vector2(1, 1), new Vector2(1, 0), 10));
            ChooseThird();
        }
        else
        {
            // On a mismatch, the scale rises, the panel is counted and flagged for slide-out, then
            // retired if "3" is still active.
            Time.timeScale++;
            print("You Lost");
            UpdateTotalEquation();
            b_Remove[2] = true;

            if (GameObject.Find("3"))
            {
                DeactivatePanel(AnswerPanels[2]);
            }
        }
    }

/// <summary>
/// Check the answer for Object Number 3 when wrong
///    /// </summary>

        public void ThirdWrong()
    {
        // Handles the "false" choice for panel 2, with the same reward and loss paths as ThirdTrue
        // but the opposite test.
        int i_tempAnswer = 0;

        if (sign[2] == 0)
        {
            i_tempAnswer = (int.Parse(ThirdFormula[0].text) + int.Parse(ThirdFormula[1].text));
        }

        if (sign[2] == 1)
        {
            i_tempAnswer = int.Parse(ThirdFormula[0].text) - (int.Parse(ThirdFormula[1].text));
        }

        if (i_tempAnswer != int.Parse(ThirdFormula[2].text))
        {
            UpdateScore();
            print("You Won");
            UpdateTotalEquation();
            UpdateEquationSolved();
            StartCoroutine(InstantiateEffect(g_AnswerHighlight[2]));
            audio.PlayOneShot(audio_Right);
            rightAnswers++;
            StartCoroutine(ScaleTransition(g_TimerSprites[4], new Vector2(1, 1), new Vector2(1, 0), 10));
            StartCoroutine(ScaleTransition(g_TimerSprites[5], new Vector2(1, 1), new Vector2(1, 0), 10));
            ChooseThird();
        }
        else
        {
            Time.timeScale++;
            print("You Lost");
            UpdateTotalEquation();
            b_Remove[2] = true;
            if (GameObject.Find("3"))
            {
                DeactivatePanel(AnswerPanels[2]);
            }
        }
    }

/// <summary>
/// News fourth formula - will give new numbers with +.
/// </summary>

        void NewFourthFormulaPlus()
    {
        // Plus version for panel 3: sign 0, countdown restarted at 10 and timer enabled.
        sign[3] = 0;
        fl_timers[3] = 10;
        b_startTimers[3] = true;

        if (rightAnswers > 6)
        {
            FourthFormula[0].text = UnityEngine.Random.Range(0, 50).ToString();
            FourthFormula[1].text = UnityEngine.Random.Range(0, 50).ToString();
        }
        else if (rightAnswers <= 6)
        {
            FourthFormula[0].text = UnityEngine.Random.Range(0, 10).ToString();
            FourthFormula[1].text = UnityEngine.Random.Range(0, 10).ToString();
        }
        FourthFormula[3].text = "+";
        int randomTrue = UnityEngine.Random.Range(0, 100);
        if (randomTrue <= 50)
        {
            FourthFormula[2].text = (int.Parse(FourthFormula[0].text) + int.Parse(FourthFormula[1].text)).ToString();
        }
        else
        {
            FourthFormula[2].text = UnityEngine.Random.Range(0, 50).ToString();
        }
    }

/// <summary>
/// Check the answer for Object Number 4.
///    /// </summary>

        public void FourthTrue()
    {
        // Handles the "true" choice for panel 3, which uses timer sprites 6 and 7 and highlight 3.
        int i_tempAnswer = 0;

        if (sign[3] == 0)
        {
            i_tempAnswer = (int.Parse(FourthFormula[0].text) + int.Parse(FourthFormula[1].text));
        }

        if (sign[3] == 1)
        {
            i_tempAnswer = int.Parse(FourthFormula[0].text) - (int.Parse(FourthFormula[1].text));
        }

        // The timer sprite tweens restart before the score update here; ChooseFourth then draws
        // the next formula.
        if (i_tempAnswer == int.Parse(FourthFormula[2].text))
        {
            StartCoroutine(ScaleTransition(g_TimerSprites[6], new Vector2(1, 1), new Vector2(1, 0), 10));
            StartCoroutine(ScaleTransition(g_TimerSprites[7], new Vector2(1, 1), new Vector2(1, 0), 10));
            rightAnswers++;
            UpdateScore();
            StartCoroutine(InstantiateEffect(g_AnswerHighlight[3]));
            print("You Won");
            UpdateTotalEquation();
            UpdateEquationSolved();
            audio.PlayOneShot(audio_Right);
            ChooseFourth();
        }
        else
        {
            // On a mismatch, the loss path runs the same way as for the other panels, using the
            // name "4".
            Time.timeScale++;
            print("You Lost");
            UpdateTotalEquation();
            b_Remove[3] = true;
            if (GameObject.Find("4"))
            {
                DeactivatePanel(AnswerPanels[3]);
            }
        }
    }

/// <summary>
/// Check the answer for Object Number 4 when wrong.
///    /// </summary>

        public void FourthWrong()
    {
        // Handles the "false" choice for panel 3: it rewards the player when the shown result
        // differs from the recomputed one.
        int i_tempAnswer = 0;

        if (sign[3] == 0)
        {
            i_tempAnswer = (int.Parse(FourthFormula[0].text) + int.Parse(FourthFormula[1].text));
        }

        if (sign[3] == 1)
        {
            i_tempAnswer = int.Parse(FourthFormula[0].text) - (int.Parse(FourthFormula[1].text));
        }

        if (i_tempAnswer != int.Parse(FourthFormula[2].text))
        {
            UpdateScore();
            StartCoroutine(InstantiateEffect(g_AnswerHighlight[3]));
            print("You Won");
            UpdateTotalEquation();
            UpdateEquationSolved();
            audio.PlayOneShot(audio_Right);
            rightAnswers++;
            StartCoroutine(ScaleTransition(g_TimerSprites[6], new Vector2(1, 1), new Vector2(1, 0), 10));
            StartCoroutine(ScaleTransition(g_TimerSprites[7], new Vector2(1, 1), new Vector2(1, 0), 10));
            ChooseFourth();
        }
        else
        {
            // Here the shown result was right, so the false claim loses the panel and speeds the
            // game up.
            Time.timeScale++;
            print("You Lost");
            UpdateTotalEquation();
            b_Remove[3] = true;
            if (GameObject.Find("4"))
            {
                DeactivatePanel(AnswerPanels[3]);
            }
        }
    }
    #endregion
}
#endregion
