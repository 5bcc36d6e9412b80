/*
 * Drives the main menu screen. On start it restores saved progress from ObscuredPrefs, shows the
 * solved count, best streak and efficiency, unlocks one scientist entry per 100 solved equations,
 * picks UI text by system language, and applies the saved mute state. It also connects to Google
 * Play Games, starts analytics, and creates one AdMob banner that static fields keep alive across
 * menu reloads. Awake registers connection listeners that OnDestroy removes, and the connection
 * callbacks report menu visits to analytics. The public methods serve as button handlers for play,
 * mute, rating, sharing, leaderboards and scientist links.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ArabicSupport;

using CodeStage.AntiCheat.ObscuredTypes;
public class MenuController : MonoBehaviour {

	public UILabel label_equationsSolved;
	public UILabel label_longestStreak;
	public UILabel label_Efficiency;
	
	public UILabel label_MathDesc;
	public UILabel label_ScientistsSolved;
	/// <summary>
	/// Scientist entries in unlock order; index i gets its text and becomes clickable once at least
	/// i+1 scientists are unlocked.
	/// </summary>
	public UILabel[] label_Scientists;
	public UILabel label_titleText;
	public UILabel label_playText;
	public UILabel label_equationSolvedText;
	public UILabel label_longestStreakText;
	public UILabel label_EfficiencyText;
	public UILabel label_RateUSText;
	
	/// <summary>
	/// Stretch widget whose relative width shows progress toward the next unlock, from 0 up to just
	/// under 1.
	/// </summary>
	public UIStretch g_scientistProgress;
	private string rateText = string.Empty;
	private string rateUrl = "https://play.google.com/store/apps/details?id=com.quatavex.quad";
	
	public ObscuredInt i_numberOfScientistsUnlocked;
	
	/// <summary>
	/// Static so the banner outlives this component; it is created once and shown again by Awake on
	/// later loads.
	/// </summary>
	public static GoogleMobileAdBanner banner1;
	
	/// <summary>
	/// Per-scientist link arrays used by S1 to S26, each indexed by i_Language.
	/// </summary>
	public string[]	s_wikiThales;
	public string[]	s_Pythtagoras;
	public string[]	s_Hippasus;
	public string[]	s_Democritus;
	public string[]	s_Plato;
	public string[]	s_Aristotle;
	public string[]	s_Euclid;
	public string[]	s_Archimedes;
	public string[]	s_Hipparchus;
	public string[]	s_Heron;
	public string[]	s_Ptolemy;
	public string[]	s_SunTzu;
	public string[]	s_Aryabhata;
	public string[]	s_Brahmagupta;
	public string[]	s_BhaskaraI;
	public string[]	s_MuhammadAlKhwarizmi;
	public string[]	s_IbrahimibnSinan;
	public string[]	s_IbnalHaytham;
	public string[]	s_OmarKhayyam;
	public string[]	s_BhaskaraII;
	public string[]	s_LeonardoofPisaFibonacci;
	public string[]	s_LucaPacioli;
	public string[]	s_GerolamoCardano;
	public string[]	s_ReneDescartes;
	public string[]	s_IsaacNewton;
	public string[]	s_GottfriedLeibniz;

	/// <summary>
	/// Preference keys for scientist achievements, in the same order as label_Scientists; Start
	/// zeroes them all when the first key is absent.
	/// </summary>
	public string[] s_AchievementList;
	/// <summary>
	/// Index set by DetecLanguage, 0 to 8; it selects the link array entry and, at 2, the Arabic
	/// text path.
	/// </summary>
	public ObscuredInt i_Language;
	public GameObject g_ScrollView;
	public bool isMute;
	/// <summary>
	/// Static handle to the first menu that ran Start; later live instances see it set and skip
	/// setup.
	/// </summary>
	public static MenuController useMenu;
	/// <summary>
	/// Stays "Unknown" until a player connection callback reads the signed-in name.
	/// </summary>
	public string playerName = "Unknown";

	/// <summary>
	/// Static flag that guards banner creation, so reloading the menu scene does not make a second
	/// banner.
	/// </summary>
	public static bool bannerCreated = false;

	/// <summary>
	/// Hides the banner rather than destroying it, so Awake can show it again, and unregisters the
	/// listeners only while the connection object still exists.
	/// </summary>
	void OnDestroy (){
		banner1.Hide();

		if (!GooglePlayConnection.IsDestroyed) {
			GooglePlayConnection.instance.removeEventListener("player_connected", OnPlayerConnected);
			GooglePlayConnection.instance.removeEventListener("connection_result_received", OnConnectionResult);
		}
	}
	
	/// <summary>
	/// Runs before Start, so on the first load bannerCreated is still false and only later loads
	/// show the banner here.
	/// </summary>
	void Awake(){
		if(bannerCreated == true){
			banner1.Show();
		}
		if(!ObscuredPrefs.HasKey("Menu")){
			ObscuredPrefs.SetInt("Menu",0);
		}
		// Counts every menu visit; the total is sent to analytics by the connection callbacks.
		ObscuredPrefs.SetInt("Menu",ObscuredPrefs.GetInt("Menu")+1);

		//Google Play Games Implementation
		GooglePlayConnection.instance.addEventListener ("player_connected", OnPlayerConnected);
		// Registered here and removed in OnDestroy, so each menu instance listens only while it
		// lives.
		GooglePlayConnection.instance.addEventListener ("connection_result_received", OnConnectionResult);
	}
	

	
	void Update(){
		// On Android the back button arrives as Escape, so pressing it here quits the app.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit();
		}
	}
	void Start () {
		// A destroyed menu compares as false under Unity's object equality, so a fresh menu after
		// a scene reload takes over; any second live instance returns and does no setup.
		if(!useMenu){
			useMenu = this;
		}else{
			return;
		}
		
		//Achievement Init
		if (!ObscuredPrefs.HasKey (s_AchievementList [0])) {
			// Only the first key is checked: if it is missing, every key in the list is reset to 0
			// in one pass.
			for (int i = 0; i < s_AchievementList.Length; i++) {
				ObscuredPrefs.SetInt(s_AchievementList[i],0);
			}
		}

		AndroidGoogleAnalytics.instance.StartTracking ();
		
		// Progress within the current block of 100: for example, 250 solved gives 50 / 100 = 0.5
		// of the bar.
		float CurrentProgressEquations = ObscuredPrefs.GetInt("EquationSolved")%100f/100f;
		
		g_scientistProgress.relativeSize = new Vector2 (CurrentProgressEquations,1);
		g_scientistProgress.enabled = true;

		SPFacebook.instance.Init();

		AndroidTwitterManager.instance.Init("YOUR_TWITTER_CONSUMER_KEY","YOUR_TWITTER_CONSUMER_SECRET");

		// Connects only from an uninitialized or disconnected state, so a menu revisit in any
		// other state does not start another attempt.
		if ((GooglePlayConnection.state == GPConnectionState.STATE_UNINITIALIZED) || (GooglePlayConnection.state == GPConnectionState.STATE_DISCONNECTED)) {
			GooglePlayConnection.instance.connect();
		} 


		if (bannerCreated == false) {
			//Google Ad Manager

			AndroidAdMobController.instance.Init ("YOUR_ADMOB_AD_UNIT_ID");
			AndroidAdMobController.instance.AddTestDevice ("YOUR_TEST_DEVICE_ID");
			// Created once per app run; the static banner1 and bannerCreated keep it for later
			// menu loads.
			banner1 = AndroidAdMobController.instance.CreateAdBanner (TextAnchor.UpperCenter, GADBannerSize.BANNER);
			banner1.Show();
			bannerCreated = true;
		}

	
		// Runs before the score labels are filled and sets i_Language, which the scientist link
		// buttons read later.
		DetecLanguage();

		//Score Calculation
		if(!ObscuredPrefs.HasKey("EquationSolved")){
			// On first run the key is created as 0, so later reads, the unlock count and the
			// efficiency calculation have a value.
			ObscuredPrefs.SetInt("EquationSolved",0);
			label_equationsSolved.text = ObscuredPrefs.GetInt("EquationSolved").ToString();
		}else{
			label_equationsSolved.text = ObscuredPrefs.GetInt("EquationSolved").ToString();
		}
		
		if(!ObscuredPrefs.HasKey("Best")){
			ObscuredPrefs.SetInt("Best",0);
			label_longestStreak.text = ObscuredPrefs.GetInt("Best").ToString();
		}else{
			label_longestStreak.text = ObscuredPrefs.GetInt("Best").ToString();
		}
		
		if(!ObscuredPrefs.HasKey("Efficiency")){
			ObscuredPrefs.SetFloat("Efficiency", 0);
			if(ObscuredPrefs.GetFloat("Efficiency") <= 1f){
				label_Efficiency.text = 0 +" %";
			}else{
				label_Efficiency.text = ObscuredPrefs.GetFloat("Efficiency").ToString("f2") + "%";
			}
		}else{
			// Efficiency is recomputed from solved over total on each visit; for example, 30
			// solved of 40 total gives 75, shown as "75.00%".
			ObscuredPrefs.SetFloat("Efficiency", (float)ObscuredPrefs.GetInt("EquationSolved")/(float)ObscuredPrefs.GetInt("TotalEquations")*100f);
			// A value not above zero, or NaN (0/0) before any equation is answered, is shown as a
			// plain "0 %" rather than a formatted value.
			if(!(ObscuredPrefs.GetFloat("Efficiency") > 0f)){
				label_Efficiency.text = 0 +" %";
			}else{
				label_Efficiency.text = ObscuredPrefs.GetFloat("Efficiency").ToString("f2") + "%";
			}
		}

		// The welcome achievement is reported only if the connection is already up when Start
		// runs.
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			StartCoroutine (WelcomeHomeAchievement ());
		}

		NumberOfScientistsUnlocked();

		//Mute or Not
		if(ObscuredPrefs.GetInt("Mute",0) == 0){
			// A stored 0 means sound on; the button sprite, the flag and the NGUI volume are all
			// set together.
			GameObject.Find("MuteButton").GetComponent<UISprite>().spriteName = "unmutte";
			isMute = false;
			NGUITools.soundVolume = 1f;
		}
		// A stored 1 means muted; any other stored value skips both branches.
		if(ObscuredPrefs.GetInt("Mute",0) == 1){
			GameObject.Find("MuteButton").GetComponent<UISprite>().spriteName = "mute";
			isMute = true;
			NGUITools.soundVolume = 0f;
		}
	}

	/// <summary>
	/// After a one-second wait it reports and then reveals the welcome achievement.
	/// </summary>
	IEnumerator WelcomeHomeAchievement(){
		yield return new WaitForSeconds(1f);
		GooglePlayManager.instance.reportAchievement ("welcome_home");
		GooglePlayManager.instance.revealAchievement ("welcome_home");
	}

	/// <summary>
	/// Reads the signed-in name and sends two analytics views, one naming the player and one with
	/// the stored menu visit count.
	/// </summary>
	private void OnPlayerConnected() {
		playerName = GooglePlayManager.instance.player.name;
		AndroidGoogleAnalytics.instance.SendView ("Android - MainMenu - By " + playerName);
		AndroidGoogleAnalytics.instance.SendView (playerName + "--Number of Times Entered Main Menu--" + ObscuredPrefs.GetInt ("Menu").ToString ());
	}

	/// <summary>
	/// Success goes through OnPlayerConnected; any other code still sends two views, using whatever
	/// playerName holds, which is "Unknown" unless an earlier connection set it.
	/// </summary>
	private void OnConnectionResult(CEvent e) {
		GooglePlayConnectionResult connectionResult = e.data as GooglePlayConnectionResult;
		Debug.Log (connectionResult.code.ToString ());
		if (connectionResult.code == GooglePlayConnectionCodes.SUCCESS) {
			OnPlayerConnected();
		} else {
			AndroidGoogleAnalytics.instance.SendView ("Android - MainMenu - By " + playerName);
			AndroidGoogleAnalytics.instance.SendView ("Unknown--Number of Times Entered Main Menu--" + ObscuredPrefs.GetInt ("Menu").ToString ());
		}

	}
	
	/// <summary>
	/// Checks the system language against nine cases, setting i_Language and switching the
	/// localization; any other language leaves both as they were.
	/// </summary>
	public void DetecLanguage(){
		
		if(Application.systemLanguage == SystemLanguage.English){
			i_Language = 0;
			Language.SwitchLanguage(LanguageCode.EN);
		}
		if(Application.systemLanguage == SystemLanguage.French){
			i_Language = 1;
			Language.SwitchLanguage(LanguageCode.FR);
		}
		if(Application.systemLanguage == SystemLanguage.Arabic){
			i_Language = 2;
			Language.SwitchLanguage(LanguageCode.AR);
		}
		if(Application.systemLanguage == SystemLanguage.German){
			i_Language = 3;
			Language.SwitchLanguage(LanguageCode.DE);
		}
		if(Application.systemLanguage == SystemLanguage.Spanish){
			i_Language = 4;
			Language.SwitchLanguage(LanguageCode.ES);
		}
		if(Application.systemLanguage == SystemLanguage.Czech){
			i_Language = 5;
			Language.SwitchLanguage(LanguageCode.CS);
		}
		if(Application.systemLanguage == SystemLanguage.Italian){
			i_Language = 6;
			Language.SwitchLanguage(LanguageCode.IT);
		}
		if(Application.systemLanguage == SystemLanguage.Russian){
			i_Language = 7;
			Language.SwitchLanguage(LanguageCode.RU);
		}
		if(Application.systemLanguage == SystemLanguage.Japanese){
			i_Language = 8;
			Language.SwitchLanguage(LanguageCode.JA);
		}
		// For non-Arabic text, spaces in the title and the two stat captions become line breaks,
		// which stacks the words.
		if(i_Language != 2){
			string gt = Language.Get("GAME_TITLE");
			string est = Language.Get("EQUATIONS_SOLVED_TEXT");
			string ls = Language.Get("BEST_SCORE_TEXT");
			label_titleText.text = gt.Replace(" ","\n");
			label_playText.text = Language.Get("PLAY_TEXT");
			label_equationSolvedText.text = est.Replace(" ","\n");
			label_longestStreakText.text = ls.Replace(" ","\n");
			label_EfficiencyText.text = Language.Get("EFFICIENCY_TEXT");
			label_RateUSText.text = Language.Get("RATE_US_TEXT");
		}else{
			string gt = Language.Get("GAME_TITLE");
			string pt = Language.Get("PLAY_TEXT");
			string est = Language.Get("EQUATIONS_SOLVED_TEXT");
			string ls = Language.Get("BEST_SCORE_TEXT");
			string es = Language.Get("EFFICIENCY_TEXT");
			string ru = Language.Get("RATE_US_TEXT");
			
			// For Arabic, the solved caption still breaks at spaces, but the best-score caption
			// gets a single break inserted after its fourth character.
			string fest = est.Replace(" ","\n");
			
			string fls = ls.Insert(4,"\n");
			
			
			
			// The title is not passed through ArabicFixer, while every other Arabic caption is
			// reshaped by it before display.
			label_titleText.text = gt.Replace(" ","\n");
			label_playText.text = ArabicFixer.Fix(pt, true, true);
			label_equationSolvedText.text = ArabicFixer.Fix(fest, true, true);
			label_longestStreakText.text = ArabicFixer.Fix(fls, true, true);
			label_EfficiencyText.text = ArabicFixer.Fix(es, true, true);
			label_RateUSText.text = ArabicFixer.Fix(ru, true, true);
		}
	}
	
	/// <summary>
	/// Flips isMute and applies the same sprite, stored 0 or 1, and NGUI volume that Start reads on
	/// the next visit.
	/// </summary>
	public void Mute(){
		isMute = !isMute;
		if(isMute == false){
			GameObject.Find("MuteButton").GetComponent<UISprite>().spriteName = "unmutte";
			ObscuredPrefs.SetInt("Mute",0);
			NGUITools.soundVolume = 1f;
		}else{
			GameObject.Find("MuteButton").GetComponent<UISprite>().spriteName = "mute";
			ObscuredPrefs.SetInt("Mute",1);
			NGUITools.soundVolume = 0f;
		}
	}
	public void Play(){
		Application.LoadLevel("Game");
	}

	public void RateUs(){
		RateDialogPopUp ();
	}

	/// <summary>
	/// Opens a native rating popup with a localized title and text and the store page held in
	/// rateUrl.
	/// </summary>
	private void RateDialogPopUp(){
		string rudp = Language.Get("Rate_US_POP_TITLE");
		rateText = Language.Get ("Rate_US_POP_TEXT");
		AndroidRateUsPopUp.Create (rudp, rateText, rateUrl);
	}

	public void ShowAchievements(){
		GooglePlayManager.instance.showAchievementsUI ();
	}
	/// <summary>
	/// Submits the total solved count and the best streak to two leaderboards before opening the
	/// leaderboard UI, so the shown scores include local progress.
	/// </summary>
	public void ShowLeaderBoard(){
		ObscuredString tempID = "leaderboard_best_scores";
		GooglePlayManager.instance.submitScore (tempID, ObscuredPrefs.GetInt("EquationSolved"));
		GooglePlayManager.instance.submitScore ("leaderboard_high_score", ObscuredPrefs.GetInt("Best"));
		GooglePlayManager.instance.showLeaderBoardsUI ();
	}
	public void Twitter(){
		StartCoroutine(PostTWScreenshot());
	}

	/// <summary>
	/// Waits for the end of the frame so the screen is fully rendered before ReadPixels copies it
	/// into an RGB texture.
	/// </summary>
	private IEnumerator PostTWScreenshot(){
		yield return new WaitForEndOfFrame();

		int width = Screen.width;
		int height = Screen.height;

		Texture2D tex = new Texture2D(width,height,TextureFormat.RGB24,false);
		tex.ReadPixels(new Rect(0,0, width, height),0,0);
		tex.Apply();

		// The texture is destroyed right after the share call returns; the last argument is the
		// only thing that differs from the Facebook version.
		AndroidSocialGate.StartShareIntent("Hello Share Intent","Check out my score in Quad Math",tex,"twi");
		Destroy(tex);
	}

	public void Facebook(){
		StartCoroutine(PostFBScreenshot());
	}
	
	/// <summary>
	/// Same capture as PostTWScreenshot, differing only in the final share argument.
	/// </summary>
	private IEnumerator PostFBScreenshot(){
		yield return new WaitForEndOfFrame();
		
		int width = Screen.width;
		int height = Screen.height;
		
		Texture2D tex = new Texture2D(width,height,TextureFormat.RGB24,false);
		tex.ReadPixels(new Rect(0,0, width, height),0,0);
		tex.Apply();
		
		AndroidSocialGate.StartShareIntent("Hello Share Intent","Check out my score in Quad Math",tex,"face");
		Destroy(tex);
	}

	/// <summary>
	/// One scientist unlocks per 100 solved equations, truncated: 250 solved gives 2.
	/// </summary>
	private void NumberOfScientistsUnlocked(){
		i_numberOfScientistsUnlocked = ObscuredPrefs.GetInt("EquationSolved")/100;
		InitializeScientists();
		
		// All buttons are disabled first, so only entries 0 to N-1 end up enabled, whatever state
		// they were in before.
		for(int i=0;i<label_Scientists.Length;i++){
			label_Scientists[i].gameObject.GetComponent<UIButton>().enabled = false;
		}
		
		for (int i=0;i<i_numberOfScientistsUnlocked;i++){
			label_Scientists[i].gameObject.GetComponent<UIButton>().enabled = true;
		}
		
		label_ScientistsSolved.text = i_numberOfScientistsUnlocked + "/50";

		StartCoroutine (InitializeScrollView ());
	
	}

	/// <summary>
	/// After a 0.1 second delay, springs the scroll view to the negated local position of the
	/// object named MathDesc plus the count, for example MathDesc3 when 3 are unlocked, which
	/// brings that entry to the panel origin; with 0 unlocked nothing scrolls.
	/// </summary>
	IEnumerator InitializeScrollView(){
		yield return new WaitForSeconds (0.1f);

		if (i_numberOfScientistsUnlocked > 0) {
			SpringPanel.Begin (g_ScrollView, -(GameObject.Find ("MathDesc" + i_numberOfScientistsUnlocked).transform.localPosition), 10);
		}
	}

	/// <summary>
	/// Each threshold is cumulative: with N unlocked, entries 0 to N-1 get their name and years as
	/// NGUI color markup and have their achievement key set to 1, while locked entries keep their
	/// current text.
	/// </summary>
	void InitializeScientists(){
		if(i_numberOfScientistsUnlocked > 0){
			label_Scientists[0].text = "[000000]Thales[-] [FF0220][624-546 BC][-]";
			ObscuredPrefs.SetInt(s_AchievementList[0], 1);
		}
		if(i_numberOfScientistsUnlocked > 1){
			label_Scientists[1].text = "[000000]Pythagoras[-] [FF0220][570-495 BC][-]";
			ObscuredPrefs.SetInt(s_AchievementList[1], 1);
		}
		if(i_numberOfScientistsUnlocked > 2){
			label_Scientists[2].text = "[000000]Hippasus[-] [FF0220][500 BC] [-]";
			ObscuredPrefs.SetInt(s_AchievementList[2], 1);
		}
		if(i_numberOfScientistsUnlocked > 3){
			label_Scientists[3].text = "[000000]Democritus[-] [FF0220][460-370 BC][-]";
			ObscuredPrefs.SetInt(s_AchievementList[3], 1);
		}
		if(i_numberOfScientistsUnlocked > 4){
			label_Scientists[4].text = "[000000]Plato[-] [FF0220][428-348 BC][-]";
			ObscuredPrefs.SetInt(s_AchievementList[4], 1);
		}
		if(i_numberOfScientistsUnlocked > 5){
			label_Scientists[5].text = "[000000]Aristotle[-] [FF0220][384-322 BC][-]";
			ObscuredPrefs.SetInt(s_AchievementList[5], 1);
		}
		if(i_numberOfScientistsUnlocked > 6){
			label_Scientists[6].text = "[000000]Euclid[-] [FF0220][300 BC][-]";
			ObscuredPrefs.SetInt(s_AchievementList[6], 1);
		}
		if(i_numberOfScientistsUnlocked > 7){
			label_Scientists[7].text = "[000000]Archimedes[-] [FF0220][287-212 BC][-]";
			ObscuredPrefs.SetInt(s_AchievementList[7], 1);
		}
		if(i_numberOfScientistsUnlocked > 8){
			label_Scientists[8].text = "[000000]Hipparchus[-] [FF0220][190-120 BC][-]";
			ObscuredPrefs.SetInt(s_AchievementList[8], 1);
		}
		if(i_numberOfScientistsUnlocked > 9){
			label_Scientists[9].text = "[000000]Heron(or Hero) of Alexandria [-] [FF0220][10-70 AD][-] ";
			ObscuredPrefs.SetInt(s_AchievementList[9], 1);
		}
		if(i_numberOfScientistsUnlocked > 10){
			label_Scientists[10].text = "[000000]Ptolemy[-] [FF0220][90-168 AD][-]";
			ObscuredPrefs.SetInt(s_AchievementList[10], 1);
		}
		if(i_numberOfScientistsUnlocked > 11){
			label_Scientists[11].text = "[000000]Liu Hui[-] [FF0220][220-280 AD][-]";
			ObscuredPrefs.SetInt(s_AchievementList[11], 1);
		}
		if(i_numberOfScientistsUnlocked > 12){
			label_Scientists[12].text = "[000000]Aryabhata[-] [FF0220][476-550 AD][-]";
			ObscuredPrefs.SetInt(s_AchievementList[12], 1);
		}
		if(i_numberOfScientistsUnlocked > 13){
			label_Scientists[13].text = "[000000]Brahmagupta[-] [FF0220][598-668 AD][-]";
			ObscuredPrefs.SetInt(s_AchievementList[13], 1);
		}
		if(i_numberOfScientistsUnlocked > 14){
			label_Scientists[14].text = "[000000]Bhaskara I[-]  [FF0220][600-680 AD][-]";
			ObscuredPrefs.SetInt(s_AchievementList[14], 1);
		}
		if(i_numberOfScientistsUnlocked > 15){
			label_Scientists[15].text = "[000000]Muhammad Al-Khwarizmi[-] [FF0220][780-850 AD][-]";
			ObscuredPrefs.SetInt(s_AchievementList[15], 1);
		}
		if(i_numberOfScientistsUnlocked > 16){
			label_Scientists[16].text = "[000000]Ibrahim ibn Sinan[-] [FF0220][908-946 AD][-]";
			ObscuredPrefs.SetInt(s_AchievementList[16], 1);
		}
		if(i_numberOfScientistsUnlocked > 17){
			label_Scientists[17].text = "[000000]Ibn al-Haytham (Alhazen)[-] [FF0220][966-1059 AD][-]";
			ObscuredPrefs.SetInt(s_AchievementList[17], 1);
		}
		if(i_numberOfScientistsUnlocked > 18){
			label_Scientists[18].text = "[000000]Omar Khayyam[-] [FF0220][1048-1131][-]";
			ObscuredPrefs.SetInt(s_AchievementList[18], 1);
		}
		if(i_numberOfScientistsUnlocked > 19){
			label_Scientists[19].text = "[000000]Bhaskara II[-] [FF0220][1114-1185][-]";
			ObscuredPrefs.SetInt(s_AchievementList[19], 1);
		}
		if(i_numberOfScientistsUnlocked > 20){
			label_Scientists[20].text = "[000000]Leonardo of Pisa (Fibonacci)[-] [FF0220][1170-1250][-]";
			ObscuredPrefs.SetInt(s_AchievementList[20], 1);
		}
		if(i_numberOfScientistsUnlocked > 21){
			label_Scientists[21].text = "[000000]Luca Pacioli[-] [FF0220][1446-1517][-]";
			ObscuredPrefs.SetInt(s_AchievementList[21], 1);
		}
		if(i_numberOfScientistsUnlocked > 22){
			label_Scientists[22].text = "[000000]Gerolamo Cardano[-] [FF0220][1501-1576][-]";
			ObscuredPrefs.SetInt(s_AchievementList[22], 1);
		}
		if(i_numberOfScientistsUnlocked > 23){
			label_Scientists[23].text = "[000000]René Descartes[-] [FF0220][1596-1650][-]";
			ObscuredPrefs.SetInt(s_AchievementList[23], 1);
		}
		if(i_numberOfScientistsUnlocked > 24){
			label_Scientists[24].text = "[000000]Isaac Newton[-] [FF0220][1643-1727][-]";
			ObscuredPrefs.SetInt(s_AchievementList[24], 1);
		}
		if(i_numberOfScientistsUnlocked > 25){
			label_Scientists[25].text = "[000000]Gottfried Leibniz[-] [FF0220][1646-1716][-]";
			ObscuredPrefs.SetInt(s_AchievementList[25], 1);
		}
	}
	
	/// <summary>
	/// Each S method opens one scientist's link in the current language by indexing its array with
	/// i_Language, so every array needs an entry for each index DetecLanguage can set, 0 to 8.
	/// </summary>
	public void S1(){
		Application.OpenURL(s_wikiThales[i_Language]);
	}
	public void S2(){
		Application.OpenURL(s_Pythtagoras[i_Language]);
	}	
	public void S3(){
		Application.OpenURL(s_Hippasus[i_Language]);
	}
	public void S4(){
		Application.OpenURL(s_Democritus[i_Language]);
	}
	public void S5(){
		Application.OpenURL(s_Plato[i_Language]);
	}	
	public void S6(){
		Application.OpenURL(s_Aristotle[i_Language]);
	}
	public void S7(){
		Application.OpenURL(s_Euclid[i_Language]);
	}
	public void S8(){
		Application.OpenURL(s_Archimedes[i_Language]);
	}
	public void S9(){
		Application.OpenURL(s_Hipparchus[i_Language]);
	}
	public void S10(){
		Application.OpenURL(s_Heron[i_Language]);
	}
	public void S11(){
		Application.OpenURL(s_Ptolemy[i_Language]);
	}
	public void S12(){
		Application.OpenURL(s_SunTzu[i_Language]);
	}
	public void S13(){
		Application.OpenURL(s_Aryabhata[i_Language]);
	}
	public void S14(){
		Application.OpenURL(s_Brahmagupta[i_Language]);
	}
	public void S15(){
		Application.OpenURL(s_BhaskaraI[i_Language]);
	}
	public void S16(){
		Application.OpenURL(s_MuhammadAlKhwarizmi[i_Language]);
	}
	public void S17(){
		Application.OpenURL(s_IbrahimibnSinan[i_Language]);
	}
	public void S18(){
		Application.OpenURL(s_IbnalHaytham[i_Language]);
	}
	public void S19(){
		Application.OpenURL(s_OmarKhayyam[i_Language]);
	}
	public void S20(){
		Application.OpenURL(s_BhaskaraII[i_Language]);
	}
	public void S21(){
		Application.OpenURL(s_LeonardoofPisaFibonacci[i_Language]);
	}
	public void S22(){
		Application.OpenURL(s_LucaPacioli[i_Language]);
	}
	public void S23(){
		Application.OpenURL(s_GerolamoCardano[i_Language]);
	}
	public void S24(){
		Application.OpenURL(s_ReneDescartes[i_Language]);
	}
	public void S25(){
		Application.OpenURL(s_IsaacNewton[i_Language]);
	}
	/// <summary>
	/// Pairs with label index 25, the last entry that InitializeScientists fills.
	/// </summary>
	public void S26(){
		Application.OpenURL(s_GottfriedLeibniz[i_Language]);
	}
}
