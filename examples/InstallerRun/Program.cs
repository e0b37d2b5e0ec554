// The installer tool's part: run RegisterTorlaliaDll's Install and Uninstall with TargetDir set to
// the folder that holds Svd.dll (by default this program's folder, where the build copies it).
//   InstallerRun.exe [folder]
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;

namespace InstallerRun
{
	public static class Program
	{
		public static int Main (string[] args)
		{
			string dir = Path.GetFullPath (args.Length > 0 ? args[0] : AppDomain.CurrentDomain.BaseDirectory);
			// The installer takes the folder as the installer tool gives it, ending in a separator.
			if (!dir.EndsWith (Path.DirectorySeparatorChar.ToString ()))
				dir += Path.DirectorySeparatorChar;
			Console.WriteLine ("TargetDir = " + dir + " (Svd.dll there: " + File.Exists (Path.Combine (dir, "Svd.dll")) + ")");

			var inst = new RegisterTorlaliaDll.RegisterTorlaliaDll ();
			// As the installer tool hands it on (Mono's InstallContext does not parse the tool's
			// "/TargetDir=" argument form, so the parameter is set directly).
			inst.Context = new InstallContext ();
			inst.Context.Parameters["TargetDir"] = dir;
			int rc = 0;
			try {
				inst.Install (new Hashtable ());
				Console.WriteLine ("Install: done");
			} catch (Exception e) {
				Console.WriteLine ("Install failed: " + Describe (e));
				rc = 2;
			}
			try {
				inst.Uninstall (new Hashtable ());
				Console.WriteLine ("Uninstall: done");
			} catch (Exception e) {
				Console.WriteLine ("Uninstall failed: " + Describe (e));
				rc = 2;
			}
			return rc;
		}

		static string Describe (Exception e)
		{
			var f = e as FileNotFoundException;
			return e.GetType ().FullName + ": " + e.Message + (f != null && f.FileName != null ? " (" + f.FileName + ")" : "");
		}
	}
}
