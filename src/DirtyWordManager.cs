using System;
using System.Collections.Generic;

/// <summary>
/// The word filter for texts shown to players: each listed word, in any case, is replaced by as
/// many '*'.
/// </summary>
public static class DirtyWordManager
{
	// The words to hide, loaded from App.ConfigRoot + "dirtywords.txt" once the app opens core.zip.
	public static List<string> Words = new List<string>();

	public static string FilterAndReplace(string text)
	{
		if (string.IsNullOrEmpty(text))
			return text;
		foreach (string word in Words)
		{
			if (string.IsNullOrEmpty(word))
				continue;
			int index = text.IndexOf(word, StringComparison.OrdinalIgnoreCase);
			while (index >= 0)
			{
				text = text.Substring(0, index) + new string('*', word.Length) + text.Substring(index + word.Length);
				index = text.IndexOf(word, index + word.Length, StringComparison.OrdinalIgnoreCase);
			}
		}
		return text;
	}
}
