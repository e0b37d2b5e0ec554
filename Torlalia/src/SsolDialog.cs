/*
 * A modal form for editing one set of settings held in a shared Solproc object: a reference
 * string, three temperatures, a size and a capacity. On Load it fills each text box from PgmData's
 * stored strings, rewrites four label captions through fmtstr, and sets up help topics. Each box's
 * Leave handler writes the text back into PgmData, parses or validates it, and on failure shows an
 * error, sets errflag and puts focus back on the box. FormClosing runs those handlers again in a
 * fixed order and keeps the form open if any of them fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Torlalia
{
	public partial class SSolDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set by the constructor and read on Load. The Leave handlers write edited text and parsed
		/// values into it at once, so a field that was left keeps its changes even if the form is
		/// then cancelled.
		/// </summary>
		private Solproc PgmData;
		public System.Windows.Forms.TextBox eSsollcap;
		private System.Windows.Forms.Label lSsollcap;
		public System.Windows.Forms.TextBox eSsolvsize;
		private System.Windows.Forms.Label lSsolvsize;
		private System.Windows.Forms.Button Cancelbutton;
		private System.Windows.Forms.Button OKbutton;
		public System.Windows.Forms.TextBox eSsoltl;
		private System.Windows.Forms.Label lSsoltl;
		public System.Windows.Forms.TextBox eSsolte;
		private System.Windows.Forms.Label lSsolte;
		private System.Windows.Forms.Label R;
		public System.Windows.Forms.TextBox eSsolref;
		private System.Windows.Forms.Label lSsolref;
		public System.Windows.Forms.TextBox eSsolts;
		private System.Windows.Forms.Label lSsolts;
		private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// Most Leave handlers clear this on entry and set it when a check fails. FormClosing reads
		/// it after each call to decide whether to go on. eSsoltl_Leave never touches it.
		/// </summary>
		private bool errflag;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SSolDialog));
			this.lSsolref = new System.Windows.Forms.Label();
			this.eSsollcap = new System.Windows.Forms.TextBox();
			this.lSsollcap = new System.Windows.Forms.Label();
			this.eSsolvsize = new System.Windows.Forms.TextBox();
			this.lSsolvsize = new System.Windows.Forms.Label();
			this.Cancelbutton = new System.Windows.Forms.Button();
			this.OKbutton = new System.Windows.Forms.Button();
			this.eSsoltl = new System.Windows.Forms.TextBox();
			this.lSsoltl = new System.Windows.Forms.Label();
			this.eSsolte = new System.Windows.Forms.TextBox();
			this.lSsolte = new System.Windows.Forms.Label();
			this.R = new System.Windows.Forms.Label();
			this.eSsolref = new System.Windows.Forms.TextBox();
			this.eSsolts = new System.Windows.Forms.TextBox();
			this.lSsolts = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// lSsolref
			// 
			resources.ApplyResources(this.lSsolref, "lSsolref");
			this.lSsolref.Name = "lSsolref";
			// 
			// eSsollcap
			// 
			this.eSsollcap.BackColor = System.Drawing.SystemColors.Control;
			this.eSsollcap.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eSsollcap, "eSsollcap");
			this.eSsollcap.Name = "eSsollcap";
			this.eSsollcap.Leave += new System.EventHandler(this.eSsollcap_Leave);
			// 
			// lSsollcap
			// 
			resources.ApplyResources(this.lSsollcap, "lSsollcap");
			this.lSsollcap.Name = "lSsollcap";
			// 
			// eSsolvsize
			// 
			this.eSsolvsize.BackColor = System.Drawing.SystemColors.Control;
			this.eSsolvsize.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eSsolvsize, "eSsolvsize");
			this.eSsolvsize.Name = "eSsolvsize";
			this.eSsolvsize.Leave += new System.EventHandler(this.eSsolvsize_Leave);
			// 
			// lSsolvsize
			// 
			resources.ApplyResources(this.lSsolvsize, "lSsolvsize");
			this.lSsolvsize.Name = "lSsolvsize";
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
			// eSsoltl
			// 
			this.eSsoltl.BackColor = System.Drawing.SystemColors.Control;
			this.eSsoltl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eSsoltl, "eSsoltl");
			this.eSsoltl.Name = "eSsoltl";
			this.eSsoltl.Leave += new System.EventHandler(this.eSsoltl_Leave);
			// 
			// lSsoltl
			// 
			resources.ApplyResources(this.lSsoltl, "lSsoltl");
			this.lSsoltl.Name = "lSsoltl";
			// 
			// eSsolte
			// 
			this.eSsolte.BackColor = System.Drawing.SystemColors.Control;
			this.eSsolte.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eSsolte, "eSsolte");
			this.eSsolte.Name = "eSsolte";
			this.eSsolte.Leave += new System.EventHandler(this.eSsolte_Leave);
			// 
			// lSsolte
			// 
			resources.ApplyResources(this.lSsolte, "lSsolte");
			this.lSsolte.Name = "lSsolte";
			// 
			// R
			// 
			resources.ApplyResources(this.R, "R");
			this.R.Name = "R";
			// 
			// eSsolref
			// 
			this.eSsolref.BackColor = System.Drawing.SystemColors.Control;
			this.eSsolref.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eSsolref, "eSsolref");
			this.eSsolref.Name = "eSsolref";
			this.eSsolref.Leave += new System.EventHandler(this.eSsolref_Leave);
			// 
			// eSsolts
			// 
			this.eSsolts.BackColor = System.Drawing.SystemColors.Control;
			this.eSsolts.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eSsolts, "eSsolts");
			this.eSsolts.Name = "eSsolts";
			this.eSsolts.Leave += new System.EventHandler(this.eSsolts_Leave);
			// 
			// lSsolts
			// 
			resources.ApplyResources(this.lSsolts, "lSsolts");
			this.lSsolts.Name = "lSsolts";
			// 
			// SSolDialog
			// 
			this.AcceptButton = this.OKbutton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancelbutton;
			this.Controls.Add(this.eSsolts);
			this.Controls.Add(this.lSsolts);
			this.Controls.Add(this.eSsollcap);
			this.Controls.Add(this.lSsollcap);
			this.Controls.Add(this.eSsolvsize);
			this.Controls.Add(this.lSsolvsize);
			this.Controls.Add(this.Cancelbutton);
			this.Controls.Add(this.OKbutton);
			this.Controls.Add(this.eSsoltl);
			this.Controls.Add(this.lSsoltl);
			this.Controls.Add(this.eSsolte);
			this.Controls.Add(this.lSsolte);
			this.Controls.Add(this.lSsolref);
			this.Controls.Add(this.R);
			this.Controls.Add(this.eSsolref);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SSolDialog";
			this.Load += new System.EventHandler(this.SSolDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SSolDialog_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public SSolDialog(Solproc PgmData)
		{
			InitializeComponent();
			// This must be stored before Load fires, because SSolDialog_Load reads from PgmData.
			this.PgmData = PgmData;
		}

		private void SSolDialog_Load(object sender, System.EventArgs e)
		{
			// fmtstr is given 't' for the three temperature labels and 'e' for the capacity label,
			// and it replaces each caption set by the designer.
			lSsolte.Text = PgmData.fmtstr(lSsolte.Text,'t');
			lSsoltl.Text = PgmData.fmtstr(lSsoltl.Text,'t');
			lSsolts.Text = PgmData.fmtstr(lSsolts.Text,'t');
			lSsollcap.Text = PgmData.fmtstr(lSsollcap.Text,'e');
			eSsolref.Text = PgmData.refr;
			eSsolte.Text = PgmData.etempstr;
			eSsoltl.Text = PgmData.ltempstr;
			eSsolts.Text = PgmData.solvtempstr;
			eSsolvsize.Text = PgmData.solstr;
			eSsollcap.Text = PgmData.scapstr;
			// The help file is looked up next to the executable. Each box uses TopicId navigation
			// with its own numeric keyword.
			helpProvider1.HelpNamespace = Path.GetDirectoryName(Application.ExecutablePath) + "\\Torlalia.chm";
			helpProvider1.SetHelpNavigator(eSsolref, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eSsolte, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eSsolts, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eSsoltl, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eSsolvsize, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eSsollcap, HelpNavigator.TopicId);
			helpProvider1.SetHelpKeyword(eSsolref, "101");
			helpProvider1.SetHelpKeyword(eSsolte, "102");
			helpProvider1.SetHelpKeyword(eSsolts, "118");
			helpProvider1.SetHelpKeyword(eSsoltl, "104");
			helpProvider1.SetHelpKeyword(eSsolvsize, "128");
			helpProvider1.SetHelpKeyword(eSsollcap, "130");
		}

		private void SSolDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// With Enter in a field, AcceptButton sets DialogResult to OK while the OK button
			// lacks focus, so the close is refused and focus moves to the next control. In effect,
			// Enter acts like Tab until OK itself has focus.
			if (!OKbutton.ContainsFocus && DialogResult != DialogResult.Cancel)
			{	//inhibit closing unless OK is active or Cancel clicked
				e.Cancel = true;
				this.GetNextControl(this.ActiveControl,true).Focus();
				return;
			}
			if (DialogResult != DialogResult.Cancel)
			{	//skip if cancel clicked
				// All checks run again, so fields the user never entered or left are still
				// validated. te is checked before ts because the ts check compares against
				// svar.te.
				eSsolref_Leave(sender, e);
				if (!errflag)
				{
					eSsolte_Leave(sender, e);
					if (!errflag)
					{
						eSsolts_Leave(sender, e);
						if (!errflag)
						{
							// eSsoltl_Leave leaves errflag as it is, so the test after
							// eSsolvsize_Leave reflects the size check only.
							eSsoltl_Leave(sender, e);
							eSsolvsize_Leave(sender, e);
							if (!errflag)
							{
								eSsollcap_Leave(sender, e);
							}
						}
					}
				}
				if (errflag) e.Cancel = true;
			}
		}

		private void eSsolref_Leave(object sender, System.EventArgs e)
		{
			// Checks are skipped while focus is moving to Cancel, so a bad entry does not block
			// cancelling.
			if (Cancelbutton.ContainsFocus) return;
			errflag = false;
			PgmData.refr = eSsolref.Text;
			// allref expands refr before RefProp.solref checks it against NISTcalcs. The error
			// message appends the text from RefProp.solrefstr.
			if (!RefProp.solref(PgmData.rpin.allref(PgmData.refr), PgmData.NISTcalcs))
			{
				MessageBox.Show(this, Properties.Resources.ERR_VALIDREF + RefProp.solrefstr(PgmData.NISTcalcs),
					Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				errflag = true;
				eSsolref.Focus();
			}
		}

		private void eSsolte_Leave(object sender, System.EventArgs e)
		{
			if (Cancelbutton.ContainsFocus) return;
			errflag = false;
			PgmData.etempstr = eSsolte.Text;
			try
			{
				PgmData.svar.te = PgmData.ti_uc(Convert.ToDouble(PgmData.etempstr));
			}
			catch
			{
				MessageBox.Show(this, Properties.Resources.ERR_TE, Properties.Resources.ERR_CAPTION, 
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				errflag = true;
				eSsolte.Focus();
			}		
		}

		private void eSsolts_Leave(object sender, System.EventArgs e)
		{
			if (Cancelbutton.ContainsFocus) return;
			errflag = false;
			PgmData.solvtempstr = eSsolts.Text;
			try
			{
				PgmData.svar.ts = PgmData.ti_uc(Convert.ToDouble(PgmData.solvtempstr));
				// Only a lower value is rejected, and an equal one passes. For example, te 40 with
				// ts 35 gives an error.
				if (PgmData.svar.ts < PgmData.svar.te)
				{
					MessageBox.Show(this, Properties.Resources.ERR_TSLTTE, Properties.Resources.ERR_CAPTION,
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					errflag = true;
					eSsolts.Focus();
				}
			}
			catch
			{
				// Unparseable text is not treated as an error. vtempdef derives a value from te,
				// and its string replaces the box text.
				PgmData.vtempdef(out PgmData.svar.ts, out PgmData.solvtempstr, PgmData.svar.te);
				eSsolts.Text = PgmData.solvtempstr;
			}
		}

		private void eSsoltl_Leave(object sender, System.EventArgs e)
		{
			if (Cancelbutton.ContainsFocus) return;
			PgmData.ltempstr = eSsoltl.Text;
			try
			{
				PgmData.svar.tl = PgmData.ti_uc(Convert.ToDouble(PgmData.ltempstr));
			}
			catch
			{
				// The same silent fallback is used here, through ltempdef.
				PgmData.ltempdef(ref PgmData.svar.tl, ref PgmData.ltempstr);
				eSsoltl.Text = PgmData.ltempstr;
			}
		}

		private void eSsolvsize_Leave(object sender, System.EventArgs e)
		{
			if (Cancelbutton.ContainsFocus) return;
			// An empty size becomes "?" before it is handed to solinp(false).
			if (string.IsNullOrEmpty(eSsolvsize.Text)) eSsolvsize.Text = "?";
			errflag = false;
			PgmData.solstr = eSsolvsize.Text;
			if (!PgmData.solinp(false))
			{
				MessageBox.Show(this, Properties.Resources.ERR_PRV_SOL + PgmData.sols(), 
					Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				errflag = true;
				eSsolvsize.Focus();
			}
		}

		private void eSsollcap_Leave( object sender, System.EventArgs e)
		{
			if (Cancelbutton.ContainsFocus) return;
			errflag = false;
			PgmData.scapstr = eSsollcap.Text;
			try
			{
				PgmData.scap = PgmData.ei_uc(Convert.ToDouble(PgmData.scapstr));
				// The value after ei_uc must be above zero, so zero or a negative value gives
				// ERR_SYSCAPN. Unparseable text gives ERR_SYSCAP instead.
				if (PgmData.scap <= 0)
				{
					MessageBox.Show(this, Properties.Resources.ERR_SYSCAPN,
						Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					errflag = true;
					eSsollcap.Focus();
				}
			}
			catch
			{
				MessageBox.Show(this, Properties.Resources.ERR_SYSCAP, Properties.Resources.ERR_CAPTION, 
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				errflag = true;
				eSsollcap.Focus();
			}
		}
	}
}
