using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Torlalia.Tests
{
	// The product database as the main window opens it (Utilities, Product Database), under Xvfb.
	// The form finds TORLALIA.sdf beside the entry assembly, which only a started program has, so
	// each test starts Svd.dll in a domain of its own, as `mono Svd.dll` does, with its own config.
	public class DatabaseTests
	{
		static string Dir
		{
			get { return Path.GetDirectoryName(typeof(TORLALIAWin).Assembly.Location); }
		}

		// What the program's domain saw: the database form's rows, or the message box's caption.
		static string[] RunProgram()
		{
			var setup = new AppDomainSetup { ApplicationBase = Dir, ConfigurationFile = Path.Combine(Dir, "Svd.dll.config") };
			AppDomain program = AppDomain.CreateDomain("Svd", null, setup);
			try
			{
				program.DoCallBack(Hook);
				program.ExecuteAssembly(Path.Combine(Dir, "Svd.dll"));
				return (string[])program.GetData("seen");
			}
			finally
			{
				AppDomain.Unload(program);
			}
		}

		static void Hook()
		{
			Application.Idle += OpenDatabase;
		}

		// In the program's domain: once the main window is up, click the item and hand each modal
		// form that comes on top to Look, then close the main window, which ends the program.
		static void OpenDatabase(object sender, EventArgs e)
		{
			TORLALIAWin w = Application.OpenForms.OfType<TORLALIAWin>().FirstOrDefault();
			if (w == null)
				return;
			Application.Idle -= OpenDatabase;
			var seen = new List<string>();
			Form last = null;
			var t = new Timer { Interval = 50 };
			t.Tick += delegate
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
				if (top == null || top == last)
					return;
				last = top;
				top.BeginInvoke((Action)(() => Look(top, seen)));
			};
			t.Start();
			ToolStripMenuItem util = w.menuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "&Utilities");
			util.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "Product Database").PerformClick();
			t.Dispose();
			AppDomain.CurrentDomain.SetData("seen", seen.ToArray());
			w.Close();
		}

		static void Look(Form f, List<string> seen)
		{
			try
			{
				if (!(f is TORLALIADatabase))
				{
					seen.Add("message " + f.Text);
					return;
				}
				BindingSource rows = f.Controls.OfType<BindingNavigator>().First().BindingSource;
				seen.Add("all " + rows.Count);
				if (rows.Count > 0)
				{
					// From the last record, as the user leaves it before picking a family.
					rows.MoveLast();
					((RadioButton)f.Controls.Find("TEVsrb", true)[0]).PerformClick();
					seen.Add("TEV " + rows.Count);
					seen.Add("position " + rows.Position);
					rows.MoveLast();
					rows.MoveFirst();
					seen.Add(f.Controls.OfType<RichTextBox>().First().Text);
					seen.Add("picture " + f.Controls.OfType<PictureBox>().First().Image.Size);
				}
			}
			catch (Exception ex)
			{
				seen.Add(ex.ToString());
			}
			finally
			{
				f.DialogResult = DialogResult.Cancel;
			}
		}

		static int Count(string[] seen, string what)
		{
			return int.Parse(seen.First(s => s.StartsWith(what + " ")).Substring(what.Length + 1));
		}

		[Fact]
		public void ShowsAllProductsAndAFamilyButtonNarrowsThem()
		{
			string[] seen = RunProgram();
			int all = Count(seen, "all"), tev = Count(seen, "TEV");
			Assert.True(tev > 0 && tev < all, string.Join("\n", seen));
			Assert.Equal(0, Count(seen, "position"));
			Assert.Contains(seen, s => s.StartsWith("Thermostatic expansion valve"));
			// The row's JPEG, not the blank 300 by 300 bitmap that the form shows for no picture.
			Assert.DoesNotContain("picture {Width=300, Height=300}", seen);
		}

		[Fact]
		public void MissingDatabaseShowsTheConnectionError()
		{
			string sdf = Path.Combine(Dir, "TORLALIA.sdf");
			File.Move(sdf, sdf + ".away");
			try
			{
				string[] seen = RunProgram();
				Assert.Equal(new[] { "message Database Conncection Error", "all 0" }, seen);
				Assert.False(File.Exists(sdf));
			}
			finally
			{
				File.Move(sdf + ".away", sdf);
			}
		}
	}
}
