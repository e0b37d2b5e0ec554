/*
 * Drives TORLALIAWin through its menus as a user would. Window shows a fresh window, Item walks
 * menu captions down the drop-downs, and Click presses an item while a timer feeds each modal form
 * that appears to the next step. OK, Cancel and Opened build those steps. With them the tests
 * check which dialog each item opens, that a finished job adds a numbered output tab, and how
 * input errors, preferences, save and open, and the NIST cycle analysis behave.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Torlalia.Properties;
using Xunit;

namespace Torlalia.Tests
{
	// The main window under Xvfb. Each modal form that comes up (dialog, message box) is handed to
	// the next step by a timer, so the menu item's own ShowDialog runs as in the program.
	public class MainWindowTests
	{
		/// <summary>
		/// Show raises the form's load and DoEvents drains pending messages, so menus and PgmData
		/// are ready before a test touches them.
		/// </summary>
		static TORLALIAWin Window()
		{
			var w = new TORLALIAWin();
			w.Show();
			Application.DoEvents();
			return w;
		}

		/// <summary>
		/// Captions must match Text exactly, '&amp;' mnemonic included; First throws on a missing
		/// caption, which fails the test. The item at the end of the path is returned.
		/// </summary>
		static ToolStripMenuItem Item(TORLALIAWin w, params string[] path)
		{
			ToolStripItemCollection items = w.menuStrip.Items;
			ToolStripMenuItem item = null;
			foreach (string text in path)
			{
				item = items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
				items = item.DropDownItems;
			}
			return item;
		}

		// Clicks the item; steps[i] gets the i-th modal form that comes on top.
		static void Click(ToolStripMenuItem item, params Action<Form>[] steps)
		{
			int next = 0;
			Form last = null;
			var t = new Timer { Interval = 50 };
			t.Tick += delegate
			{
				// OpenForms lists forms in opening order, so the last visible modal one is the
				// form on top.
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
				// Skipping the form already handed out keeps a step from running twice while its
				// first call is still pending; forms beyond the last step are left alone.
				if (top == null || top == last || next >= steps.Length)
					return;
				last = top;
				Action<Form> step = steps[next++];
				// BeginInvoke runs the step from that form's own modal loop, not inside the tick.
				top.BeginInvoke((Action)(() => step(top)));
			};
			t.Start();
			// PerformClick blocks until the item's ShowDialog returns; the timer keeps ticking in
			// that nested loop.
			item.PerformClick();
			t.Dispose();
			// Fails the test when fewer dialogs appeared than steps were given.
			Assert.Equal(steps.Length, next);
		}

		/// <summary>
		/// Setting DialogResult on a modal form closes it and returns from its ShowDialog.
		/// </summary>
		static void Cancel(Form f) { f.DialogResult = DialogResult.Cancel; }

		static Type Opened(TORLALIAWin w, params string[] path)
		{
			Type shown = null;
			// Records the type of the first modal form and cancels it, so the item leaves no
			// output behind.
			Click(Item(w, path), f => { shown = f.GetType(); Cancel(f); });
			return shown;
		}

		/// <summary>
		/// Searches nested controls too; [0] throws when no control has that name.
		/// </summary>
		static Control Find(Form f, string name) { return f.Controls.Find(name, true)[0]; }

		// Fills the boxes ("name=text;...") and presses OK as the user does (OK has the focus).
		static Action<Form> OK(string fields)
		{
			return f =>
			{
				// Each pair splits on '=': "eTDPprange=" yields the name eTDPprange and empty
				// text.
				foreach (string nv in fields.Split(';'))
					Find(f, nv.Split('=')[0]).Text = nv.Split('=')[1];
				Button ok = (Button)Find(f, "OKbutton");
				// Focusing OK first takes focus off the last box filled, so a check that runs on
				// leaving a box runs before the click, as in BypassTypeARefusesR410A.
				ok.Focus();
				ok.PerformClick();
			};
		}

		/// <summary>
		/// Liquid solenoid dialog input shared by three tests; BadFieldShowsMessageAndKeepsDialog
		/// swaps one value in it.
		/// </summary>
		const string LSol = "eLsolref=22;eLsolte=40;eLsoltl=90;eLsolvsize=?;eLsollcap=5";

		[Fact]
		public void EachItemOpensItsDialog()
		{
			var w = Window();
			// Several items share a dialog class, so the path decides the case: three items open
			// EPRDialog and three open ReclDialog.
			var items = new[] {
				new { Path = new[] { "&Selections", Resources.IDHINT_TEV }, Form = typeof(TEVDialog) },
				new { Path = new[] { "&Selections", Resources.IDHINT_EEV }, Form = typeof(EEVhDialog) },
				new { Path = new[] { "&Selections", Resources.IDHINT_DIST }, Form = typeof(DistDialog) },
				new { Path = new[] { "&Selections", Resources.IDHINT_LSOL }, Form = typeof(LSolDialog) },
				new { Path = new[] { "&Selections", Resources.IDHINT_SSOL }, Form = typeof(SSolDialog) },
				new { Path = new[] { "&Selections", Resources.IDHINT_DSOL }, Form = typeof(DSolDialog) },
				new { Path = new[] { "&Selections", Resources.IDHINT_EPR }, Form = typeof(EPRDialog) },
				new { Path = new[] { "&Selections", Resources.IDHINT_CPR }, Form = typeof(CPRDialog) },
				new { Path = new[] { "&Selections", Resources.IDHINT_EEPR }, Form = typeof(EPRDialog) },
				new { Path = new[] { "&Selections", Resources.IDHINT_HPC, "ORI-65/225" }, Form = typeof(HPCDialog) },
				new { Path = new[] { "&Selections", Resources.IDHINT_DBV, Resources.IDTAB_DBV_A }, Form = typeof(EDBVDialog) },
				new { Path = new[] { "&Selections", Resources.IDHINT_EDBV }, Form = typeof(EDBVDialog) },
				new { Path = new[] { "&Selections", Resources.IDHINT_LCA }, Form = typeof(SFCDialog) },
				new { Path = new[] { "&Selections", Resources.IDHINT_SFF }, Form = typeof(SFCDialog) },
				new { Path = new[] { "&Utilities", Resources.IDTDP_TDPCAPTION }, Form = typeof(RefTDPDialog) },
				new { Path = new[] { "&Utilities", Resources.IDTDP_TPPCAPTION }, Form = typeof(RefTDPDialog) },
				new { Path = new[] { "&Utilities", Resources.IDSOL_RECLCAPTION }, Form = typeof(ReclDialog) },
				new { Path = new[] { "&Utilities", Resources.IDSOL_SCVCAPTION }, Form = typeof(ReclDialog) },
				new { Path = new[] { "&Utilities", Resources.IDPRV_DPRCAPTION }, Form = typeof(ReclDialog) },
				new { Path = new[] { "&Utilities", Resources.IDSOL_SECCAPTION }, Form = typeof(LSolDialog) },
				new { Path = new[] { "&Utilities", Resources.IDTAB_DEFROST }, Form = typeof(DefrDialog) },
				new { Path = new[] { "&Utilities", "FloCon" }, Form = typeof(EPRDialog) },
				new { Path = new[] { "&Utilities", "Preferences" }, Form = typeof(Preferences) },
			};
			// One window serves every item; each dialog is cancelled before the next item is
			// clicked.
			foreach (var i in items)
				Assert.Equal(i.Form, Opened(w, i.Path));
			// Cycle analysis (NIST only) follows the NIST setting; no output tab was added.
			Assert.Equal(w.PgmData.NISTcalcs, w.utilitiesCycleAnalysis.Enabled);
			// Cancelled dialogs add no tab, so only the Memo tab is left.
			Assert.Equal(1, w.tabControl.TabCount);
			w.Close();
		}

		// The TEV item opens the dialog of the TEV preferences: the family set through Preferences'
		// TEV type dialog, or program selection.
		[Fact]
		public void TevItemFollowsTevPreferences()
		{
			var w = Window();
			// Inside the first step, the TEV type button's click blocks in its own dialog; the
			// timer hands that dialog to the second step, and Preferences' OK runs only after it
			// closes. The button is enabled first so it can be clicked.
			Click(Item(w, "&Utilities", "Preferences"),
				p => { Find(p, "TEVTypePrefbutton").Enabled = true; ((Button)Find(p, "TEVTypePrefbutton")).PerformClick(); ((Button)Find(p, "OKbutton")).PerformClick(); },
				t => { ((ComboBox)Find(t, "cTEVrefn")).SelectedIndex = 1; ((Button)Find(t, "OKbutton")).PerformClick(); });
			// Combo index 1 is stored as family 2.
			Assert.Equal(2, w.PgmData.TEVrefn);
			Assert.Equal(typeof(TEVpDialog), Opened(w, "&Selections", Resources.IDHINT_TEV));
			// Program selection wins over the family: the same item then opens TEVlvtDialog.
			w.PgmData.PgmSel = true;
			Assert.Equal(typeof(TEVlvtDialog), Opened(w, "&Selections", Resources.IDHINT_TEV));
			w.Close();
		}

		// One run per routine family, from the item with the dialog's input typed in.
		[Theory]
		[InlineData("&Selections", "IDHINT_LSOL", "", LSol, "IDTAB_LSOL")]
		[InlineData("&Selections", "IDHINT_EPR", "", "eEPRref=22;eEPRvset=40;eEPRte=30;eEPRts=50;eEPRtl=90;eEPRvsize=?;eEPRecap=5", "IDTAB_EPR")]
		[InlineData("&Selections", "IDHINT_HPC", "ORI-65/225", "eHPCref=22;eHPCte=40;eHPCtc=100;eHPCtl=90;eHPCvset=90;eHPCmamb=0;eHPCvsize=?;eHPCscap=5", "IDTAB_HPC")]
		[InlineData("&Selections", "IDHINT_DBV", "IDTAB_DBV_A", "eEDBVref=22;eEDBVvset=40;eEDBVtc=100;eEDBVtl=90;eEDBVvsize=?;eEDBVpctb=50;eEDBVecap=5", "IDTAB_DBV_A")]
		[InlineData("&Selections", "IDHINT_LCA", "", "eSfcref=22;eSfcte=40;eSfcts=65;eSfctl=90;eSfcfsize=?;eSfclod=?;eSfclcap=5", "IDTAB_LCA")]
		[InlineData("&Utilities", "IDTDP_TDPCAPTION", "", "eTDPref=22;eTDPtrange=0 40 20;eTDPprange=", "IDTAB_TDP")]
		public void JobAddsOutputTab(string menu, string item, string sub, string fields, string tab)
		{
			var w = Window();
			// The item arrives as a resource key and becomes the menu caption.
			var path = new[] { menu, Resources.ResourceManager.GetString(item) };
			if (sub != "")
				path = path.Concat(new[] { Resources.ResourceManager.GetString(sub) ?? sub }).ToArray();
			Click(Item(w, path), OK(fields));
			// The job adds one tab after Memo, numbered as the first job.
			Assert.Equal(2, w.tabControl.TabCount);
			Assert.Equal("1. " + Resources.ResourceManager.GetString(tab), w.tabControl.TabPages[1].Text);
			// At least one output line holds a digit, so values were computed and not only labels.
			Assert.NotEmpty(w.PgmData.ScreenOut.Cast<string>().Concat(w.PgmData.ListBoxOut.Cast<string>()).Where(l => l.Any(char.IsDigit)));
			w.Close();
		}

		// Each output sheet resizes its own list, also while the Memo tab is selected.
		[Fact]
		public void ResizeWithMemoSelectedKeepsEachListFillingItsTab()
		{
			var w = Window();
			// Two jobs give two output tabs, so resizing is checked on more than one sheet.
			Click(Item(w, "&Selections", Resources.IDHINT_LSOL), OK(LSol));
			Click(Item(w, "&Selections", Resources.IDHINT_LSOL), OK(LSol));
			// Memo selected, so the output sheets are hidden while the window widens by 120
			// pixels.
			w.tabControl.SelectedIndex = 0;
			w.Width += 120;
			Application.DoEvents();
			foreach (TabPage page in w.tabControl.TabPages.Cast<TabPage>().Skip(1))
			{
				// Each output page holds a container whose first child is the text area; that
				// area's first child is the list that must match its width.
				Control text = page.Controls[0].Controls[0];
				Assert.Equal(text.Width, text.Controls[0].Width);
			}
			w.Close();
		}

		[Fact]
		public void BadFieldShowsMessageAndKeepsDialog()
		{
			var w = Window();
			string caption = null;
			// After the message box closes the dialog is on top again; it differs from the box
			// handed out last, so the third step gets it and proves the dialog stayed open.
			Click(Item(w, "&Selections", Resources.IDHINT_LSOL),
				OK(LSol.Replace("eLsolte=40", "eLsolte=abc")),
				box => { caption = box.Text; box.DialogResult = DialogResult.OK; },
				dlg => { Assert.IsType<LSolDialog>(dlg); Cancel(dlg); });
			Assert.Equal(Resources.ERR_CAPTION, caption);
			// The refused input added no output tab.
			Assert.Equal(1, w.tabControl.TabCount);
			w.Close();
		}

		// R-410A suits the H bypass valves alone: leaving the field with it refuses it.
		[Fact]
		public void BypassTypeARefusesR410A()
		{
			var w = Window();
			string caption = null;
			// The refusal comes when focus leaves eEDBVref for eEDBVvset; the message box it
			// raises is the second modal form.
			Click(Item(w, "&Selections", Resources.IDHINT_DBV, Resources.IDTAB_DBV_A),
				dlg => { Find(dlg, "eEDBVref").Focus(); Find(dlg, "eEDBVref").Text = "410A"; Find(dlg, "eEDBVvset").Focus(); Cancel(dlg); },
				box => { caption = box.Text; box.DialogResult = DialogResult.OK; });
			Assert.Equal(Resources.ERR_CAPTION, caption);
			w.Close();
		}

		[Fact]
		public void PreferencesLoadedAtStart()
		{
			int t = Settings.Default.tunit;
			// The setting is changed before the window is made, then restored in finally so later
			// tests see the original value.
			Settings.Default.tunit = 2;
			try
			{
				var w = Window();
				Assert.Equal(2, w.PgmData.tunit);
				Assert.Equal(Settings.Default.TEVconn, w.PgmData.TEVconn);
				w.Close();
			}
			finally
			{
				Settings.Default.tunit = t;
			}
		}

		[Fact]
		public void SaveAndOpenRestoreJobAndMemo()
		{
			var w = Window();
			string file = Path.GetTempFileName();
			w.memo.Text = "job notes";
			w.PgmData.refr = "22";
			w.SaveFile(file);
			// No steps are given, so Click only checks that none were needed.
			Click(Item(w, "&File", Resources.IDHINT_FNEW));
			Assert.Equal("", w.memo.Text);
			// Changed after saving so that OpenFile must restore the saved value.
			w.PgmData.refr = "134";
			w.OpenFile(file);
			Assert.Equal("22", w.PgmData.refr);
			// Trailing whitespace is ignored in the memo read back from the file.
			Assert.Equal("job notes", w.memo.Text.TrimEnd());
			File.Delete(file);
			w.Close();
		}

		// Use NIST in Preferences (with the stand-in found) enables the cycle analysis, whose OK adds
		// the cycle output with its COP.
		[Fact]
		public void UseNistEnablesCycleAnalysisThatAddsCycleOutput()
		{
			// Points RPPrefix at the nist folder beside RefProp's assembly, where the library is
			// looked for.
			Environment.SetEnvironmentVariable("RPPrefix", Path.Combine(Path.GetDirectoryName(typeof(RefProp).Assembly.Location), "nist"));
			var w = Window();
			try
			{
				Assert.False(w.utilitiesCycleAnalysis.Enabled);
				Click(Item(w, "&Utilities", "Preferences"), p =>
				{
					// OnClick is protected and CheckBox has no PerformClick, so reflection raises
					// the box's click as a user's click would.
					typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Find(p, "UseNISTcb"), new object[] { EventArgs.Empty });
					Cancel(p);
				});
				Assert.True(w.utilitiesCycleAnalysis.Enabled);
				Click(w.utilitiesCycleAnalysis, OK("eCarnotref=134a;eCarnotte=20;eCarnotts=30;eCarnottc=100;eCarnottl=90;eCarnotie=0.7"));
				Assert.Equal(2, w.tabControl.TabCount);
				// The last screen line holding the COP label gives the cycle's COP; the number
				// after the label must fall in 2 to 6.
				string cop = w.PgmData.ScreenOut.Cast<string>().Last(l => l.Contains(Resources.IDTDP_COP));
				Assert.InRange(double.Parse(cop.Substring(cop.IndexOf(Resources.IDTDP_COP) + Resources.IDTDP_COP.Length)), 2.0, 6.0);
			}
			finally
			{
				// DLLend runs in finally so the library is released even when an assertion fails.
				RefProp.DLLend();
				w.Close();
			}
		}
	}
}
