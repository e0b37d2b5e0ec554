/*
 * A modal dialog that edits a reference fluid, three reference temperatures, a size and a
 * capacity, all held on a shared Solproc object. Load decorates the labels through fmtstr and
 * fills each box from the string fields on PgmData. Each box's Leave handler writes its text back
 * to PgmData, parses or validates it, and on failure shows a message, sets errflag and returns
 * focus to the box. Pressing OK makes FormClosing rerun every handler in a fixed order. Order
 * matters because the condenser temperature is checked against the evaporator one, and the liquid
 * temperature against the condenser one.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torlalia.Properties;

namespace Torlalia
{
	public partial class DSolDialog : Form
	{
		private IContainer components = null;
		/// <summary>
		/// Caller-owned state that every handler reads and writes directly; it must be set before
		/// Load runs.
		/// </summary>
		private Solproc PgmData;

		public TextBox eDsoltc;
		private Label lDsoltc;
		public TextBox eDsollcap;
		private Label lDsollcap;
		public TextBox eDsolvsize;
		private Label lDsolvsize;
		private Button Cancelbutton;
		private Button OKbutton;
		public TextBox eDsoltl;
		private Label lDsoltl;
		public TextBox eDsolte;
		private Label lDsolte;
		private Label lDsolref;
		private Label R;
		public TextBox eDsolref;
		private HelpProvider helpProvider1;
		/// <summary>
		/// Each Leave handler resets this to false on entry and sets it on failure, so it reflects
		/// only the most recently run handler.
		/// </summary>
		private bool errflag;

		/// <summary>
		/// Free up any resources that are being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSolDialog));
			this.eDsoltc = new System.Windows.Forms.TextBox();
			this.lDsoltc = new System.Windows.Forms.Label();
			this.eDsollcap = new System.Windows.Forms.TextBox();
			this.lDsollcap = new System.Windows.Forms.Label();
			this.eDsolvsize = new System.Windows.Forms.TextBox();
			this.lDsolvsize = new System.Windows.Forms.Label();
			this.Cancelbutton = new System.Windows.Forms.Button();
			this.OKbutton = new System.Windows.Forms.Button();
			this.eDsoltl = new System.Windows.Forms.TextBox();
			this.lDsoltl = new System.Windows.Forms.Label();
			this.eDsolte = new System.Windows.Forms.TextBox();
			this.lDsolte = new System.Windows.Forms.Label();
			this.lDsolref = new System.Windows.Forms.Label();
			this.R = new System.Windows.Forms.Label();
			this.eDsolref = new System.Windows.Forms.TextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// eDsoltc
			// 
			this.eDsoltc.BackColor = System.Drawing.SystemColors.Control;
			this.eDsoltc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eDsoltc, "eDsoltc");
			this.eDsoltc.Name = "eDsoltc";
			this.eDsoltc.Leave += new System.EventHandler(this.eDsoltc_Leave);
			// 
			// lDsoltc
			// 
			resources.ApplyResources(this.lDsoltc, "lDsoltc");
			this.lDsoltc.Name = "lDsoltc";
			// 
			// eDsollcap
			// 
			this.eDsollcap.BackColor = System.Drawing.SystemColors.Control;
			this.eDsollcap.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eDsollcap, "eDsollcap");
			this.eDsollcap.Name = "eDsollcap";
			this.eDsollcap.Leave += new System.EventHandler(this.eDsollcap_Leave);
			// 
			// lDsollcap
			// 
			resources.ApplyResources(this.lDsollcap, "lDsollcap");
			this.lDsollcap.Name = "lDsollcap";
			// 
			// eDsolvsize
			// 
			this.eDsolvsize.BackColor = System.Drawing.SystemColors.Control;
			this.eDsolvsize.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eDsolvsize, "eDsolvsize");
			this.eDsolvsize.Name = "eDsolvsize";
			this.eDsolvsize.Leave += new System.EventHandler(this.eDsolvsize_Leave);
			// 
			// lDsolvsize
			// 
			resources.ApplyResources(this.lDsolvsize, "lDsolvsize");
			this.lDsolvsize.Name = "lDsolvsize";
			// 
			// Cancelbutton
			// 
			resources.ApplyResources(this.Cancelbutton, "Cancelbutton");
			this.Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancelbutton.Name = "Cancelbutton";
			// 
			// OKbutton
			// 
			resources.ApplyResources(this.OKbutton, "OKbutton");
			this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKbutton.Name = "OKbutton";
			// 
			// eDsoltl
			// 
			this.eDsoltl.BackColor = System.Drawing.SystemColors.Control;
			this.eDsoltl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eDsoltl, "eDsoltl");
			this.eDsoltl.Name = "eDsoltl";
			this.eDsoltl.Leave += new System.EventHandler(this.eDsoltl_Leave);
			// 
			// lDsoltl
			// 
			resources.ApplyResources(this.lDsoltl, "lDsoltl");
			this.lDsoltl.Name = "lDsoltl";
			// 
			// eDsolte
			// 
			this.eDsolte.BackColor = System.Drawing.SystemColors.Control;
			this.eDsolte.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eDsolte, "eDsolte");
			this.eDsolte.Name = "eDsolte";
			this.eDsolte.Leave += new System.EventHandler(this.eDsolte_Leave);
			// 
			// lDsolte
			// 
			resources.ApplyResources(this.lDsolte, "lDsolte");
			this.lDsolte.Name = "lDsolte";
			// 
			// lDsolref
			// 
			resources.ApplyResources(this.lDsolref, "lDsolref");
			this.lDsolref.Name = "lDsolref";
			// 
			// R
			// 
			resources.ApplyResources(this.R, "R");
			this.R.Name = "R";
			// 
			// eDsolref
			// 
			this.eDsolref.BackColor = System.Drawing.SystemColors.Control;
			this.eDsolref.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eDsolref, "eDsolref");
			this.eDsolref.Name = "eDsolref";
			this.eDsolref.Leave += new System.EventHandler(this.eDsolref_Leave);
			// 
			// DSolDialog
			// 
			this.AcceptButton = this.OKbutton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancelbutton;
			this.Controls.Add(this.eDsoltc);
			this.Controls.Add(this.lDsoltc);
			this.Controls.Add(this.eDsollcap);
			this.Controls.Add(this.lDsollcap);
			this.Controls.Add(this.eDsolvsize);
			this.Controls.Add(this.lDsolvsize);
			this.Controls.Add(this.Cancelbutton);
			this.Controls.Add(this.OKbutton);
			this.Controls.Add(this.eDsoltl);
			this.Controls.Add(this.lDsoltl);
			this.Controls.Add(this.eDsolte);
			this.Controls.Add(this.lDsolte);
			this.Controls.Add(this.lDsolref);
			this.Controls.Add(this.R);
			this.Controls.Add(this.eDsolref);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DSolDialog";
			this.Load += new System.EventHandler(this.DSolDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DSolDialog_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// InitializeComponent runs before PgmData is stored, which works because PgmData is not
		/// read until the Load event.
		/// </summary>
		public DSolDialog(Solproc PgmData)
		{
			InitializeComponent();
			this.PgmData = PgmData;
		}

		/* First time dialog box load, set some strings */
		private void DSolDialog_Load(object sender, System.EventArgs e)
		{
			// Add temperature units to labels -- this could be done in designer
			lDsolte.Text = PgmData.fmtstr(lDsolte.Text, 't');
			// The character passed to fmtstr picks the kind of unit added to the label: 't' for
			// the temperature labels and 'e' for the capacity label.
			lDsoltc.Text = PgmData.fmtstr(lDsoltc.Text, 't');
			lDsoltl.Text = PgmData.fmtstr(lDsoltl.Text, 't');
			lDsollcap.Text = PgmData.fmtstr(lDsollcap.Text, 'e');

			eDsolref.Text = PgmData.refr;
			eDsolte.Text = PgmData.etempstr;
			eDsoltc.Text = PgmData.ctempstr;
			eDsoltl.Text = PgmData.ltempstr;
			eDsolvsize.Text = PgmData.solstr;
			eDsollcap.Text = PgmData.scapstr;

			// The help file is looked for beside the executable, and each input box maps to its
			// own topic ID string.
			helpProvider1.HelpNamespace = Path.GetDirectoryName(Application.ExecutablePath) + "\\Torlalia.chm";
			helpProvider1.SetHelpNavigator(eDsolref, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eDsolte, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eDsoltc, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eDsoltl, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eDsolvsize, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eDsollcap, HelpNavigator.TopicId);
			helpProvider1.SetHelpKeyword(eDsolref, "101");
			helpProvider1.SetHelpKeyword(eDsolte, "102");
			helpProvider1.SetHelpKeyword(eDsoltc, "103");
			helpProvider1.SetHelpKeyword(eDsoltl, "104");
			helpProvider1.SetHelpKeyword(eDsolvsize, "128");
			helpProvider1.SetHelpKeyword(eDsollcap, "130");

		}	// end of DSolDialog_Load

		/* Dialog box is closing, check that all is well */
		private void DSolDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// If leaving with the Tab key, we have to call the leave functions
			// for txt boxes that you may have tabbed out of.
			// This causes a bit of duplication of any exit checking, unfortunately.

			// don't do any checking if you didn't press okay
			if (!OKbutton.ContainsFocus && DialogResult != DialogResult.Cancel) {
				// A close requested without focus on OK (for example Enter pressed inside a box,
				// which triggers AcceptButton) is cancelled and focus moves on instead; that move
				// fires the current box's Leave check rather than closing.
				e.Cancel = true;
				GetNextControl(ActiveControl, true).Focus();
			} else {
				if (DialogResult != DialogResult.Cancel) {
					// Runs the checks in tab order and stops at the first failure, so at most one
					// error box appears; te is set before tc is compared to it, and tc before tl.
					eDsolref_Leave(sender, e);
					if (!errflag) {
						eDsolte_Leave(sender, e);
						if (!errflag) {
							eDsoltc_Leave(sender, e);
							if (!errflag) {
								eDsoltl_Leave(sender, e);
								if (!errflag) {
									eDsolvsize_Leave(sender, e);
									if (!errflag) {
										eDsollcap_Leave(sender, e);
									}
								}
							}
						}
					}
					if (errflag) {
						e.Cancel = true;
					}
				}
			}
		}

		/* see if the reference fluid is one of the valid ones.  If so, update the refprop data file
		 * and keep note of the reference fluid*/
		private void eDsolref_Leave(object sender, System.EventArgs e)
		{
			// Skipping the check when focus is on Cancel lets the user click Cancel past a bad
			// entry without getting an error box.
			if (!Cancelbutton.ContainsFocus) {
				errflag = false;
				PgmData.refr = eDsolref.Text;

				// readri gets called within solref, and thus we do not have to call it here
				// to update the data file.

				if (!RefProp.solref(PgmData.rpin.allref(PgmData.refr), PgmData.NISTcalcs)) {
					MessageBox.Show(this, Resources.ERR_VALIDREF + RefProp.solrefstr(PgmData.NISTcalcs), Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eDsolref.Focus();
				}
			}
		}	// end of eDsolref_Leave

		/* reference evaporator temperature */
		private void eDsolte_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus) {
				errflag = false;
				PgmData.etempstr = eDsolte.Text;

				try {
					PgmData.svar.te = PgmData.ti_uc(Convert.ToDouble(PgmData.etempstr));
				} catch {
					MessageBox.Show(this, Resources.ERR_TE, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eDsolte.Focus();
				}
			}
		}	// end of eDsolte_Leave


		/* reference condenser temperature */
		private void eDsoltc_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus) {
				errflag = false;
				PgmData.ctempstr = eDsoltc.Text;

				try {
					PgmData.svar.tc = PgmData.ti_uc(Convert.ToDouble(PgmData.ctempstr));
					// Equal values pass; e.g. te 5 and tc 2 is rejected.
					if (PgmData.svar.tc < PgmData.svar.te) {
						MessageBox.Show(this, Resources.ERR_TCLTTE, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eDsoltc.Focus();
					}
				} catch {
					// An unparsable condenser temperature is not an error: ctempdef fills both the
					// value and its string from te and tl, and the box shows the result.
					PgmData.ctempdef(ref PgmData.svar.tc, ref PgmData.ctempstr, PgmData.svar.te, PgmData.svar.tl);
					eDsoltc.Text = PgmData.ctempstr;
				}
			}
		}	// end of eDsoltc_Leave

		/* reference liquid temperature */
		private void eDsoltl_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus) {
				errflag = false;
				PgmData.ltempstr = eDsoltl.Text;

				try {
					PgmData.svar.tl = PgmData.ti_uc(Convert.ToDouble(PgmData.ltempstr));
					// A liquid temperature above tc is rejected; unparsable text is instead
					// replaced through ltempdef using tc.
					if (PgmData.svar.tc < PgmData.svar.tl) {
						MessageBox.Show(this, Resources.ERR_TCLTTL, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eDsoltl.Focus();
					}
				} catch {
					PgmData.ltempdef(ref PgmData.svar.tl, ref PgmData.ltempstr, PgmData.svar.tc);
					eDsoltl.Text = PgmData.ltempstr;
				}
			}
		}	// end of eDsoltl_Leave

		/* size of the plate hx */
		private void eDsolvsize_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus) {
				// An empty box becomes "?" before solinp(false) parses solstr; a failed parse
				// appends the text from sols() to the message.
				if (String.IsNullOrEmpty(eDsolvsize.Text))
					eDsolvsize.Text = "?";
				errflag = false;
				PgmData.solstr = eDsolvsize.Text;

				// solinp is overloaded in the open dialogs, so I have to call it as follows
				if (!PgmData.solinp(false)) {
					MessageBox.Show(this, Resources.ERR_PRV_SOL + PgmData.sols(), Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eDsolvsize.Focus();
				}
			}
		}	// end of eDsolvsize_Leave

		/* inputting the effective capacities or the refrigerant charge */
		private void eDsollcap_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus) {
				errflag = false;
				PgmData.scapstr = eDsollcap.Text;

				try {
					PgmData.scap = PgmData.ei_uc(Convert.ToDouble(PgmData.scapstr));
					// The value after ei_uc must be strictly positive, so 0 is rejected;
					// non-numeric text gets a different message in the catch.
					if (PgmData.scap <= 0.0) {
						MessageBox.Show(this, Resources.ERR_SYSCAPN, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eDsollcap.Focus();
					}
				} catch {
					MessageBox.Show(this, Resources.ERR_SYSCAP, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eDsollcap.Focus();
				}
			}
		}	// end of eDsollcap_Leave

	}	// end of DSolDialog
}	// end of namespace
