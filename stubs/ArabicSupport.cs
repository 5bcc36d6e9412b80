// Stand-in for ArabicSupport: a plain ArabicFixer without letter shaping (that is a text renderer's
// work). Each line's characters come in reverse order, the visual order for a left-to-right label,
// and digits become Arabic-Indic digits when useHinduNumbers is set.
using System;

namespace ArabicSupport {

	public static class ArabicFixer {
		public static string Fix(string text, bool showTashkeel, bool useHinduNumbers){
			string[] lines = text.Split('\n');
			for (int i = 0; i < lines.Length; i++){
				char[] chars = lines[i].ToCharArray();
				Array.Reverse(chars);
				for (int j = 0; j < chars.Length; j++){
					if (useHinduNumbers && chars[j] >= '0' && chars[j] <= '9'){
						chars[j] = (char)('\u0660' + chars[j] - '0');
					}
				}
				lines[i] = new string(chars);
			}
			return string.Join("\n", lines);
		}
	}
}
