using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A Text with inline pictures: each key listed in emojiContent (one a line, e.g. "[smile]") that
/// appears in the text becomes a quad as high as the font, named after the key, where the picture
/// is shown.
/// </summary>
public class ImageText : Text
{
	public TextAsset emojiContent;

	public void SetImageText(string content)
	{
		if (emojiContent != null && !string.IsNullOrEmpty(content))
		{
			// Longer keys first, so a key that begins another one does not take its place.
			string[] keys = emojiContent.text.Split('\n').Select(line => line.Trim()).Where(key => key.Length > 0)
				.OrderByDescending(key => key.Length).ToArray();
			if (keys.Length > 0)
			{
				Regex pattern = new Regex(string.Join("|", keys.Select(Regex.Escape)));
				content = pattern.Replace(content, match => "<quad name=" + match.Value + " size=" + fontSize + " width=1 />");
			}
		}
		text = content;
	}
}
