namespace Sylania.Localization {
	/// <summary>
	/// Reads one string file (filename has no extension) into a bundle.
	/// </summary>
	public interface IParser {
		void Parse (StringBundle bundle, string filename, char seperator);
	}
}
