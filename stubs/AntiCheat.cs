// Stand-in for the Anti-Cheat Toolkit (CodeStage.AntiCheat.ObscuredTypes): the obscured types hold
// their values as they are, and ObscuredPrefs keeps the saved values, unencoded, in the file
// prefs.txt in the working directory, read and written on each call. Delete it for a new player.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace CodeStage.AntiCheat.ObscuredTypes {

	/// <summary>
	/// The structs convert implicitly to and from their plain types, so scripts read and assign
	/// them like int, float and string. ObscuredPrefs rereads the whole file on every get and
	/// rewrites it on every set, so nothing is cached between calls.
	/// </summary>
	public struct ObscuredInt {
		int value;

		public static implicit operator ObscuredInt(int value){
			return new ObscuredInt { value = value };
		}

		public static implicit operator int(ObscuredInt obscured){
			return obscured.value;
		}

		public override string ToString(){
			return value.ToString();
		}
	}

	public struct ObscuredFloat {
		float value;

		public static implicit operator ObscuredFloat(float value){
			return new ObscuredFloat { value = value };
		}

		public static implicit operator float(ObscuredFloat obscured){
			return obscured.value;
		}
	}

	public struct ObscuredString {
		string value;

		public static implicit operator ObscuredString(string value){
			return new ObscuredString { value = value };
		}

		public static implicit operator string(ObscuredString obscured){
			return obscured.value;
		}
	}

	public static class ObscuredPrefs {
		const string FileName = "prefs.txt";

		static Dictionary<string, string> Read(){
			Dictionary<string, string> prefs = new Dictionary<string, string>();
			if (File.Exists(FileName)){
				foreach (string line in File.ReadAllLines(FileName)){
					int split = line.IndexOf('=');
					prefs[line.Substring(0, split)] = line.Substring(split + 1);
				}
			}
			return prefs;
		}

		static void Set(string key, string value){
			Dictionary<string, string> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(FileName, prefs.Select(p => p.Key + "=" + p.Value));
		}

		static string Get(string key){
			string value;
			return Read().TryGetValue(key, out value) ? value : null;
		}

		public static bool HasKey(string key){
			return Get(key) != null;
		}

		public static int GetInt(string key, int defaultValue = 0){
			string value = Get(key);
			return value == null ? defaultValue : int.Parse(value, CultureInfo.InvariantCulture);
		}

		public static void SetInt(string key, int value){
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static float GetFloat(string key){
			string value = Get(key);
			return value == null ? 0 : float.Parse(value, CultureInfo.InvariantCulture);
		}

		public static void SetFloat(string key, float value){
			Set(key, value.ToString("R", CultureInfo.InvariantCulture));
		}
	}
}
