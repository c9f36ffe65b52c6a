// Stand-in for the Unity engine's Application: platform (the editor unless set), folders the host sets, Quit, log callback.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public partial class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;

		internal static bool s_QuitRequested;
		// One folder per process, so that runs side by side do not share files.
		static readonly string s_Root = Path.Combine(Path.GetTempPath(), "UnityStandIn-" + Environment.ProcessId).Replace('\\', '/');

		/// <summary>The editor of the machine that runs it; a host or test may set a player platform.</summary>
		public static RuntimePlatform platform { get; set; } =
			OperatingSystem.IsWindows() ? RuntimePlatform.WindowsEditor : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXEditor : RuntimePlatform.LinuxEditor;

		public static bool isEditor
		{
			get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.LinuxEditor; }
		}

		public static bool isMobilePlatform
		{
			get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; }
		}

		/// <summary>Folders the host sets (defaults under the temp folder).</summary>
		public static string dataPath { get; set; } = s_Root + "/Assets";
		public static string persistentDataPath { get; set; } = s_Root + "/persistent";
		public static string temporaryCachePath { get; set; } = s_Root + "/cache";

		/// <summary>The user interface language of the machine that runs it.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				CultureInfo culture = CultureInfo.CurrentUICulture;
				if (culture.TwoLetterISOLanguageName == "zh")
					return culture.Name.Contains("Hant") || culture.Name.EndsWith("TW") || culture.Name.EndsWith("HK") || culture.Name.EndsWith("MO") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
				if (culture.TwoLetterISOLanguageName == "sr" || culture.TwoLetterISOLanguageName == "hr")
					return SystemLanguage.SerboCroatian;
				string name = (culture.IsNeutralCulture ? culture : culture.Parent).EnglishName;
				foreach (SystemLanguage language in Enum.GetValues(typeof(SystemLanguage)))
				{
					if (name.StartsWith(language.ToString(), StringComparison.Ordinal))
						return language;
				}
				return SystemLanguage.Unknown;
			}
		}

		public static int targetFrameRate { get; set; } = -1;

		/// <summary>Ends the frame loop: the current (or next) Host.Frame() returns false.</summary>
		public static void Quit()
		{
			s_QuitRequested = true;
		}

		internal static void CallLogCallback(string condition, string stackTrace, LogType type)
		{
			LogCallback handler = logMessageReceived;
			if (handler != null)
				handler(condition, stackTrace, type);
		}
	}
}
