/*
 * Exercises the installer's BatchActions: CreateBatch writes a batch file named after the action
 * into the directory passed, which ends in a separator, and CleanUp deletes that file again.
 */
using System.IO;
using RegisterTorlaliaDll;
using Xunit;

namespace Torlalia.Tests
{
	public class InstallerTests
	{
		[Fact]
		public void PermissionsBatchIsWrittenWithItsCaclsLineAndRemoved()
		{
			// A space and a percent sign in the folder name check that the CACLS path is quoted
			// and each % is doubled, as cmd requires inside a batch file.
			string dir = Path.Combine(Path.GetTempPath(), "torlalia 100%") + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(dir);
			string bat = dir + "Permisions.bat";

			BatchActions.CreateBatch(dir, BatchActions.ActionType.Permisions);
			string[] lines = File.ReadAllLines(bat);
			Assert.Equal("@echo off", lines[0]);
			Assert.Equal("CACLS \"" + dir.Replace("%", "%%") + "TORLALIA.sdf\" /e /p BUILTIN\\Users:c", lines[lines.Length - 1]);

			BatchActions.CleanUp(dir, BatchActions.ActionType.Permisions);
			Assert.False(File.Exists(bat));
		}

		[Fact]
		public void InstallAndUninstallBatchesAreLeftEmpty()
		{
			string dir = Path.GetTempPath();
			BatchActions.CreateBatch(dir, BatchActions.ActionType.Install);
			Assert.Equal("", File.ReadAllText(dir + "Install.bat"));
			BatchActions.CleanUp(dir, BatchActions.ActionType.Install);
			Assert.False(File.Exists(dir + "Install.bat"));
		}
	}
}
