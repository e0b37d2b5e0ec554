/*
 * A modal form for editing five text values held by a shared Solproc object. Load copies each
 * stored string into its box. Each box's Leave handler writes the text back into Solproc, parses
 * or checks it, and on failure shows a message, sets errflag and puts focus back in that box. When
 * the form closes with any result other than Cancel, the same handlers run again in a fixed order.
 * Any failure cancels the close. Text is written into Solproc as each box is left, so those writes
 * are already made if the dialog is later cancelled.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Torlalia.Properties;

namespace Torlalia
{
	public partial class LSolDialog : Form
	{
		/// <summary>
		/// Set by every Leave handler except the leaving-temperature one. FormClosing reads it
		/// after each call to decide whether to go on and whether to refuse the close.
		/// </summary>
		private bool errflag;
		/// <summary>
		/// Passed to solinp, and chooses whether sols or scools is added to the size error message.
		/// </summary>
		private bool Secondary;
		private IContainer components;
		private Solproc PgmData;

		public TextBox eLsoltl;

		private Label lLsoltl;

		public TextBox eLsolte;

		private Label lLsolte;

		private Label R;

		public TextBox eLsolref;

		private Button Cancelbutton;

		private Button OKbutton;

		public TextBox eLsolvsize;

		private Label lLsolvsize;

		public TextBox eLsollcap;

		private Label lLsollcap;

		private Label lLsolref;

		private HelpProvider helpProvider1;

		public LSolDialog(Solproc PgmData, bool secondary)
		{
			InitializeComponent();
			this.PgmData = PgmData;
			Secondary = secondary;
		}

		private void LSolDialog_Load(object sender, EventArgs e)
		{
			// fmtstr takes the designer label text and a format letter, and its result replaces
			// the label text.
			lLsolte.Text = PgmData.fmtstr(lLsolte.Text, 't');
			lLsoltl.Text = PgmData.fmtstr(lLsoltl.Text, 't');
			lLsollcap.Text = PgmData.fmtstr(lLsollcap.Text, 'e');
			eLsolref.Text = PgmData.refr;
			eLsolte.Text = PgmData.etempstr;
			eLsoltl.Text = PgmData.ltempstr;
			eLsolvsize.Text = PgmData.solstr;
			eLsollcap.Text = PgmData.scapstr;
			helpProvider1.HelpNamespace = Path.GetDirectoryName(Application.ExecutablePath) + "\\Torlalia.chm";
			// With TopicId navigation, the keywords below are topic IDs in the help file next to
			// the executable.
			helpProvider1.SetHelpNavigator(eLsolref, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eLsolte, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eLsoltl, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eLsolvsize, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eLsollcap, HelpNavigator.TopicId);
			helpProvider1.SetHelpKeyword(eLsolref, "101");
			helpProvider1.SetHelpKeyword(eLsolte, "102");
			helpProvider1.SetHelpKeyword(eLsoltl, "104");
			helpProvider1.SetHelpKeyword(eLsolvsize, "128");
			helpProvider1.SetHelpKeyword(eLsollcap, "130");
		}

		private void LSolDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Pressing Enter fires the AcceptButton without moving focus to OK. That close is
			// refused and focus moves on, which runs the Leave check of the box being left, so
			// Enter acts like Tab until OK itself has focus.
			if (!OKbutton.ContainsFocus && DialogResult != DialogResult.Cancel)
			{
				e.Cancel = true;
				// Focusing the next control in tab order fires Leave on the box being left, so its
				// check runs here.
				GetNextControl(ActiveControl, true).Focus();
				return;
			}

			if (DialogResult != DialogResult.Cancel)
			{
				// Each check resets errflag, and the chain stops at the first failure, so only one
				// error message shows per close attempt.
				eLsolref_Leave(sender, e);
				if (!errflag)
				{
					eLsolte_Leave(sender, e);
					if (!errflag)
					{
						eLsoltl_Leave(sender, e);
						// The liquid-temperature check never sets errflag, so the size check
						// always follows it.
						eLsolvsize_Leave(sender, e);
						if (!errflag)
						{
							eLsollcap_Leave(sender, e);
						}
					}
				}
				if (errflag)
				{
					e.Cancel = true;
				}
			}

		}

		private void eLsolref_Leave(object sender, EventArgs e)
		{
			// Leaving a box for Cancel skips validation, so Cancel closes without error messages.
			if (Cancelbutton.ContainsFocus)
			{
				return;
			}
			errflag = false;
			// The typed text is stored even when it fails the check.
			PgmData.refr = eLsolref.Text;
			// The text is first mapped through rpin.allref. solref then judges it together with
			// NISTcalcs, and the same flag picks the list that solrefstr adds to the error
			// message.
			if (!RefProp.solref(PgmData.rpin.allref(PgmData.refr), PgmData.NISTcalcs))
			{
				MessageBox.Show(this, Resources.ERR_VALIDREF + RefProp.solrefstr(PgmData.NISTcalcs),
					Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				errflag = true;
				eLsolref.Focus();
			}
		}

		private void eLsolte_Leave(object sender, EventArgs e)
		{
			if (Cancelbutton.ContainsFocus)
			{
				return;
			}
			errflag = false;
			PgmData.etempstr = eLsolte.Text;
			try
			{
				// Any conversion failure lands in the catch, and the field keeps its previous
				// value.
				PgmData.svar.te = PgmData.ti_uc(Convert.ToDouble(PgmData.etempstr));
			}
			catch
			{
				MessageBox.Show(this, Resources.ERR_TE, Resources.ERR_CAPTION,
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
				errflag = true;
				eLsolte.Focus();
			}
		}

		private void eLsoltl_Leave(object sender, EventArgs e)
		{
			if (Cancelbutton.ContainsFocus)
			{
				return;
			}
			PgmData.ltempstr = eLsoltl.Text;
			try
			{
				// ltempdef in the catch fills in both svar.tl and ltempstr by reference, so the
				// two always stay in step.
				PgmData.svar.tl = PgmData.ti_uc(Convert.ToDouble(PgmData.ltempstr));
			}
			catch
			{
				// Bad liquid-temperature text is not an error; it is replaced by the default and
				// shown in the box.
				PgmData.ltempdef(ref PgmData.svar.tl, ref PgmData.ltempstr);
				eLsoltl.Text = PgmData.ltempstr;
			}
		}

		private void eLsolvsize_Leave(object sender, EventArgs e)
		{
			if (Cancelbutton.ContainsFocus)
			{
				return;
			}
			// Empty text is turned into "?" before it is stored and checked.
			if (string.IsNullOrEmpty(eLsolvsize.Text))
			{
				eLsolvsize.Text = "?";
			}
			errflag = false;
			PgmData.solstr = eLsolvsize.Text;
			// solinp receives only Secondary, so the text reaches it only through solstr, set on
			// the line above.
			if (!PgmData.solinp(Secondary))
			{
				if (!Secondary)
				{
					MessageBox.Show(this, Resources.ERR_PRV_SOL + PgmData.sols(), Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show(this, Resources.ERR_PRV_SOL + PgmData.scools(), Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				errflag = true;
				eLsolvsize.Focus();
			}
		}

		private void eLsollcap_Leave(object sender, EventArgs e)
		{
			if (Cancelbutton.ContainsFocus)
			{
				return;
			}
			errflag = false;
			PgmData.scapstr = eLsollcap.Text;
			try
			{
				PgmData.scap = PgmData.ei_uc(Convert.ToDouble(PgmData.scapstr));
				// Zero and negative capacities get their own message, separate from text that is
				// not a number.
				if (PgmData.scap <= 0.0)
				{
					MessageBox.Show(this, Resources.ERR_SYSCAPN, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					errflag = true;
					eLsollcap.Focus();
				}
			}
			catch
			{
				MessageBox.Show(this, Resources.ERR_SYSCAP, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				errflag = true;
				eLsollcap.Focus();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components holds designer-created components such as the help provider, and is
			// released only on an explicit dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout from resources and wires the five Leave handlers. It sets OKbutton as
		/// AcceptButton and Cancelbutton as CancelButton. The DialogResult.Cancel set on
		/// Cancelbutton is what lets FormClosing skip validation.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(Torlalia.LSolDialog));
			lLsolref = new System.Windows.Forms.Label();
			eLsoltl = new System.Windows.Forms.TextBox();
			lLsoltl = new System.Windows.Forms.Label();
			eLsolte = new System.Windows.Forms.TextBox();
			lLsolte = new System.Windows.Forms.Label();
			R = new System.Windows.Forms.Label();
			eLsolref = new System.Windows.Forms.TextBox();
			Cancelbutton = new System.Windows.Forms.Button();
			OKbutton = new System.Windows.Forms.Button();
			eLsolvsize = new System.Windows.Forms.TextBox();
			lLsolvsize = new System.Windows.Forms.Label();
			eLsollcap = new System.Windows.Forms.TextBox();
			lLsollcap = new System.Windows.Forms.Label();
			helpProvider1 = new System.Windows.Forms.HelpProvider();
			SuspendLayout();
			// 
			// lLsolref
			// 
			resources.ApplyResources(lLsolref, "lLsolref");
			lLsolref.Name = "lLsolref";
			// 
			// eLsoltl
			// 
			eLsoltl.BackColor = System.Drawing.SystemColors.Control;
			eLsoltl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(eLsoltl, "eLsoltl");
			eLsoltl.Name = "eLsoltl";
			eLsoltl.Leave += new System.EventHandler(eLsoltl_Leave);
			// 
			// lLsoltl
			// 
			resources.ApplyResources(lLsoltl, "lLsoltl");
			lLsoltl.Name = "lLsoltl";
			// 
			// eLsolte
			// 
			eLsolte.BackColor = System.Drawing.SystemColors.Control;
			eLsolte.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(eLsolte, "eLsolte");
			eLsolte.Name = "eLsolte";
			eLsolte.Leave += new System.EventHandler(eLsolte_Leave);
			// 
			// lLsolte
			// 
			resources.ApplyResources(lLsolte, "lLsolte");
			lLsolte.Name = "lLsolte";
			// 
			// R
			// 
			resources.ApplyResources(R, "R");
			R.Name = "R";
			// 
			// eLsolref
			// 
			eLsolref.BackColor = System.Drawing.SystemColors.Control;
			eLsolref.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(eLsolref, "eLsolref");
			eLsolref.Name = "eLsolref";
			eLsolref.Leave += new System.EventHandler(eLsolref_Leave);
			// 
			// Cancelbutton
			// 
			resources.ApplyResources(Cancelbutton, "Cancelbutton");
			Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Cancelbutton.Name = "Cancelbutton";
			// 
			// OKbutton
			// 
			resources.ApplyResources(OKbutton, "OKbutton");
			OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
			OKbutton.Name = "OKbutton";
			// 
			// eLsolvsize
			// 
			eLsolvsize.BackColor = System.Drawing.SystemColors.Control;
			eLsolvsize.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(eLsolvsize, "eLsolvsize");
			eLsolvsize.Name = "eLsolvsize";
			eLsolvsize.Leave += new System.EventHandler(eLsolvsize_Leave);
			// 
			// lLsolvsize
			// 
			resources.ApplyResources(lLsolvsize, "lLsolvsize");
			lLsolvsize.Name = "lLsolvsize";
			// 
			// eLsollcap
			// 
			eLsollcap.BackColor = System.Drawing.SystemColors.Control;
			eLsollcap.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(eLsollcap, "eLsollcap");
			eLsollcap.Name = "eLsollcap";
			eLsollcap.Leave += new System.EventHandler(eLsollcap_Leave);
			// 
			// lLsollcap
			// 
			resources.ApplyResources(lLsollcap, "lLsollcap");
			lLsollcap.Name = "lLsollcap";
			// 
			// LSolDialog
			// 
			AcceptButton = OKbutton;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = Cancelbutton;
			Controls.Add(eLsollcap);
			Controls.Add(lLsollcap);
			Controls.Add(eLsolvsize);
			Controls.Add(lLsolvsize);
			Controls.Add(Cancelbutton);
			Controls.Add(OKbutton);
			Controls.Add(eLsoltl);
			Controls.Add(lLsoltl);
			Controls.Add(eLsolte);
			Controls.Add(lLsolte);
			Controls.Add(lLsolref);
			Controls.Add(R);
			Controls.Add(eLsolref);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "LSolDialog";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(LSolDialog_FormClosing);
			Load += new System.EventHandler(LSolDialog_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
