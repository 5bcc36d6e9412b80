// Stand-in for the localization package: Language.Get returns a key's value from the current
// language's file Languages/<CODE>.txt beside the program (KEY=value lines, \n is a line break),
// English until switched; a missing key or file gives an empty string.
using System;
using System.Collections.Generic;
using System.IO;

public enum LanguageCode { EN, FR, AR, DE, ES, CS, IT, RU, JA }

public static class Language {
	static Dictionary<string, string> strings = Load(LanguageCode.EN);

	public static void SwitchLanguage(LanguageCode code){
		strings = Load(code);
	}

	public static string Get(string key){
		string value;
		return strings.TryGetValue(key, out value) ? value : string.Empty;
	}

	static Dictionary<string, string> Load(LanguageCode code){
		Dictionary<string, string> loaded = new Dictionary<string, string>();
		string path = Path.Combine(AppContext.BaseDirectory, "Languages", code + ".txt");
		if (File.Exists(path)){
			foreach (string line in File.ReadAllLines(path)){
				int split = line.IndexOf('=');
				if (split > 0){
					loaded[line.Substring(0, split)] = line.Substring(split + 1).Replace("\\n", "\n");
				}
			}
		}
		return loaded;
	}
}
