/*
 * Edits a set of temperatures, a size and a capacity held in a shared PRVproc object, through a
 * modal WinForms dialog. On load each text box is filled from PgmData's stored strings and tied to
 * a help topic. Each field's Leave handler writes its text back into PgmData, parses or checks it,
 * and on failure shows an error, sets errflag and puts focus back on the field. FormClosing reruns
 * those handlers in tab order and refuses to close while errflag is set, unless the result is
 * Cancel. F7 in the te or vset box opens a PTConvDialog and copies its result into that box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Torlalia
{
public partial class CPRDialog : System.Windows.Forms.Form
{
	private System.Windows.Forms.Label lPTConv;
	public System.Windows.Forms.TextBox eCPRvset;
	private System.Windows.Forms.Label lCPRvset;
	public System.Windows.Forms.TextBox eCPRts;
	private System.Windows.Forms.Label lCPRts;
	public System.Windows.Forms.TextBox eCPRecap;
	private System.Windows.Forms.Label lCPRecap;
	public System.Windows.Forms.TextBox eCPRvsize;
	private System.Windows.Forms.Label lCPRvsize;
	private System.Windows.Forms.Button Cancelbutton;
	private System.Windows.Forms.Button OKbutton;
	public System.Windows.Forms.TextBox eCPRtl;
	private System.Windows.Forms.Label lCPRtl;
	public System.Windows.Forms.TextBox eCPRte;
	private System.Windows.Forms.Label lCPRte;
	private System.Windows.Forms.Label lCPRref;
	private System.Windows.Forms.Label R;
	public System.Windows.Forms.TextBox eCPRref;
	/// <summary>
	/// Holds the result of the most recent Leave check. FormClosing reads it after each handler to
	/// decide whether to run the next one and whether to cancel the close.
	/// </summary>
	private bool errflag;
	/// <summary>
	/// A new converter dialog is created on each F7 press, and only the latest one is kept here.
	/// </summary>
	private PTConvDialog PTConvDlg;
	private System.ComponentModel.IContainer components;
	/// <summary>
	/// Owned by the caller. Each completed Leave writes straight into it, so values accepted while
	/// tabbing between fields stay in PgmData even if the dialog is then cancelled.
	/// </summary>
	private PRVproc PgmData;
	private System.Windows.Forms.HelpProvider helpProvider1;
	/// <summary>
	/// InitializeComponent must run first so the controls exist. PgmData is only stored here and is
	/// first read in Load.
	/// </summary>
	public CPRDialog(PRVproc PgmData)
	{
		InitializeComponent();
		this.PgmData = PgmData;
	}
	/// <summary>
	/// Runs once before the dialog is shown, so the label texts and box contents reflect PgmData at
	/// that moment.
	/// </summary>
	private void CPRDialog_Load(System.Object sender, System.EventArgs e)
	{
		// Label texts pass through fmtstr, with 't' for the four temperature labels and 'e' for
		// the capacity label. The result replaces the designer text.
		lCPRte.Text = PgmData.fmtstr(lCPRte.Text, 't');
		lCPRvset.Text = PgmData.fmtstr(lCPRvset.Text, 't');
		lCPRts.Text = PgmData.fmtstr(lCPRts.Text, 't');
		lCPRtl.Text = PgmData.fmtstr(lCPRtl.Text, 't');
		lCPRecap.Text = PgmData.fmtstr(lCPRecap.Text, 'e');
		// Boxes show the strings PgmData kept from the last accepted input, not values reformatted
		// from the parsed numbers.
		eCPRref.Text = PgmData.refr;
		eCPRte.Text = PgmData.etempstr;
		eCPRvset.Text = PgmData.maxtempstr;
		eCPRts.Text = PgmData.eprvtempstr;
		eCPRtl.Text = PgmData.ltempstr;
		eCPRvsize.Text = PgmData.eprstr;
		eCPRecap.Text = PgmData.scapstr;
		// Help keywords below are topic IDs in Torlalia.chm, expected next to the executable.
		helpProvider1.HelpNamespace = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "Torlalia.chm";
		// With TopicId, pressing F1 in a box treats its keyword below as a numeric topic ID in the
		// help file.
		helpProvider1.SetHelpNavigator(eCPRref, System.Windows.Forms.HelpNavigator.TopicId);
		helpProvider1.SetHelpNavigator(eCPRte, System.Windows.Forms.HelpNavigator.TopicId);
		helpProvider1.SetHelpNavigator(eCPRvset, System.Windows.Forms.HelpNavigator.TopicId);
		helpProvider1.SetHelpNavigator(eCPRts, System.Windows.Forms.HelpNavigator.TopicId);
		helpProvider1.SetHelpNavigator(eCPRtl, System.Windows.Forms.HelpNavigator.TopicId);
		helpProvider1.SetHelpNavigator(eCPRvsize, System.Windows.Forms.HelpNavigator.TopicId);
		helpProvider1.SetHelpNavigator(eCPRecap, System.Windows.Forms.HelpNavigator.TopicId);
		helpProvider1.SetHelpKeyword(eCPRref, "101");
		helpProvider1.SetHelpKeyword(eCPRte, "102");
		helpProvider1.SetHelpKeyword(eCPRvset, "120");
		helpProvider1.SetHelpKeyword(eCPRts, "118");
		helpProvider1.SetHelpKeyword(eCPRtl, "104");
		helpProvider1.SetHelpKeyword(eCPRvsize, "121");
		helpProvider1.SetHelpKeyword(eCPRecap, "111");
		
		// One Italic flip at load sets the hint's resting style. Enter and Leave then toggle it
		// from this state.
		lPTConv.Font = new Font(lPTConv.Font, lPTConv.Font.Style ^ FontStyle.Italic);
	}
	/// <summary>
	/// A Cancel result, from Esc or the Cancel button, skips every check and lets the dialog close
	/// at once.
	/// </summary>
	private void CPRDialog_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		// Pressing Enter in a field triggers AcceptButton before that field's Leave has run, so
		// the close is refused and focus moves on, which fires the field's Leave validation.
		if (!OKbutton.ContainsFocus && DialogResult != DialogResult.Cancel) {
			e.Cancel = true;
			GetNextControl(ActiveControl, true).Focus();
		}
		else if (DialogResult != DialogResult.Cancel) {
			// Re-runs every field check in tab order and stops at the first failure. Each handler
			// clears errflag before testing, so a stale error from an earlier field cannot block
			// the close. The temperature of the te field is parsed first because the later checks
			// compare against svar.te.
			eCPRref_Leave(sender, e);
			if (!errflag) {
				eCPRte_Leave(sender, e);
				if (!errflag) {
					eCPRvset_Leave(sender, e);
					if (!errflag) {
						eCPRts_Leave(sender, e);
						if (!errflag) {
							// Leaving tl never sets errflag, because bad input falls back to a
							// default, so vsize is checked unconditionally.
							eCPRtl_Leave(sender, e);
							eCPRvsize_Leave(sender, e);
							if (!errflag) {
								eCPRecap_Leave(sender, e);
							}
						}
					}
				}
			}
			// The failing handler has already shown its message and focused the bad field, so
			// cancelling the close leaves the user there.
			if (errflag) {
				e.Cancel = true;
			}
		}
	}
	private void eCPRref_Leave(System.Object sender, System.EventArgs e)
	{
		// Skipped while Cancel holds focus, so clicking Cancel does not raise validation errors
		// for the field being left.
		if (!Cancelbutton.ContainsFocus) {
			errflag = false;
			PgmData.refr = eCPRref.Text;
			// The typed reference is expanded by rpin.allref and then checked by RefProp.eprref
			// against the NISTcalcs setting. The error message appends the text from eprrefstr.
			if (!RefProp.eprref(PgmData.rpin.allref(PgmData.refr), PgmData.NISTcalcs)) {
				MessageBox.Show(this, Properties.Resources.ERR_VALIDREF + RefProp.eprrefstr(PgmData.NISTcalcs), Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				errflag = true;
				eCPRref.Focus();
			}
		}
	}
	private void eCPRte_Leave(System.Object sender, System.EventArgs e)
	{
		if (!Cancelbutton.ContainsFocus) {
			errflag = false;
			PgmData.etempstr = eCPRte.Text;
			try {
				PgmData.svar.te = PgmData.ti_uc(System.Convert.ToDouble(PgmData.etempstr));
			}
			catch (Exception ex) {
				MessageBox.Show(this, Properties.Resources.ERR_TE, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				errflag = true;
				eCPRte.Focus();
			}
		}
		// XOR with Bold and Italic undoes the flip made in eCPRte_Enter, so the converter hint is
		// emphasised only while a field that accepts F7 has focus.
		lPTConv.Font = new Font(lPTConv.Font, lPTConv.Font.Style ^ FontStyle.Bold ^ FontStyle.Italic);
	}
	private void eCPRvset_Leave(System.Object sender, System.EventArgs e)
	{
		if (!Cancelbutton.ContainsFocus) {
			errflag = false;
			PgmData.maxtempstr = eCPRvset.Text;
			try {
				PgmData.maxtemp = PgmData.ti_uc(System.Convert.ToDouble(PgmData.maxtempstr));
				// Both values are compared after ti_uc conversion, and equal values pass. For
				// example, te 100 with maxtemp 100 is accepted.
				if (PgmData.svar.te > PgmData.maxtemp) {
					MessageBox.Show(this, Properties.Resources.ERR_TEGTMAXT, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eCPRvset.Focus();
				}
			}
			catch (Exception ex) {
				// Unparseable input is replaced by a default derived from te. It is formatted
				// before ti_uc is applied, so the box shows crodt's value and maxtemp holds the
				// converted one.
				PgmData.maxtemp = PgmData.crodt(PgmData.svar.te);
				// f0 rounds to a whole number, so a default of 212.6 would show as "213".
				eCPRvset.Text = PgmData.maxtempstr = string.Format("{0 :f0}", PgmData.maxtemp);
				PgmData.maxtemp = PgmData.ti_uc(PgmData.maxtemp);
			}
		}
		lPTConv.Font = new Font(lPTConv.Font, lPTConv.Font.Style ^ FontStyle.Bold ^ FontStyle.Italic);
	}
	private void eCPRts_Leave(System.Object sender, System.EventArgs e)
	{
		if (!Cancelbutton.ContainsFocus) {
			errflag = false;
			PgmData.eprvtempstr = eCPRts.Text;
			try {
				PgmData.svar.ts = PgmData.ti_uc(System.Convert.ToDouble(PgmData.eprvtempstr));
				// The temperature of the ts field may equal te but not fall below it.
				if (PgmData.svar.ts < PgmData.svar.te) {
					MessageBox.Show(this, Properties.Resources.ERR_TSLTTE, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eCPRts.Focus();
				}
			}
			catch (Exception ex) {
				// Unparseable input gets a default from vtempdef based on te. The box is refreshed
				// to show it.
				PgmData.vtempdef(out PgmData.svar.ts, out PgmData.eprvtempstr, PgmData.svar.te);
				eCPRts.Text = PgmData.eprvtempstr;
			}
		}
	}
	private void eCPRtl_Leave(System.Object sender, System.EventArgs e)
	{
		if (!Cancelbutton.ContainsFocus) {
			// errflag is neither cleared nor set here, so leaving tl keeps whatever the previous
			// check left in errflag.
			PgmData.ltempstr = eCPRtl.Text;
			try {
				PgmData.svar.tl = PgmData.ti_uc(System.Convert.ToDouble(PgmData.ltempstr));
			}
			catch (Exception ex) {
				// Unlike the default for ts, this default takes no input from te.
				PgmData.ltempdef(ref PgmData.svar.tl, ref PgmData.ltempstr);
				eCPRtl.Text = PgmData.ltempstr;
			}
		}
	}
	private void eCPRvsize_Leave(System.Object sender, System.EventArgs e)
	{
		if (!Cancelbutton.ContainsFocus) {
			// An empty box becomes "?" so eprinp never sees an empty string.
			if (String.IsNullOrEmpty(eCPRvsize.Text))
				eCPRvsize.Text = "?";
			errflag = false;
			PgmData.eprstr = eCPRvsize.Text;
			// eprinp reads PgmData.eprstr instead of taking an argument, so the assignment above
			// must come first. On failure the message appends eprs().
			if (!PgmData.eprinp()) {
				MessageBox.Show(this, Properties.Resources.ERR_PRV_SOL + PgmData.eprs(), Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				errflag = true;
				eCPRvsize.Focus();
			}
		}
	}
	private void eCPRecap_Leave(System.Object sender, System.EventArgs e)
	{
		if (!Cancelbutton.ContainsFocus) {
			errflag = false;
			PgmData.scapstr = eCPRecap.Text;
			try {
				// Non-numeric text gives ERR_SYSCAP, while a parsed value that is not positive
				// gives ERR_SYSCAPN. Neither case has a default.
				PgmData.scap = PgmData.ei_uc(System.Convert.ToDouble(PgmData.scapstr));
				// Zero or negative capacity, checked after ei_uc conversion, is rejected.
				if (PgmData.scap <= 0) {
					MessageBox.Show(this, Properties.Resources.ERR_SYSCAPN, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eCPRecap.Focus();
				}
			}
			catch (Exception ex) {
				MessageBox.Show(this, Properties.Resources.ERR_SYSCAP, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				errflag = true;
				eCPRecap.Focus();
			}
		}
	}
	private void eCPRte_KeyDown(System.Object sender, KeyEventArgs e)
	{
		// The converter leaves its result in PgmData.ptstr, which replaces the field text. The
		// value is validated when the field is left.
		if (e.KeyData == Keys.F7) {
			// The converter runs modally with the same PgmData. ptstr is copied into the box
			// however the converter was closed.
			PTConvDlg = new PTConvDialog(PgmData);
			PTConvDlg.ShowDialog();
			eCPRte.Text = PgmData.ptstr;
		}
	}
	private void eCPRvset_KeyDown(System.Object sender, KeyEventArgs e)
	{
		if (e.KeyData == Keys.F7) {
			PTConvDlg = new PTConvDialog(PgmData);
			PTConvDlg.ShowDialog();
			eCPRvset.Text = PgmData.ptstr;
		}
	}
	private void eCPRte_Enter(System.Object sender, System.EventArgs e)
	{
		// Enter and Leave apply the same XOR, so they cancel in pairs. The hint returns to its
		// resting style only when each Enter is matched by one Leave.
		lPTConv.Font = new Font(lPTConv.Font, lPTConv.Font.Style ^ FontStyle.Bold ^ FontStyle.Italic);
	}
	private void eCPRvset_Enter(System.Object sender, System.EventArgs e)
	{
		lPTConv.Font = new Font(lPTConv.Font, lPTConv.Font.Style ^ FontStyle.Bold ^ FontStyle.Italic);
	}
	/// <summary>
	/// Disposes the designer container only on an explicit dispose, then lets the base form release
	/// its own resources.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Designer setup: layout and text come from the form's resources. Every text box gets a Leave
	/// handler, but only te and vset get Enter and KeyDown. AcceptButton and CancelButton make
	/// Enter and Esc close the dialog, which routes them through FormClosing.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPRDialog));
		this.lPTConv = new System.Windows.Forms.Label();
		this.eCPRvset = new System.Windows.Forms.TextBox();
		this.lCPRvset = new System.Windows.Forms.Label();
		this.eCPRts = new System.Windows.Forms.TextBox();
		this.lCPRts = new System.Windows.Forms.Label();
		this.eCPRecap = new System.Windows.Forms.TextBox();
		this.lCPRecap = new System.Windows.Forms.Label();
		this.eCPRvsize = new System.Windows.Forms.TextBox();
		this.lCPRvsize = new System.Windows.Forms.Label();
		this.Cancelbutton = new System.Windows.Forms.Button();
		this.OKbutton = new System.Windows.Forms.Button();
		this.eCPRtl = new System.Windows.Forms.TextBox();
		this.lCPRtl = new System.Windows.Forms.Label();
		this.eCPRte = new System.Windows.Forms.TextBox();
		this.lCPRte = new System.Windows.Forms.Label();
		this.lCPRref = new System.Windows.Forms.Label();
		this.R = new System.Windows.Forms.Label();
		this.eCPRref = new System.Windows.Forms.TextBox();
		this.helpProvider1 = new System.Windows.Forms.HelpProvider();
		this.SuspendLayout();
		// 
		// lPTConv
		// 
		resources.ApplyResources(this.lPTConv, "lPTConv");
		this.lPTConv.Name = "lPTConv";
		// 
		// eCPRvset
		// 
		this.eCPRvset.BackColor = System.Drawing.SystemColors.Control;
		this.eCPRvset.BorderStyle = System.Windows.Forms.BorderStyle.None;
		resources.ApplyResources(this.eCPRvset, "eCPRvset");
		this.eCPRvset.Name = "eCPRvset";
		this.eCPRvset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.eCPRvset_KeyDown);
		this.eCPRvset.Leave += new System.EventHandler(this.eCPRvset_Leave);
		this.eCPRvset.Enter += new System.EventHandler(this.eCPRvset_Enter);
		// 
		// lCPRvset
		// 
		resources.ApplyResources(this.lCPRvset, "lCPRvset");
		this.lCPRvset.Name = "lCPRvset";
		// 
		// eCPRts
		// 
		this.eCPRts.BackColor = System.Drawing.SystemColors.Control;
		this.eCPRts.BorderStyle = System.Windows.Forms.BorderStyle.None;
		resources.ApplyResources(this.eCPRts, "eCPRts");
		this.eCPRts.Name = "eCPRts";
		this.eCPRts.Leave += new System.EventHandler(this.eCPRts_Leave);
		// 
		// lCPRts
		// 
		resources.ApplyResources(this.lCPRts, "lCPRts");
		this.lCPRts.Name = "lCPRts";
		// 
		// eCPRecap
		// 
		this.eCPRecap.BackColor = System.Drawing.SystemColors.Control;
		this.eCPRecap.BorderStyle = System.Windows.Forms.BorderStyle.None;
		resources.ApplyResources(this.eCPRecap, "eCPRecap");
		this.eCPRecap.Name = "eCPRecap";
		this.eCPRecap.Leave += new System.EventHandler(this.eCPRecap_Leave);
		// 
		// lCPRecap
		// 
		resources.ApplyResources(this.lCPRecap, "lCPRecap");
		this.lCPRecap.Name = "lCPRecap";
		// 
		// eCPRvsize
		// 
		this.eCPRvsize.BackColor = System.Drawing.SystemColors.Control;
		this.eCPRvsize.BorderStyle = System.Windows.Forms.BorderStyle.None;
		resources.ApplyResources(this.eCPRvsize, "eCPRvsize");
		this.eCPRvsize.Name = "eCPRvsize";
		this.eCPRvsize.Leave += new System.EventHandler(this.eCPRvsize_Leave);
		// 
		// lCPRvsize
		// 
		resources.ApplyResources(this.lCPRvsize, "lCPRvsize");
		this.lCPRvsize.Name = "lCPRvsize";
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
		// eCPRtl
		// 
		this.eCPRtl.BackColor = System.Drawing.SystemColors.Control;
		this.eCPRtl.BorderStyle = System.Windows.Forms.BorderStyle.None;
		resources.ApplyResources(this.eCPRtl, "eCPRtl");
		this.eCPRtl.Name = "eCPRtl";
		this.eCPRtl.Leave += new System.EventHandler(this.eCPRtl_Leave);
		// 
		// lCPRtl
		// 
		resources.ApplyResources(this.lCPRtl, "lCPRtl");
		this.lCPRtl.Name = "lCPRtl";
		// 
		// eCPRte
		// 
		this.eCPRte.BackColor = System.Drawing.SystemColors.Control;
		this.eCPRte.BorderStyle = System.Windows.Forms.BorderStyle.None;
		resources.ApplyResources(this.eCPRte, "eCPRte");
		this.eCPRte.Name = "eCPRte";
		this.eCPRte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.eCPRte_KeyDown);
		this.eCPRte.Leave += new System.EventHandler(this.eCPRte_Leave);
		this.eCPRte.Enter += new System.EventHandler(this.eCPRte_Enter);
		// 
		// lCPRte
		// 
		resources.ApplyResources(this.lCPRte, "lCPRte");
		this.lCPRte.Name = "lCPRte";
		// 
		// lCPRref
		// 
		resources.ApplyResources(this.lCPRref, "lCPRref");
		this.lCPRref.Name = "lCPRref";
		// 
		// R
		// 
		resources.ApplyResources(this.R, "R");
		this.R.Name = "R";
		// 
		// eCPRref
		// 
		this.eCPRref.BackColor = System.Drawing.SystemColors.Control;
		this.eCPRref.BorderStyle = System.Windows.Forms.BorderStyle.None;
		resources.ApplyResources(this.eCPRref, "eCPRref");
		this.eCPRref.Name = "eCPRref";
		this.eCPRref.Leave += new System.EventHandler(this.eCPRref_Leave);
		// 
		// CPRDialog
		// 
		this.AcceptButton = this.OKbutton;
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.Cancelbutton;
		this.Controls.Add(this.lPTConv);
		this.Controls.Add(this.eCPRvset);
		this.Controls.Add(this.lCPRvset);
		this.Controls.Add(this.eCPRts);
		this.Controls.Add(this.lCPRts);
		this.Controls.Add(this.eCPRecap);
		this.Controls.Add(this.lCPRecap);
		this.Controls.Add(this.eCPRvsize);
		this.Controls.Add(this.lCPRvsize);
		this.Controls.Add(this.Cancelbutton);
		this.Controls.Add(this.OKbutton);
		this.Controls.Add(this.eCPRtl);
		this.Controls.Add(this.lCPRtl);
		this.Controls.Add(this.eCPRte);
		this.Controls.Add(this.lCPRte);
		this.Controls.Add(this.lCPRref);
		this.Controls.Add(this.R);
		this.Controls.Add(this.eCPRref);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "CPRDialog";
		this.Load += new System.EventHandler(this.CPRDialog_Load);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CPRDialog_FormClosing);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
}
