// Stand-in for NGUI (a UI asset no registry serves): the widgets, Localization and NGUIText.StripSymbols the scripts call.
using System.Text.RegularExpressions;
using UnityEngine;

public class UILabel : MonoBehaviour { public string text; public int maxLineCount; }
public class UIInput : MonoBehaviour { public string value; public UILabel label; public bool isSelected; }
public class UISlider : MonoBehaviour { public float value; }
public static class UICamera { public static GameObject hoveredObject; }
public static class Localization { public static string language = "English"; }

public static class NGUIText {
	// Removes colour codes ([rrggbb], [rrggbbaa], [-]), styles ([b] [i] [u] [s] [sub] [sup] [c], [url=…]) and their closing tags.
	public static string StripSymbols(string text) =>
		Regex.Replace(text, @"(?i)\[([0-9a-f]{6}([0-9a-f]{2})?|-|/?(b|i|u|s|sub|sup|c|url)|url=[^\]]*)\]", "");
}
