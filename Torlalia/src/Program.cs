/*
 * Reads a language tag from a machine-wide registry value, picks one of the Language values from
 * it, and applies that culture to the main thread's UI and formatting before running the main
 * window. Any tag that is missing or not recognized leaves the thread's cultures unchanged.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Globalization;
using System.Text;
using System.Threading;

namespace Torlalia
{
	static class Program
	{
		/// <summary>
		/// neutral has the same value as en_US, so en_US also means "leave the culture unchanged".
		/// </summary>
		internal enum Language
		{
			en_US = 0,
			es_MX,
			zh_Hans,
			zh_Hant,
			neutral = en_US
		};
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			string lang = "";

			Encoding oem850 = Encoding.GetEncoding(950);

			Language locale = Language.neutral;

			// GetValue returns null when the key is absent and "" when only the value is missing;
			// the IsNullOrEmpty test covers both.
			lang = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\PriteNor - Jalneza Division", "JalneZag", "");
			if (String.IsNullOrEmpty(lang) == false)
			{
				// A tag counts only if it contains "l:". The tests are case-insensitive substring
				// matches in a fixed order, and the first match wins.
				if (lang.ToLower().Contains("l:"))
				{
					// parse language tag
					if (lang.ToLower().Contains("zh-hans"))
					{
						locale = Language.zh_Hans;
					}
					else if (lang.ToLower().Contains("es-mx"))
					{
						locale = Language.es_MX;
					}
					else if (lang.ToLower().Contains("en-us"))
					{
						locale = Language.en_US;
					}
					else if (lang.ToLower().Contains("zh-hant"))
					{
						locale = Language.zh_Hant;
					}
				}
			}

			if (locale != Language.neutral)
			{
				// zh_Hans becomes "zh-Hans" once the underscore is replaced.
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(locale.ToString().Replace('_', '-'), true);
				Thread.CurrentThread.CurrentCulture = new CultureInfo(locale.ToString().Replace('_', '-'), true);
			}

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			TORLALIAWin mainForm = new TORLALIAWin();

			Application.Run(mainForm);
		}
	}
}
