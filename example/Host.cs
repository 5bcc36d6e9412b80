using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part for the scripts: builds the two levels in code (Unity's scenes are not
/// written), with just the objects, components and field values that the scripts read, find or that
/// a player clicks, and turns typed commands into frames with input.
/// </summary>
public static class Host {
	const float FrameTime = 1f / 60;

	/// <summary>The device languages in i_Language order, with their Wikipedia subdomains.</summary>
	static readonly string[] LanguageCodes = { "en", "fr", "ar", "de", "es", "cs", "it", "ru", "ja" };
	static readonly SystemLanguage[] SystemLanguages = {
		SystemLanguage.English, SystemLanguage.French, SystemLanguage.Arabic, SystemLanguage.German, SystemLanguage.Spanish,
		SystemLanguage.Czech, SystemLanguage.Italian, SystemLanguage.Russian, SystemLanguage.Japanese
	};

	/// <summary>The biography page of each scientist, in the order of the menu's list.</summary>
	static readonly string[] Pages = {
		"Thales_of_Miletus", "Pythagoras", "Hippasus", "Democritus", "Plato", "Aristotle", "Euclid", "Archimedes",
		"Hipparchus", "Hero_of_Alexandria", "Ptolemy", "Liu_Hui", "Aryabhata", "Brahmagupta", "Bhaskara_I",
		"Muhammad_ibn_Musa_al-Khwarizmi", "Ibrahim_ibn_Sinan", "Ibn_al-Haytham", "Omar_Khayyam", "Bhaskara_II",
		"Fibonacci", "Luca_Pacioli", "Gerolamo_Cardano", "René_Descartes", "Isaac_Newton", "Gottfried_Wilhelm_Leibniz"
	};

	static List<GameObject> objects = new List<GameObject>();
	static Dictionary<GameObject, (MonoBehaviour target, string method)> clicks = new Dictionary<GameObject, (MonoBehaviour target, string method)>();

	/// <summary>Starts the game: the device language from LANG, the level list, level 0 and its first frame.</summary>
	public static void Start(){
		string language = (Environment.GetEnvironmentVariable("LANG") ?? "").Split('_', '.')[0];
		int index = Array.IndexOf(LanguageCodes, language);
		Application.systemLanguage = index < 0 ? SystemLanguage.Unknown : SystemLanguages[index];
		Engine.Start(("MainMenu", MainMenu), ("Game", Game));
		Engine.Frame(FrameTime);
	}

	/// <summary>Runs one command: tap, click NAME, back, wait SECONDS or show.</summary>
	public static void Command(string line){
		string[] words = line.Split(new[] { ' ' }, 2);
		string argument = words.Length > 1 ? words[1] : "";
		switch (words[0]){
			case "tap":
				Engine.Frame(FrameTime, tap: true);
				break;
			case "click":
				Engine.Frame(FrameTime, click: () => Click(argument));
				break;
			case "back":
				Engine.Frame(FrameTime, back: true);
				break;
			case "wait":
				for (int i = Convert.ToInt32(float.Parse(argument) / FrameTime); i > 0 && !Engine.quit; i--){
					Engine.Frame(FrameTime);
				}
				break;
			case "show":
				Engine.Frame(FrameTime);
				Show();
				break;
			default:
				Console.WriteLine("Commands: tap, click NAME, back, wait SECONDS, show");
				break;
		}
	}

	static string PathOf(GameObject g){
		Transform parent = g.transform.parent;
		return parent == null ? g.name : PathOf(parent.gameObject) + "/" + g.name;
	}

	/// <summary>
	/// A tap on the button with that name or path; it reaches its handler only when the object is
	/// active in hierarchy and its collider and UIButton, where it has them, are enabled.
	/// </summary>
	static void Click(string name){
		GameObject button = clicks.Keys.FirstOrDefault(g => PathOf(g) == name || PathOf(g).EndsWith("/" + name));
		if (button == null || !button.activeInHierarchy){
			return;
		}
		Collider collider = button.GetComponent<Collider>();
		UIButton uiButton = button.GetComponent<UIButton>();
		if ((collider && !collider.enabled) || (uiButton && !uiButton.enabled)){
			return;
		}
		(MonoBehaviour target, string method) handler = clicks[button];
		handler.target.GetType().GetMethod(handler.method).Invoke(handler.target, null);
	}

	/// <summary>Prints each active label as path: text, and the mute button's sprite.</summary>
	static void Show(){
		foreach (GameObject g in objects){
			UILabel label = g.GetComponent<UILabel>();
			if (label && g.activeInHierarchy){
				Console.WriteLine(PathOf(g) + ": " + label.text.Replace("\n", "\\n"));
			}
		}
		GameObject mute = GameObject.Find("MuteButton");
		if (mute){
			Console.WriteLine("MuteButton: " + mute.GetComponent<UISprite>().spriteName);
		}
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true){
		GameObject g = new GameObject(name);
		g.transform.parent = parent == null ? null : parent.transform;
		g.SetActive(active);
		objects.Add(g);
		return g;
	}

	static UILabel Label(string name, GameObject parent = null, string text = ""){
		UILabel label = Obj(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	/// <summary>A button with a collider; a click sends the method to the target, as NGUI does.</summary>
	static GameObject Button(string name, MonoBehaviour target, string method, GameObject parent = null){
		GameObject g = Obj(name, parent);
		g.AddComponent<BoxCollider>();
		g.AddComponent<UIButton>();
		clicks[g] = (target, method);
		return g;
	}

	static void Begin(){
		objects.Clear();
		clicks.Clear();
	}

	/// <summary>Level 0: the menu, with every field that MenuController reads.</summary>
	static void MainMenu(){
		Begin();
		MenuController menu = Obj("MenuController").AddComponent<MenuController>();
		FieldInfo[] fields = typeof(MenuController).GetFields();
		foreach (FieldInfo field in fields.Where(f => f.FieldType == typeof(UILabel))){
			field.SetValue(menu, Label(field.Name));
		}
		menu.g_ScrollView = Obj("ScrollView");
		menu.label_Scientists = new UILabel[Pages.Length];
		for (int i = 0; i < Pages.Length; i++){
			GameObject entry = Button("MathDesc" + (i + 1), menu, "S" + (i + 1), menu.g_ScrollView);
			entry.transform.localPosition = new Vector3(0, -60 * i, 0);
			menu.label_Scientists[i] = entry.AddComponent<UILabel>();
			menu.label_Scientists[i].text = "Locked";
		}
		menu.g_scientistProgress = Obj("ScientistProgress").AddComponent<UIStretch>();
		menu.s_AchievementList = Enumerable.Range(1, Pages.Length).Select(i => "achievement_scientist_" + i).ToArray();
		FieldInfo[] biographies = fields.Where(f => f.FieldType == typeof(string[]) && f.Name != "s_AchievementList").ToArray();
		for (int i = 0; i < Pages.Length; i++){
			biographies[i].SetValue(menu, LanguageCodes.Select(code => "https://" + code + ".wikipedia.org/wiki/Special:Search/" + Pages[i]).ToArray());
		}
		Button("MuteButton", menu, "Mute").AddComponent<UISprite>();
		foreach (string method in new[] { "Play", "RateUs", "ShowAchievements", "ShowLeaderBoard", "Twitter", "Facebook" }){
			Button(method, menu, method);
		}
	}

	/// <summary>Level 1: a round, with the four answer panels and every field that GameController reads.</summary>
	static void Game(){
		Begin();
		GameObject controllerObject = Obj("GameController");
		controllerObject.AddComponent<AudioSource>();
		GameController game = controllerObject.AddComponent<GameController>();
		FieldInfo[] fields = typeof(GameController).GetFields();
		foreach (FieldInfo field in fields.Where(f => f.FieldType == typeof(AudioClip))){
			field.SetValue(game, new AudioClip(field.Name));
		}
		game.AnswerPanels = new GameObject[4];
		game.g_NoYes = new GameObject[8];
		game.g_TimerSprites = new GameObject[8];
		game.g_AnswerHighlight = new GameObject[4];
		string[] ordinals = { "First", "Second", "Third", "Fourth" };
		for (int n = 0; n < 4; n++){
			GameObject panel = game.AnswerPanels[n] = Obj((n + 1).ToString(), null, false);
			panel.AddComponent<UIAnchor>();
			UILabel[] formula = { Label("a", panel), Label("b", panel), Label("c", panel), Label("sign", panel) };
			typeof(GameController).GetField(ordinals[n] + "Formula").SetValue(game, formula);
			game.g_NoYes[2 * n] = Button("NO", game, ordinals[n] + "Wrong", panel);
			game.g_NoYes[2 * n + 1] = Button("YES", game, ordinals[n] + "True", panel);
			GameObject timer = Obj("TimerSprite", panel);
			timer.AddComponent<UIAnchor>();
			for (int k = 0; k < 2; k++){
				GameObject sprite = game.g_TimerSprites[2 * n + k] = Obj("Timer" + (k + 1), timer);
				TweenScale tween = sprite.AddComponent<TweenScale>();
				tween.ignoreTimeScale = false;
				tween.from = new Vector2(1, 1);
				tween.to = new Vector2(1, 0);
				tween.duration = 10;
			}
			game.g_AnswerHighlight[n] = Obj("AnswerHighlight" + (n + 1), null, false);
		}
		foreach (GameObject answer in game.g_NoYes){
			answer.tag = "Answer";
			answer.GetComponent<BoxCollider>().enabled = false;
		}
		game.g_StartGamePopUp = Obj("StartGamePopUp");
		game.g_PopUp = Obj("PopUp", null, false);
		foreach (FieldInfo field in fields.Where(f => f.FieldType == typeof(UILabel))){
			field.SetValue(game, Label(field.Name, game.g_PopUp));
		}
		game.label_new = Label("label_new", game.g_PopUp, "new").gameObject;
		game.g_MainMenuButtons = new[] { Button("Restart", game, "Restart", game.g_PopUp), Button("Quit", game, "Quit", game.g_PopUp) };
		game.g_BackGreen = Obj("BackGreen", null, false);
		game.g_RedGreen = Obj("RedGreen", null, false);
		game.fl_timers = new float[4];
		game.b_startTimers = new bool[4];
		game.sign = new int[4];
		game.b_Remove = new bool[4];
		game.fl_TimeToRemove = new float[4];
		GameObject background = Obj("Background");
		background.AddComponent<ParticleSystem>();
		background.AddComponent<ParticleAnimator>();
	}
}
