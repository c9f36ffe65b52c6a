/*
 * Animates a Text from one number to another over about one second. makeFromTo records the start
 * value and delta, then resets progress. Update adds frame time to t_ and writes the interpolated
 * value each frame until t_ passes 1. make and ResetNumberEffect take the start value by parsing
 * the Text's current content with prefix and suffix characters trimmed.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class NumberEffect : MonoBehaviour {
	public void makeFromTo(double from, double to) {
		from_ = from; change_ = to - from; t_ = 0;
        text_ = GetComponent<Text>();
        text_.text = GetCurrentNumberString();
        Reset();
	}
    public void make(double number, string addString) {
        if (text_ == null) text_ = GetComponent<Text>();
        // Trim strips any of the prefix or suffix characters from the ends rather than the exact
        // string, so with prefix "$" the text "$150" parses as 150.
        makeFromTo(double.Parse(text_.text.Trim(prefix.ToCharArray()).Trim(suffix.ToCharArray())), number);
        // append is set after makeFromTo, so the string written inside makeFromTo still uses the
        // previous append value.
        append = addString;
    }
	public string prefix;//数值前都是加前缀 如：$21333  prefix = "$"
	public string suffix;//数值后加后缀   如：21333%  suffix = "%"
	public string is_full_number;

	private double from_ = 0, change_ = 0; 
	private double t_ = 0;
    private string append = "";
    private Text text_;

    private string GetCurrentNumberString() {
		// Casting to int truncates toward zero and drops any fraction of the current value.
		int num = (int)(from_ + t_ * change_);
        if(is_full_number == "1") {
            if(prefix == "<b>" && GameEntry.Setting.is_use_short_number == 0) {
                return prefix + GameEntry.Lua.GetNumberFormatFullNumber(num) + suffix;
            }
            return prefix + num + suffix;
        }
        if(prefix == "<b>" && append == "" && GameEntry.Setting.is_use_short_number == 0)
            return prefix + GameEntry.Lua.GetNumberFormatFullNumber(num) + suffix;
        // For example, num 150 with append "+", prefix "$" and an empty suffix gives "$150+".
        return prefix + (num + append).ToString() + suffix;
	}

    public static void ResetNumberEffect(GameObject effect) {
        effect.SetActive(true);
        // The target comes from GetCurrencyCount keyed by the object's name, which must parse as
        // an integer, and the trimmed text must parse as an int too.
        effect.GetComponent<NumberEffect>().makeFromTo(int.Parse((effect.GetComponent<Text>().text.Trim(effect.GetComponent<NumberEffect>().prefix.ToCharArray())).Trim(effect.GetComponent<NumberEffect>().suffix.ToCharArray())), GameEntry.Configuration.GetCurrencyCount(int.Parse(effect.name)));
        effect.GetComponent<NumberEffect>().Reset();
    }
    private void Update() {
		if(t_ <= 1.0f) {
            t_ += Time.deltaTime;
            double s = from_ + t_ * change_;
			// Once the step passes the target, the exact final value is written.
			if(change_ < 0 ? s >= from_ + change_ : s <= from_ + change_) GetComponent<Text>().text = GetCurrentNumberString();
			else GetComponent<Text>().text = prefix + ((int)(from_ + change_)).ToString() + suffix;
		}
	}
}
