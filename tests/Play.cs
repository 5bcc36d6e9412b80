using System;
using System.Collections.Generic;
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example host does, with a fresh prefs file, plays it by the host's
/// commands and reads what the scripts printed. A script's exception fails the test.
/// </summary>
public abstract class Play : IDisposable {
	readonly StringWriter output = new StringWriter();
	readonly StringWriter errors = new StringWriter();
	readonly TextWriter consoleOut = Console.Out;
	readonly TextWriter consoleError = Console.Error;

	protected Play(){
		File.Delete("prefs.txt");
		Console.SetOut(output);
		Console.SetError(errors);
		MenuController.bannerCreated = false;
		GooglePlayConnection.state = GPConnectionState.STATE_UNINITIALIZED;
	}

	public void Dispose(){
		Console.SetOut(consoleOut);
		Console.SetError(consoleError);
		Assert.Equal("", errors.ToString());
	}

	/// <summary>Starts the program with these settings and returns what the start printed.</summary>
	protected string Start(string lang = "en_US.UTF-8", string player = null){
		Environment.SetEnvironmentVariable("LANG", lang);
		Environment.SetEnvironmentVariable("PLAY_GAMES_PLAYER", player);
		int mark = output.GetStringBuilder().Length;
		Host.Start();
		return output.ToString().Substring(mark);
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	protected string Run(params string[] commands){
		int mark = output.GetStringBuilder().Length;
		foreach (string command in commands){
			Host.Command(command);
		}
		return output.ToString().Substring(mark);
	}

	/// <summary>The active labels that `show` lists, by path, and the mute button's sprite.</summary>
	protected Dictionary<string, string> Show(){
		Dictionary<string, string> shown = new Dictionary<string, string>();
		foreach (string line in Run("show").Split('\n')){
			string[] parts = line.TrimEnd('\r').Split(new[] { ": " }, 2, StringSplitOptions.None);
			if (parts.Length == 2){
				shown[parts[0]] = parts[1];
			}
		}
		return shown;
	}

	protected static int Pref(string key){
		return ObscuredPrefs.GetInt(key);
	}

	/// <summary>The true result of panel n's shown equation.</summary>
	int Result(Dictionary<string, string> shown, int n){
		int a = int.Parse(shown[n + "/a"]), b = int.Parse(shown[n + "/b"]);
		return shown[n + "/sign"] == "+" ? a + b : a - b;
	}

	/// <summary>Answers panel n right or wrong, by the equation it shows.</summary>
	protected string Answer(int n, bool right){
		Dictionary<string, string> shown = Show();
		bool isTrue = Result(shown, n) == int.Parse(shown[n + "/c"]);
		return Run("click " + n + "/" + (isTrue == right ? "YES" : "NO"), "wait 0.1");
	}

	/// <summary>Makes panel n show a true or a false result, as a deal may.</summary>
	protected void Deal(int n, bool isTrue){
		int result = Result(Show(), n);
		GameObject.Find(n.ToString()).transform.FindChild("c").GetComponent<UILabel>().text = (isTrue ? result : result + 1).ToString();
	}
}
