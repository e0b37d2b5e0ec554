/*
 * Main window that builds its menus, toolbars and tabs in code around one shared TEVproc object,
 * filled from saved settings when the window starts. Every selection and utility item ends in
 * RunJob, which shows a dialog that edits PgmData and, only on OK, runs a PgmData routine and adds
 * an output tab for it. Job type codes travel in each item's Tag and are unboxed in the click
 * handlers. Open and save pass a file stream and the memo's RTF to PgmData. Printing collects the
 * selected tab's text into printLines, which doc_PrintPage then consumes page by page through the
 * printLine cursor.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Torlalia.Properties;

namespace Torlalia
{
	/// <summary>
	/// Main window. It holds the one data object that every dialog edits, a memo on the first tab
	/// and one output tab per run (ScrOutput). Each selection item shows its dialog and, on OK,
	/// runs the job's routine and adds its output tab.
	/// </summary>
	public class TORLALIAWin : Form
	{
		/// <summary>
		/// Pairs of description and pattern separated by '|', as OpenFileDialog and SaveFileDialog
		/// expect; both file dialogs share it.
		/// </summary>
		private const string FileFilter = "Torlalia files (*.svc)|*.svc|All files (*.*)|*.*";

		internal TEVproc PgmData;
		internal TabControl tabControl;
		internal RichTextBox memo;
		internal MenuStrip menuStrip;
		internal ToolStrip toolStrip;
		internal ToolStrip selStrip;
		internal ToolStripMenuItem utilitiesCycleAnalysis;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel statusLabel;
		private ToolStripComboBox fontName;
		private ToolStripComboBox fontSize;
		/// <summary>
		/// Filled by Print_Click just before printing and read by doc_PrintPage; printLine is the
		/// index of the next line to print and carries over from one page to the next.
		/// </summary>
		private StringCollection printLines;
		private int printLine;

		public TORLALIAWin()
		{
			// Must run first, because the constructor later sets utilitiesCycleAnalysis, which
			// InitializeComponent creates.
			InitializeComponent();

			// The one data object, with the saved preferences (the same ones Preferences saves).
			PgmData = new TEVproc();
			// Job routines clear and append to these collections, so they have to exist before any
			// job can run.
			PgmData.ScreenOut = new StringCollection();
			PgmData.ListBoxOut = new StringCollection();
			PgmData.tunit = Settings.Default.tunit;
			PgmData.punit = Settings.Default.punit;
			PgmData.lunit = Settings.Default.lunit;
			PgmData.eunit = Settings.Default.eunit;
			PgmData.vunit = Settings.Default.vunit;
			PgmData.hunit = Settings.Default.hunit;
			PgmData.sunit = Settings.Default.sunit;
			PgmData.munit = Settings.Default.munit;
			PgmData.PgmSel = Settings.Default.AllowPgmSel;
			PgmData.TEVconn = Settings.Default.TEVconn;
			PgmData.TEVapp = Settings.Default.TEVapp;
			PgmData.TEVfeatures = Settings.Default.TEVfeatures;
			PgmData.TEVrefn = Settings.Default.TEVrefn;
			PgmData.dload = Settings.Default.dload;
			PgmData.eprflag = Settings.Default.eprflag;
			PgmData.hussflag = Settings.Default.hussflag;
			PgmData.intlflag = Settings.Default.intlflag;
			PgmData.rpin = new RefProp(PgmData);
			// As the Use NIST box of Preferences: a failed library load leaves the built-in routines.
			if (Settings.Default.UseNIST)
			{
				// Any return value other than 1 or 2 counts as success and turns on both UseNIST
				// and NISTcalcs.
				int err = RefProp.DLLinit();
				if (err == 1)
					MessageBox.Show(Resources.ERR_NISTDLL, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				else if (err == 2)
					MessageBox.Show(Resources.ERR_NISTDLLV, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				else
					PgmData.UseNIST = PgmData.NISTcalcs = true;
			}
			// This item is also passed to Preferences, so it can be enabled or disabled there as
			// well.
			utilitiesCycleAnalysis.Enabled = PgmData.NISTcalcs;
		}

		#region Jobs

		/// <summary>
		/// Shows the job's dialog; on OK runs the job and adds its output tab.
		/// </summary>
		private void RunJob(Form dlg, Action job)
		{
			// The dialog is disposed before the job runs, so the job works only from what the
			// dialog wrote into PgmData. Cancel, or any result other than OK, returns without
			// running the job or adding a tab.
			using (dlg)
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
			}
			job();
			// The tab is created only after job() returns, so it is built from the output the job
			// has just left in PgmData.
			new ScrOutput(tabControl, PgmData);
		}

		private void TEV_Click(object sender, EventArgs e)
		{
			// Program selection (TEVlvtDialog) picks the valve from the TEV type preferences; the
			// platform family has its own dialog.
			Form dlg;
			// PgmSel is tested before platform, so program selection wins whenever both are set.
			if (PgmData.PgmSel)
				dlg = new TEVlvtDialog(PgmData);
			else if (PgmData.platform)
				dlg = new TEVpDialog(PgmData);
			else
				dlg = new TEVDialog(PgmData);
			RunJob(dlg, delegate { PgmData.tevmain('T'); });
		}

		private void EEV_Click(object sender, EventArgs e)
		{
			RunJob(new EEVhDialog(PgmData), delegate { PgmData.tevmain('E'); });
		}

		private void DIST_Click(object sender, EventArgs e)
		{
			RunJob(new DistDialog(PgmData), PgmData.distmain);
		}

		// Solenoid family: the number is the one Solproc's soltab switches on.
		private void Sol(Form dlg, int ptype)
		{
			// The lambda captures ptype, so solmain receives the number that was passed to Sol.
			RunJob(dlg, delegate { PgmData.solmain(ptype); });
		}

		private void LSOL_Click(object sender, EventArgs e) { Sol(new LSolDialog(PgmData, false), 1); }
		private void SSOL_Click(object sender, EventArgs e) { Sol(new SSolDialog(PgmData), 2); }
		private void DSOL_Click(object sender, EventArgs e) { Sol(new DSolDialog(PgmData), 3); }
		/// <summary>
		/// Jobs 4, 6 and 7 share ReclDialog and differ only in its caption and the number passed
		/// on; jobs 1 and 8 share LSolDialog, which takes a flag of false or true.
		/// </summary>
		private void Recl_Click(object sender, EventArgs e) { Sol(new ReclDialog(PgmData, Resources.IDSOL_RECLCAPTION), 4); }
		private void Defr_Click(object sender, EventArgs e) { Sol(new DefrDialog(PgmData), 5); }
		private void SCV_Click(object sender, EventArgs e) { Sol(new ReclDialog(PgmData, Resources.IDSOL_SCVCAPTION), 6); }
		private void DPR_Click(object sender, EventArgs e) { Sol(new ReclDialog(PgmData, Resources.IDPRV_DPRCAPTION), 7); }
		private void Sec_Click(object sender, EventArgs e) { Sol(new LSolDialog(PgmData, true), 8); }

		// Regulator family: 1 EPR, 2 CPR, 3 EEPR, 4 flow control, as initeprs/eprtab number them.
		private void Epr(int ptype)
		{
			// initeprs runs before the dialog is built, so PgmData is set up for this ptype even
			// when the dialog is then cancelled.
			PgmData.initeprs(ptype);
			// Only ptype 2 gets CPRDialog; types 1, 3 and 4 share EPRDialog.
			Form dlg = (ptype == 2) ? (Form)new CPRDialog(PgmData) : new EPRDialog(PgmData);
			RunJob(dlg, delegate { PgmData.eprmain(ptype); });
		}

		private void EPR_Click(object sender, EventArgs e) { Epr(1); }
		private void CPR_Click(object sender, EventArgs e) { Epr(2); }
		private void EEPR_Click(object sender, EventArgs e) { Epr(3); }
		private void FloCon_Click(object sender, EventArgs e) { Epr(4); }

		private void HPC_Click(object sender, EventArgs e)
		{
			// Tag holds a boxed char ('O', 'L', 'A', 'F' or 'H') set in HPCTypes; unboxing
			// requires exactly char and throws for any other type.
			char hptype = (char)((ToolStripItem)sender).Tag;
			RunJob(new HPCDialog(PgmData, hptype), delegate { PgmData.hpcmain(hptype); });
		}

		// Bypass family: 'A', 'D', 'H' from the bypass list, 'S' (EDBV) from the SDR list.
		private void DBV_Click(object sender, EventArgs e)
		{
			char dbvtype = (char)((ToolStripItem)sender).Tag;
			// 'S' is the tag of the EDBV item and button; 'A', 'D' and 'H' come from DBVTypes.
			if (dbvtype == 'S')
				PgmData.initsdrs();
			else
				PgmData.initdbvs();
			RunJob(new EDBVDialog(PgmData, dbvtype), delegate { PgmData.dbvmain(dbvtype); });
		}

		// Filter-drier family: 1 LCA, 2 SCA, 3 SFC, 4 SFF, as camain numbers them.
		private void CA_Click(object sender, EventArgs e)
		{
			// The items store their tags as (byte)1 to (byte)4. A tag boxed as int would throw
			// here, because unboxing needs the exact type.
			byte ptype = (byte)((ToolStripItem)sender).Tag;
			// catype is set before the dialog is created, so SFCDialog can read it.
			PgmData.catype = ptype;
			RunJob(new SFCDialog(PgmData), delegate { PgmData.camain(ptype); });
		}

		private void TDP_Click(object sender, EventArgs e)
		{
			// The tag is 'B' or 'b', taken from the two Utilities items.
			RunJob(new RefTDPDialog(PgmData, (char)((ToolStripItem)sender).Tag), PgmData.tpc);
		}

		private void Carnot_Click(object sender, EventArgs e)
		{
			RunJob(new CarnotDialog(PgmData), PgmData.carmain);
		}

		private void Preferences_Click(object sender, EventArgs e)
		{
			using (Preferences dlg = new Preferences(PgmData, utilitiesCycleAnalysis))
				dlg.ShowDialog(this);
		}

		private void Database_Click(object sender, EventArgs e)
		{
			try
			{
				using (TORLALIADatabase dlg = new TORLALIADatabase())
					dlg.ShowDialog(this);
			}
			catch (Exception ex)
			{
				// The database form throws from its constructor when SQL Server Compact is missing.
				MessageBox.Show(this, ex.Message, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		#region File, edit and format

		/// <summary>
		/// The text box of the selected tab: the memo, or the output text of a tab sheet.
		/// </summary>
		private RichTextBox CurrentText()
		{
			Control c = tabControl.SelectedTab.Controls[0];
			// On the memo tab the first control is the RichTextBox itself. On an output tab it is
			// a container whose first child is the RichTextBox. Any other layout makes the cast
			// throw.
			return (c as RichTextBox) ?? (RichTextBox)c.Controls[0];
		}

		private void New_Click(object sender, EventArgs e)
		{
			// Always removes index 1, so tab 0 (the memo) is the only tab left.
			while (tabControl.TabPages.Count > 1)
				tabControl.TabPages.RemoveAt(1);
			memo.Clear();
			PgmData.tabindex = 0;
		}

		private void Open_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = FileFilter;
				if (dlg.ShowDialog(this) == DialogResult.OK)
					OpenFile(dlg.FileName);
			}
		}

		internal void OpenFile(string name)
		{
			string rtf = null;
			// Any exception from reading is reported and returns before New_Click, so the existing
			// tabs and memo stay as they were.
			try
			{
				using (Stream s = File.OpenRead(name))
					PgmData.OpenTORLALIAFile(s, ref rtf);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Clearing happens only after a successful read; a null rtf then leaves the memo
			// empty.
			New_Click(this, EventArgs.Empty);
			if (rtf != null)
				memo.Rtf = rtf;
		}

		private void Save_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = FileFilter;
				if (dlg.ShowDialog(this) == DialogResult.OK)
					SaveFile(dlg.FileName);
			}
		}

		internal void SaveFile(string name)
		{
			// File.Create overwrites an existing file, and exceptions are not caught here.
			using (Stream s = File.Create(name))
				PgmData.SaveTORLALIAFile(s, memo.Rtf);
		}

		private void Print_Click(object sender, EventArgs e)
		{
			using (PrintDocument doc = new PrintDocument())
			using (PrintDialog dlg = new PrintDialog())
			{
				dlg.Document = doc;
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				// An output tab's rows are the items of the list box on its text box; they follow its
				// header.
				RichTextBox text = CurrentText();
				// The text box's lines come first, then every item of each child ListBox. Each
				// child control of the text box is cast to ListBox by the foreach.
				printLines = new StringCollection();
				printLines.AddRange(text.Lines);
				foreach (ListBox rows in text.Controls)
					foreach (object row in rows.Items)
						printLines.Add(row.ToString());
				// The cursor is reset so each print job starts at the first line; the handler is
				// attached to a fresh PrintDocument each time.
				printLine = 0;
				doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
				try
				{
					// Print raises PrintPage again for as long as the handler leaves HasMorePages
					// true.
					doc.Print();
				}
				catch (InvalidPrinterException ex)
				{
					MessageBox.Show(this, ex.Message, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		// Prints the selected tab's text in the fixed-pitch font of the output tabs, page by page.
		private void doc_PrintPage(object sender, PrintPageEventArgs e)
		{
			// libgdiplus (Mono) places and sizes text on a printer page in points, where Windows and
			// its own lines take the page's 1/100 inch.
			if (Type.GetType("Mono.Runtime") != null)
				e.Graphics.ScaleTransform(0.72f, 0.72f);
			using (Font f = new Font("Courier New", 8.25f))
			{
				float y = e.MarginBounds.Top;
				float h = f.GetHeight(e.Graphics);
				// Lines are drawn while a whole line still fits above the bottom margin. For
				// example, with h at 13 and a margin band 900 units tall, 69 lines fit (69 × 13 =
				// 897).
				while (printLine < printLines.Count && y + h <= e.MarginBounds.Bottom)
				{
					e.Graphics.DrawString(printLines[printLine++], f, Brushes.Black, e.MarginBounds.Left, y);
					y += h;
				}
			}
			// Printing stops once the cursor passes the last collected line.
			e.HasMorePages = printLine < printLines.Count;
		}

		private void Cut_Click(object sender, EventArgs e) { CurrentText().Cut(); }
		private void Copy_Click(object sender, EventArgs e) { CurrentText().Copy(); }
		private void Paste_Click(object sender, EventArgs e) { CurrentText().Paste(); }

		// Bold, italic, underline and strikeout switch their style on the selected text.
		private void Style_Click(object sender, EventArgs e)
		{
			RichTextBox rtb = CurrentText();
			// SelectionFont is null when the selection mixes fonts, so the control's font is used
			// as the base.
			Font f = rtb.SelectionFont ?? rtb.Font;
			// XOR with the style held in Tag switches that one style on or off and keeps the
			// others.
			rtb.SelectionFont = new Font(f, f.Style ^ (FontStyle)((ToolStripItem)sender).Tag);
		}

		private void Font_Changed(object sender, EventArgs e)
		{
			RichTextBox rtb = CurrentText();
			Font f = rtb.SelectionFont ?? rtb.Font;
			float size;
			// Text that does not parse, or a size of zero or less, keeps the current size.
			if (!float.TryParse(fontSize.Text, out size) || size <= 0)
				size = f.Size;
			string name = string.IsNullOrEmpty(fontName.Text) ? f.FontFamily.Name : fontName.Text;
			rtb.SelectionFont = new Font(name, size, f.Style);
		}

		private void Help_Click(object sender, EventArgs e)
		{
			MessageBox.Show(this, Resources.IDS_MAINCAPTION + "\n" + Application.ProductVersion,
				Resources.IDS_MSGCAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		#endregion

		#region Layout

		// A menu item with its status-bar hint; tag carries the job's type code.
		private ToolStripMenuItem MenuItem(ToolStripDropDownItem menu, string text, string sbhint, EventHandler click, object tag)
		{
			// Parent items are created with a null click and get their children added afterwards,
			// as with HPC and DBV.
			ToolStripMenuItem item = new ToolStripMenuItem(text, null, click);
			item.Tag = tag;
			Hint(item, sbhint);
			menu.DropDownItems.Add(item);
			return item;
		}

		// A toolbar button: short text, the IDHINT_ text as tooltip, the IDHINTSB_ text in the status bar.
		private ToolStripButton Button(ToolStrip strip, string text, string hint, string sbhint, EventHandler click, object tag)
		{
			ToolStripButton button = new ToolStripButton(text, null, click);
			button.DisplayStyle = ToolStripItemDisplayStyle.Text;
			button.ToolTipText = hint;
			button.Tag = tag;
			Hint(button, sbhint);
			strip.Items.Add(button);
			return button;
		}

		// A toolbar button that opens a list of types.
		private ToolStripDropDownButton DropDown(ToolStrip strip, string text, string hint, string sbhint)
		{
			ToolStripDropDownButton button = new ToolStripDropDownButton(text);
			button.DisplayStyle = ToolStripItemDisplayStyle.Text;
			button.ToolTipText = hint;
			Hint(button, sbhint);
			strip.Items.Add(button);
			return button;
		}

		// The head pressure control types, as hpctab heads them.
		private void HPCTypes(ToolStripDropDownItem menu)
		{
			// Both the Selections menu and the HPC toolbar drop-down are filled by this method, so
			// the two lists always match.
			MenuItem(menu, "ORI-65/225", Resources.IDHINTSB_HPC, HPC_Click, 'O');
			MenuItem(menu, "LAC-65/225", Resources.IDHINTSB_HPC, HPC_Click, 'L');
			MenuItem(menu, "OROA-65/225", Resources.IDHINTSB_HPC, HPC_Click, 'A');
			MenuItem(menu, "A-65/225 (A9)", Resources.IDHINTSB_HPC, HPC_Click, 'F');
			MenuItem(menu, "A-65/225 (A8)", Resources.IDHINTSB_HPC, HPC_Click, 'H');
		}

		private void DBVTypes(ToolStripDropDownItem menu)
		{
			MenuItem(menu, Resources.IDTAB_DBV_A, Resources.IDHINTSB_DBV, DBV_Click, 'A');
			MenuItem(menu, Resources.IDTAB_DBV_D, Resources.IDHINTSB_DBV, DBV_Click, 'D');
			MenuItem(menu, Resources.IDTAB_DBV_H, Resources.IDHINTSB_DBV, DBV_Click, 'H');
		}

		private void Hint(ToolStripItem item, string sbhint)
		{
			// The handlers are anonymous and are never detached; an empty hint clears the label.
			item.MouseEnter += delegate { statusLabel.Text = sbhint; };
			item.MouseLeave += delegate { statusLabel.Text = string.Empty; };
		}

		/// <summary>
		/// tabControl is added to Controls before the strips, so under WinForms docking order it
		/// fills only the space the strips leave.
		/// </summary>
		private void InitializeComponent()
		{
			this.menuStrip = new MenuStrip();
			this.toolStrip = new ToolStrip();
			this.selStrip = new ToolStrip();
			this.statusStrip = new StatusStrip();
			this.statusLabel = new ToolStripStatusLabel();
			this.tabControl = new TabControl();
			this.memo = new RichTextBox();
			this.fontName = new ToolStripComboBox();
			this.fontSize = new ToolStripComboBox();
			this.SuspendLayout();

			// 
			// menu
			// 
			ToolStripMenuItem file = new ToolStripMenuItem("&File");
			MenuItem(file, Resources.IDHINT_FNEW, Resources.IDHINTSB_FNEW, New_Click, null);
			MenuItem(file, Resources.IDHINT_FOPEN, Resources.IDHINTSB_FOPEN, Open_Click, null);
			MenuItem(file, Resources.IDHINT_FSAVE, Resources.IDHINTSB_FSAVE, Save_Click, null);
			MenuItem(file, Resources.IDHINT_FPRINT, Resources.IDHINTSB_FPRINT, Print_Click, null);
			ToolStripMenuItem edit = new ToolStripMenuItem("&Edit");
			MenuItem(edit, Resources.IDHINT_ECUT, Resources.IDHINTSB_ECUT, Cut_Click, null);
			MenuItem(edit, Resources.IDHINT_ECOPY, Resources.IDHINTSB_ECOPY, Copy_Click, null);
			MenuItem(edit, Resources.IDHINT_EPASTE, Resources.IDHINTSB_EPASTE, Paste_Click, null);
			ToolStripMenuItem sel = new ToolStripMenuItem("&Selections");
			MenuItem(sel, Resources.IDHINT_TEV, Resources.IDHINTSB_TEV, TEV_Click, null);
			MenuItem(sel, Resources.IDHINT_EEV, Resources.IDHINTSB_EEV, EEV_Click, null);
			MenuItem(sel, Resources.IDHINT_DIST, Resources.IDHINTSB_DIST, DIST_Click, null);
			MenuItem(sel, Resources.IDHINT_LSOL, Resources.IDHINTSB_LSOL, LSOL_Click, null);
			MenuItem(sel, Resources.IDHINT_SSOL, Resources.IDHINTSB_SSOL, SSOL_Click, null);
			MenuItem(sel, Resources.IDHINT_DSOL, Resources.IDHINTSB_DSOL, DSOL_Click, null);
			MenuItem(sel, Resources.IDHINT_EPR, Resources.IDHINTSB_EPR, EPR_Click, null);
			MenuItem(sel, Resources.IDHINT_CPR, Resources.IDHINTSB_CPR, CPR_Click, null);
			MenuItem(sel, Resources.IDHINT_EEPR, Resources.IDHINTSB_EEPR, EEPR_Click, null);
			// Head pressure control types as hpctab heads them.
			HPCTypes(MenuItem(sel, Resources.IDHINT_HPC, Resources.IDHINTSB_HPC, null, null));
			DBVTypes(MenuItem(sel, Resources.IDHINT_DBV, Resources.IDHINTSB_DBV, null, null));
			MenuItem(sel, Resources.IDHINT_EDBV, Resources.IDHINTSB_EDBV, DBV_Click, 'S');
			MenuItem(sel, Resources.IDHINT_LCA, Resources.IDHINTSB_LCA, CA_Click, (byte)1);
			MenuItem(sel, Resources.IDHINT_SCA, Resources.IDHINTSB_SCA, CA_Click, (byte)2);
			MenuItem(sel, Resources.IDHINT_SFC, Resources.IDHINTSB_SFC, CA_Click, (byte)3);
			MenuItem(sel, Resources.IDHINT_SFF, Resources.IDHINTSB_SFF, CA_Click, (byte)4);
			ToolStripMenuItem util = new ToolStripMenuItem("&Utilities");
			MenuItem(util, Resources.IDTDP_TDPCAPTION, string.Empty, TDP_Click, 'B');
			MenuItem(util, Resources.IDTDP_TPPCAPTION, string.Empty, TDP_Click, 'b');
			this.utilitiesCycleAnalysis = MenuItem(util, "Cycle Analysis", string.Empty, Carnot_Click, null);
			MenuItem(util, Resources.IDSOL_RECLCAPTION, string.Empty, Recl_Click, null);
			MenuItem(util, Resources.IDSOL_SCVCAPTION, string.Empty, SCV_Click, null);
			MenuItem(util, Resources.IDPRV_DPRCAPTION, string.Empty, DPR_Click, null);
			MenuItem(util, Resources.IDSOL_SECCAPTION, string.Empty, Sec_Click, null);
			MenuItem(util, Resources.IDTAB_DEFROST, string.Empty, Defr_Click, null);
			MenuItem(util, "FloCon", string.Empty, FloCon_Click, null);
			MenuItem(util, "Preferences", string.Empty, Preferences_Click, null);
			MenuItem(util, "Product Database", string.Empty, Database_Click, null);
			ToolStripMenuItem help = new ToolStripMenuItem("&Help");
			MenuItem(help, Resources.IDHINT_HELP, Resources.IDHINTSB_HELP, Help_Click, null);
			this.menuStrip.Items.AddRange(new ToolStripItem[] { file, edit, sel, util, help });

			// 
			// toolStrip: file, edit, format, help
			// 
			Button(this.toolStrip, Resources.IDHINT_FNEW, Resources.IDHINT_FNEW, Resources.IDHINTSB_FNEW, New_Click, null);
			Button(this.toolStrip, Resources.IDHINT_FOPEN, Resources.IDHINT_FOPEN, Resources.IDHINTSB_FOPEN, Open_Click, null);
			Button(this.toolStrip, Resources.IDHINT_FSAVE, Resources.IDHINT_FSAVE, Resources.IDHINTSB_FSAVE, Save_Click, null);
			Button(this.toolStrip, Resources.IDHINT_FPRINT, Resources.IDHINT_FPRINT, Resources.IDHINTSB_FPRINT, Print_Click, null);
			this.toolStrip.Items.Add(new ToolStripSeparator());
			Button(this.toolStrip, Resources.IDHINT_ECUT, Resources.IDHINT_ECUT, Resources.IDHINTSB_ECUT, Cut_Click, null);
			Button(this.toolStrip, Resources.IDHINT_ECOPY, Resources.IDHINT_ECOPY, Resources.IDHINTSB_ECOPY, Copy_Click, null);
			Button(this.toolStrip, Resources.IDHINT_EPASTE, Resources.IDHINT_EPASTE, Resources.IDHINTSB_EPASTE, Paste_Click, null);
			this.toolStrip.Items.Add(new ToolStripSeparator());
			Button(this.toolStrip, "B", Resources.IDHINT_BOLD, Resources.IDHINTSB_BOLD, Style_Click, FontStyle.Bold).Font = new Font(this.toolStrip.Font, FontStyle.Bold);
			Button(this.toolStrip, "I", Resources.IDHINT_ITALIC, Resources.IDHINTSB_ITALIC, Style_Click, FontStyle.Italic).Font = new Font(this.toolStrip.Font, FontStyle.Italic);
			Button(this.toolStrip, "U", Resources.IDHINT_UNDERLINE, Resources.IDHINTSB_UNDERLINE, Style_Click, FontStyle.Underline).Font = new Font(this.toolStrip.Font, FontStyle.Underline);
			Button(this.toolStrip, "S", Resources.IDHINT_STRIKEOUT, Resources.IDHINTSB_STRIKEOUT, Style_Click, FontStyle.Strikeout).Font = new Font(this.toolStrip.Font, FontStyle.Strikeout);
			foreach (FontFamily ff in FontFamily.Families)
				this.fontName.Items.Add(ff.Name);
			this.fontName.Text = this.memo.Font.Name;
			this.fontName.ToolTipText = Resources.IDHINT_FONTNAME;
			this.fontName.SelectedIndexChanged += new EventHandler(Font_Changed);
			Hint(this.fontName, Resources.IDHINTSB_FONTNAME);
			this.fontSize.Items.AddRange(new object[] { "8", "9", "10", "11", "12", "14", "16", "18", "20", "24" });
			this.fontSize.Size = new Size(60, 23);
			this.fontSize.Text = this.memo.Font.SizeInPoints.ToString();
			this.fontSize.ToolTipText = Resources.IDHINT_FONTSIZE;
			this.fontSize.SelectedIndexChanged += new EventHandler(Font_Changed);
			Hint(this.fontSize, Resources.IDHINTSB_FONTSIZE);
			this.toolStrip.Items.Add(this.fontName);
			this.toolStrip.Items.Add(this.fontSize);
			this.toolStrip.Items.Add(new ToolStripSeparator());
			Button(this.toolStrip, Resources.IDHINT_HELP, Resources.IDHINT_HELP, Resources.IDHINTSB_HELP, Help_Click, null);

			// 
			// selStrip: one button per selection, labelled as its output tab
			// 
			Button(this.selStrip, "TEV", Resources.IDHINT_TEV, Resources.IDHINTSB_TEV, TEV_Click, null);
			Button(this.selStrip, "EEV", Resources.IDHINT_EEV, Resources.IDHINTSB_EEV, EEV_Click, null);
			Button(this.selStrip, "DIST", Resources.IDHINT_DIST, Resources.IDHINTSB_DIST, DIST_Click, null);
			Button(this.selStrip, "LSOL", Resources.IDHINT_LSOL, Resources.IDHINTSB_LSOL, LSOL_Click, null);
			Button(this.selStrip, "SSOL", Resources.IDHINT_SSOL, Resources.IDHINTSB_SSOL, SSOL_Click, null);
			Button(this.selStrip, "DSOL", Resources.IDHINT_DSOL, Resources.IDHINTSB_DSOL, DSOL_Click, null);
			Button(this.selStrip, "EPR", Resources.IDHINT_EPR, Resources.IDHINTSB_EPR, EPR_Click, null);
			Button(this.selStrip, "CPR", Resources.IDHINT_CPR, Resources.IDHINTSB_CPR, CPR_Click, null);
			Button(this.selStrip, "EEPR", Resources.IDHINT_EEPR, Resources.IDHINTSB_EEPR, EEPR_Click, null);
			HPCTypes(DropDown(this.selStrip, "HPC", Resources.IDHINT_HPC, Resources.IDHINTSB_HPC));
			DBVTypes(DropDown(this.selStrip, "DBV", Resources.IDHINT_DBV, Resources.IDHINTSB_DBV));
			Button(this.selStrip, "EDBV", Resources.IDHINT_EDBV, Resources.IDHINTSB_EDBV, DBV_Click, 'S');
			Button(this.selStrip, "LCA", Resources.IDHINT_LCA, Resources.IDHINTSB_LCA, CA_Click, (byte)1);
			Button(this.selStrip, "SCA", Resources.IDHINT_SCA, Resources.IDHINTSB_SCA, CA_Click, (byte)2);
			Button(this.selStrip, "SFC", Resources.IDHINT_SFC, Resources.IDHINTSB_SFC, CA_Click, (byte)3);
			Button(this.selStrip, "SFF", Resources.IDHINT_SFF, Resources.IDHINTSB_SFF, CA_Click, (byte)4);

			// 
			// statusStrip
			// 
			this.statusStrip.Items.Add(this.statusLabel);

			// 
			// tabControl: the first tab is the memo
			// 
			TabPage main = new TabPage(Resources.IDTAB_MAIN);
			this.memo.Dock = DockStyle.Fill;
			main.Controls.Add(this.memo);
			this.tabControl.TabPages.Add(main);
			this.tabControl.Dock = DockStyle.Fill;

			// 
			// TORLALIAWin
			// 
			this.ClientSize = new Size(800, 560);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.selStrip);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.menuStrip);
			this.Controls.Add(this.statusStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "TORLALIAWin";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = Resources.IDS_MAINCAPTION;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
