/*
 * Writes, runs and deletes a batch script that grants the local Users group change rights on
 * TORLALIA.sdf in a given folder. Each public method builds the script name the same way, from the
 * folder, the action's enum name and ".bat". Callers therefore pass the same folder to
 * CreateBatch, RunBatch and CleanUp, in that order.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Resources;
using System.Diagnostics;
namespace RegisterTorlaliaDll
{
    internal sealed class BatchActions
    {
        #region Members
        internal enum ActionType { Install, Uninstall, Permisions };
        #endregion

        #region Methods
        internal static void RunBatch(string Path, ActionType action)
        {
            Process p = new Process();
            ProcessStartInfo startupInfo = new ProcessStartInfo();

            // Path must end with a separator, because the name is appended directly: "C:\App\"
            // with Permisions gives "C:\App\Permisions.bat".
            startupInfo.FileName = Path + action.ToString() + ".bat";

            startupInfo.UseShellExecute = true;
            // The runas verb asks the shell to start the script elevated.
            startupInfo.Verb = "runas";
            startupInfo.Arguments = "/env /user:Administrator cmd";

            p.StartInfo = startupInfo;
            p.Start();
            // Returns after at most five seconds, whether or not the script has ended.
            p.WaitForExit(5000);
        }
        internal static void CreateBatch(string Path, ActionType action)
        {
            // The OEM code page is the one cmd uses to read batch files, so non-ASCII folder names
            // survive. Passing false overwrites any earlier script of the same name.
            StreamWriter sw = new StreamWriter(Path + action.ToString() + ".bat", false, System.Text.Encoding.GetEncoding(System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage));
            switch (action)
            {
                case ActionType.Install:
                    break;
                case ActionType.Uninstall:
                    break;
                case ActionType.Permisions:
                    WritePermisions(sw, Path);
                    break;
            }
            sw.Close();
        }
        internal static void CleanUp(string Path, ActionType action)
        {
            if (File.Exists(Path + action.ToString() + ".bat"))
            {
                File.Delete(Path + action.ToString() + ".bat");
            }
        }
        #endregion

        #region Private
        private static void WritePermisions(StreamWriter sw, string Path)
        {
            // The Users group is found by its well-known SID and translated to its local account
            // name, since that name depends on the system language.
            SecurityIdentifier sidOfBuiltInUsersGroup = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);

            IdentityReference IR = sidOfBuiltInUsersGroup.Translate(typeof(NTAccount));

            sw.WriteLine("@echo off");
            sw.WriteLine("@echo off");

            // /e edits the existing ACL instead of replacing it, and /p with :c grants change
            // access.
            sw.WriteLine("CACLS \"" + EscapeBatch(Path) + "TORLALIA.sdf\" /e /p " + EscapeBatch(IR.Value) + ":c");

        }

        /// <summary>
        /// Doubles each percent sign so cmd does not expand it as a variable: "100%" becomes
        /// "100%%". Null is returned unchanged.
        /// </summary>
        private static string EscapeBatch(string value)
        {
            return value == null ? value : value.Replace("%", "%%");
        }
        #endregion
	
    }
 }
