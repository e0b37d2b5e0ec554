/*
 * Custom installer that registers Svd.dll for COM from the setup's target folder. On the listed
 * Windows versions it also runs an elevated script that grants the Users group change rights on
 * TORLALIA.sdf there. Uninstall unregisters the same assembly but leaves that permission change in
 * place.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;


namespace RegisterTorlaliaDll
{
	[RunInstaller(true)]
	public partial class RegisterTorlaliaDll : Installer
	{
		public RegisterTorlaliaDll()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Install needs to call the base class method.
        /// This registers the COM as needed.
        /// </summary> 
        [SecurityPermission(SecurityAction.Demand)]
        public override void Install(System.Collections.IDictionary stateSaver)
        {
            base.Install(stateSaver);

            string RegPath = (string)base.Context.Parameters["TargetDir"];

            // With a trailing separator, GetDirectoryName strips it, so "C:\App\" gives
            // "C:\App\Svd.dll".
            Assembly aS = Assembly.LoadFile(Path.GetDirectoryName(RegPath) + @"\Svd.dll");
            RegistrationServices regSrv = new RegistrationServices();
            // SetCodeBase records the DLL's file location, so COM clients can load it from the
            // install folder.
            regSrv.RegisterAssembly(aS, AssemblyRegistrationFlags.SetCodeBase);

            OS_Based.OS current_os = OS_Based.CurrentOS;
            // Other values of CurrentOS skip the permission script.
            if (current_os == OS_Based.OS.Windows_7 || current_os == OS_Based.OS.Windows_Vista || current_os == OS_Based.OS.Windows_2003 || current_os == OS_Based.OS.Windows_8)
            {
                // The script must exist before it runs and is deleted afterwards. The separator is
                // added back because BatchActions appends the file name directly.
                BatchActions.CreateBatch(Path.GetDirectoryName(RegPath) + @"\", BatchActions.ActionType.Permisions);
                BatchActions.RunBatch(Path.GetDirectoryName(RegPath) + @"\", BatchActions.ActionType.Permisions);
                BatchActions.CleanUp(Path.GetDirectoryName(RegPath) + @"\", BatchActions.ActionType.Permisions);
            }

        }
        /// <summary>
        /// Uninstall needs to call the base class method.
        /// This Unregisters the COM as needed.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand)]
        public override void Uninstall(System.Collections.IDictionary stateSaver)
        {
            base.Uninstall(stateSaver);

            string RegPath = (string)base.Context.Parameters["TargetDir"];

            // Uses the same path rule as Install, so Svd.dll must still be on disk at this point.
            Assembly aS = Assembly.LoadFile(Path.GetDirectoryName(RegPath) + @"\Svd.dll");
            RegistrationServices regSrv = new RegistrationServices();
            regSrv.UnregisterAssembly(aS);
        }

	}
}
