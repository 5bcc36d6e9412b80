// Stand-in for NGUI: the widgets, tween and helpers that the scripts use, as plain behaviours.
// Nothing is drawn; the console host reads the labels and sprites and sends the button clicks.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UISprite : MonoBehaviour {
	public string spriteName;
}

/// <summary>A disabled button takes no click.</summary>
public class UIButton : MonoBehaviour { }

public class UIAnchor : MonoBehaviour {
	public bool runOnlyOnce;
}

public class UIStretch : MonoBehaviour {
	public Vector2 relativeSize = new Vector2(1, 1);
}

/// <summary>While enabled, moves its transform's localScale from `from` to `to` over `duration`.</summary>
public class TweenScale : MonoBehaviour {
	public bool ignoreTimeScale = true;
	public Vector3 from = new Vector3(1, 1, 1);
	public Vector3 to = new Vector3(1, 1, 1);
	public float duration = 1;
	float elapsed;

	void Update(){
		elapsed += ignoreTimeScale ? Time.deltaTime / Time.timeScale : Time.deltaTime;
		transform.localScale = from + (to - from) * System.Math.Min(1, elapsed / duration);
	}
}

public static class SpringPanel {
	/// <summary>Moves the panel's localPosition to the position.</summary>
	public static void Begin(GameObject go, Vector3 position, float strength){
		go.transform.localPosition = position;
	}
}

public static class NGUITools {
	public static float soundVolume = 1;
}
