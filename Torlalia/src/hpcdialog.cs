/*
 * Edits high-pressure control settings that are stored on a shared PRVproc object: refrigerant,
 * three temperatures, a valve setting, minimum ambient, a size and a capacity. Load copies the
 * stored strings into the boxes. Each box's Leave handler writes its text back into PgmData,
 * parses and converts it, and checks it against values stored by earlier fields. FormClosing runs
 * all the handlers again in a fixed order before it lets OK close the dialog. The handlers report
 * their outcome through the shared errflag.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Torlalia
{
	public partial class HPCDialog : Form
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Values reach this object each time a field is left, not only when OK is pressed, so a
		/// later Cancel does not undo text that has already been stored.
		/// </summary>
		private PRVproc PgmData;
		private Label lPTConv;
		public TextBox eHPCtc;
		private Label lHPCtc;
		public TextBox eHPCtl;
		private Label lHPCtl;
		public TextBox eHPCscap;
		private Label lHPCscap;
		public TextBox eHPCvsize;
		private Label lHPCvsize;
		private Button Cancelbutton;
		private Button OKbutton;
		public TextBox eHPCvset;
		private Label lHPCvset;
		public TextBox eHPCte;
		private Label lHPCte;
		private Label lHPCref;
		private Label R;
		public TextBox eHPCref;
		public TextBox eHPCmamb;
		private Label lHPCmamb;
		private HelpProvider helpProvider1;
		/// <summary>
		/// Each Leave handler clears this flag when its check starts and sets it on failure.
		/// FormClosing reads it after every call to decide whether to go on.
		/// </summary>
		private bool errflag;
		private PTConvDialog PTConvDlg;
		/// <summary>
		/// Passed unchanged to hpcinp and hpcs when the size field is checked.
		/// </summary>
		private char HPType;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Positions, sizes and texts come from the form's resources through ApplyResources. Every
		/// text box gets a Leave handler, and the valve setting box also gets KeyDown and Enter.
		/// Accept and cancel buttons are set here, so Enter and Esc trigger them.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPCDialog));
			this.lPTConv = new System.Windows.Forms.Label();
			this.eHPCtc = new System.Windows.Forms.TextBox();
			this.lHPCtc = new System.Windows.Forms.Label();
			this.eHPCtl = new System.Windows.Forms.TextBox();
			this.lHPCtl = new System.Windows.Forms.Label();
			this.eHPCscap = new System.Windows.Forms.TextBox();
			this.lHPCscap = new System.Windows.Forms.Label();
			this.eHPCvsize = new System.Windows.Forms.TextBox();
			this.lHPCvsize = new System.Windows.Forms.Label();
			this.Cancelbutton = new System.Windows.Forms.Button();
			this.OKbutton = new System.Windows.Forms.Button();
			this.eHPCvset = new System.Windows.Forms.TextBox();
			this.lHPCvset = new System.Windows.Forms.Label();
			this.eHPCte = new System.Windows.Forms.TextBox();
			this.lHPCte = new System.Windows.Forms.Label();
			this.lHPCref = new System.Windows.Forms.Label();
			this.R = new System.Windows.Forms.Label();
			this.eHPCref = new System.Windows.Forms.TextBox();
			this.eHPCmamb = new System.Windows.Forms.TextBox();
			this.lHPCmamb = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// lPTConv
			// 
			resources.ApplyResources(this.lPTConv, "lPTConv");
			this.lPTConv.Name = "lPTConv";
			// 
			// eHPCtc
			// 
			this.eHPCtc.BackColor = System.Drawing.SystemColors.Control;
			this.eHPCtc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eHPCtc, "eHPCtc");
			this.eHPCtc.Name = "eHPCtc";
			this.eHPCtc.Leave += new System.EventHandler(this.eHPCtc_Leave);
			// 
			// lHPCtc
			// 
			resources.ApplyResources(this.lHPCtc, "lHPCtc");
			this.lHPCtc.Name = "lHPCtc";
			// 
			// eHPCtl
			// 
			this.eHPCtl.BackColor = System.Drawing.SystemColors.Control;
			this.eHPCtl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eHPCtl, "eHPCtl");
			this.eHPCtl.Name = "eHPCtl";
			this.eHPCtl.Leave += new System.EventHandler(this.eHPCtl_Leave);
			// 
			// lHPCtl
			// 
			resources.ApplyResources(this.lHPCtl, "lHPCtl");
			this.lHPCtl.Name = "lHPCtl";
			// 
			// eHPCscap
			// 
			this.eHPCscap.BackColor = System.Drawing.SystemColors.Control;
			this.eHPCscap.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eHPCscap, "eHPCscap");
			this.eHPCscap.Name = "eHPCscap";
			this.eHPCscap.Leave += new System.EventHandler(this.eHPCscap_Leave);
			// 
			// lHPCscap
			// 
			resources.ApplyResources(this.lHPCscap, "lHPCscap");
			this.lHPCscap.Name = "lHPCscap";
			// 
			// eHPCvsize
			// 
			this.eHPCvsize.BackColor = System.Drawing.SystemColors.Control;
			this.eHPCvsize.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eHPCvsize, "eHPCvsize");
			this.eHPCvsize.Name = "eHPCvsize";
			this.eHPCvsize.Leave += new System.EventHandler(this.eHPCvsize_Leave);
			// 
			// lHPCvsize
			// 
			resources.ApplyResources(this.lHPCvsize, "lHPCvsize");
			this.lHPCvsize.Name = "lHPCvsize";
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
			// eHPCvset
			// 
			this.eHPCvset.BackColor = System.Drawing.SystemColors.Control;
			this.eHPCvset.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eHPCvset, "eHPCvset");
			this.eHPCvset.Name = "eHPCvset";
			this.eHPCvset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.eHPCvset_KeyDown);
			this.eHPCvset.Leave += new System.EventHandler(this.eHPCvset_Leave);
			this.eHPCvset.Enter += new System.EventHandler(this.eHPCvset_Enter);
			// 
			// lHPCvset
			// 
			resources.ApplyResources(this.lHPCvset, "lHPCvset");
			this.lHPCvset.Name = "lHPCvset";
			// 
			// eHPCte
			// 
			this.eHPCte.BackColor = System.Drawing.SystemColors.Control;
			this.eHPCte.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eHPCte, "eHPCte");
			this.eHPCte.Name = "eHPCte";
			this.eHPCte.Leave += new System.EventHandler(this.eHPCte_Leave);
			// 
			// lHPCte
			// 
			resources.ApplyResources(this.lHPCte, "lHPCte");
			this.lHPCte.Name = "lHPCte";
			// 
			// lHPCref
			// 
			resources.ApplyResources(this.lHPCref, "lHPCref");
			this.lHPCref.Name = "lHPCref";
			// 
			// R
			// 
			resources.ApplyResources(this.R, "R");
			this.R.Name = "R";
			// 
			// eHPCref
			// 
			this.eHPCref.BackColor = System.Drawing.SystemColors.Control;
			this.eHPCref.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eHPCref, "eHPCref");
			this.eHPCref.Name = "eHPCref";
			this.eHPCref.Leave += new System.EventHandler(this.eHPCref_Leave);
			// 
			// eHPCmamb
			// 
			this.eHPCmamb.BackColor = System.Drawing.SystemColors.Control;
			this.eHPCmamb.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eHPCmamb, "eHPCmamb");
			this.eHPCmamb.Name = "eHPCmamb";
			this.eHPCmamb.Leave += new System.EventHandler(this.eHPCmamb_Leave);
			// 
			// lHPCmamb
			// 
			resources.ApplyResources(this.lHPCmamb, "lHPCmamb");
			this.lHPCmamb.Name = "lHPCmamb";
			// 
			// HPCDialog
			//
			this.AcceptButton = this.OKbutton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancelbutton;
			this.Controls.Add(this.eHPCmamb);
			this.Controls.Add(this.lHPCmamb);
			this.Controls.Add(this.lPTConv);
			this.Controls.Add(this.eHPCtc);
			this.Controls.Add(this.lHPCtc);
			this.Controls.Add(this.eHPCtl);
			this.Controls.Add(this.lHPCtl);
			this.Controls.Add(this.eHPCscap);
			this.Controls.Add(this.lHPCscap);
			this.Controls.Add(this.eHPCvsize);
			this.Controls.Add(this.lHPCvsize);
			this.Controls.Add(this.Cancelbutton);
			this.Controls.Add(this.OKbutton);
			this.Controls.Add(this.eHPCvset);
			this.Controls.Add(this.lHPCvset);
			this.Controls.Add(this.eHPCte);
			this.Controls.Add(this.lHPCte);
			this.Controls.Add(this.lHPCref);
			this.Controls.Add(this.R);
			this.Controls.Add(this.eHPCref);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HPCDialog";
			this.Load += new System.EventHandler(this.HPCDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HPCDialog_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public HPCDialog(PRVproc PgmData, char HPType)
		{
			InitializeComponent();
			// Load reads from PgmData, so it must be non-null before the form is shown.
			this.PgmData = PgmData;
			this.HPType = HPType;
		}

		private void HPCDialog_Load(object sender, System.EventArgs e)
		{
			// Label texts from the resources are passed through fmtstr and replaced by its result:
			// 't' for the five temperature labels and 'e' for the capacity label.
			lHPCte.Text = PgmData.fmtstr(lHPCte.Text, 't');
			lHPCtc.Text = PgmData.fmtstr(lHPCtc.Text, 't');
			lHPCtl.Text = PgmData.fmtstr(lHPCtl.Text, 't');
			lHPCvset.Text = PgmData.fmtstr(lHPCvset.Text, 't');
			lHPCmamb.Text = PgmData.fmtstr(lHPCmamb.Text, 't');
			lHPCscap.Text = PgmData.fmtstr(lHPCscap.Text, 'e');
			// The boxes are filled from the stored strings, not from the parsed values, so earlier
			// text comes back exactly as it was typed.
			eHPCref.Text = PgmData.refr;
			eHPCte.Text = PgmData.etempstr;
			eHPCtc.Text = PgmData.ctempstr;
			eHPCtl.Text = PgmData.ltempstr;
			eHPCvset.Text = PgmData.hstempstr;
			eHPCmamb.Text = PgmData.minambstr;
			eHPCvsize.Text = PgmData.hpcstr;
			eHPCscap.Text = PgmData.scapstr;
			// Help topics are looked up by numeric id in Torlalia.chm beside the executable.
			helpProvider1.HelpNamespace = Path.GetDirectoryName(Application.ExecutablePath) + @"\Torlalia.chm";
			// Each box gets its own topic id, shown when help is requested while that box has
			// focus.
			helpProvider1.SetHelpNavigator(eHPCref, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eHPCte, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eHPCtc, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eHPCtl, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eHPCvset, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eHPCmamb, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eHPCvsize, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eHPCscap, HelpNavigator.TopicId);
			helpProvider1.SetHelpKeyword(eHPCref, "101");
			helpProvider1.SetHelpKeyword(eHPCte, "102");
			helpProvider1.SetHelpKeyword(eHPCtc, "103");
			helpProvider1.SetHelpKeyword(eHPCtl, "104");
			helpProvider1.SetHelpKeyword(eHPCvset, "125");
			helpProvider1.SetHelpKeyword(eHPCmamb, "127");
			helpProvider1.SetHelpKeyword(eHPCvsize, "126");
			helpProvider1.SetHelpKeyword(eHPCscap, "129");
			// Flips italic once at load. Enter and Leave of the setting field then toggle from
			// this state.
			lPTConv.Font = new System.Drawing.Font(lPTConv.Font, lPTConv.Font.Style ^ System.Drawing.FontStyle.Italic);
		}

		private void HPCDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Enter in a text box fires the accept button while a text box still has focus.
			// Instead of closing, the dialog moves focus to the next control so that field's Leave
			// check runs. Only a real OK click or Cancel gets past this.
			if (!OKbutton.ContainsFocus && DialogResult != System.Windows.Forms.DialogResult.Cancel)
			{
				e.Cancel = true;
				// The Leave of the current control then runs its check, and a failure moves focus
				// back to the bad field.
				GetNextControl(ActiveControl, true).Focus();
			}
			else if (DialogResult != System.Windows.Forms.DialogResult.Cancel)
			{
				// All checks run again in screen order and stop at the first failure. The order
				// matters because each check compares against values stored by earlier ones: tc
				// against te, tl against tc, the setting against tc, and minimum ambient against
				// the setting.
				eHPCref_Leave(sender, e);
				if (!errflag)
				{
					eHPCte_Leave(sender, e);
					if (!errflag)
					{
						eHPCtc_Leave(sender, e);
						if (!errflag)
						{
							eHPCtl_Leave(sender, e);
							if (!errflag)
							{
								eHPCvset_Leave(sender, e);
								if (!errflag)
								{
									eHPCmamb_Leave(sender, e);
									if (!errflag)
									{
										eHPCvsize_Leave(sender, e);
										if (!errflag)
										{
											eHPCscap_Leave(sender, e);
										}
									}
								}
							}
						}
					}
				}
				// errflag reflects only the last check run, since each handler clears it first.
				if (errflag)
				{
					// The failing handler has already shown its message and put focus on its
					// field, so the dialog stays open on that field.
					e.Cancel = true;
				}
			}
		}

		private void eHPCref_Leave(object sender, System.EventArgs e)
		{
			// Leaving a field by clicking Cancel skips the check, so an invalid entry cannot block
			// cancelling.
			if (!Cancelbutton.ContainsFocus)
			{
				errflag = false;
				PgmData.refr = eHPCref.Text;
				// The name is stored before it is checked, so an invalid name stays in refr until
				// corrected. The error text ends with the list that dbvrefstr returns for the
				// current NISTcalcs setting.
				if (!RefProp.dbvref(PgmData.rpin.allref(PgmData.refr), PgmData.NISTcalcs))
				{
					MessageBox.Show(this, Properties.Resources.ERR_VALIDREF + RefProp.dbvrefstr(PgmData.NISTcalcs),
						Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eHPCref.Focus();
				}
			}
		}

		private void eHPCte_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag = false;
				PgmData.etempstr = eHPCte.Text;
				try
				{
					PgmData.svar.te = PgmData.ti_uc(Convert.ToDouble(PgmData.etempstr));
				}
				catch
				{
					MessageBox.Show(this, Properties.Resources.ERR_TE, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eHPCte.Focus();
				}
			}
		}

		private void eHPCtc_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag = false;
				PgmData.ctempstr = eHPCtc.Text;
				try
				{
					PgmData.svar.tc = PgmData.ti_uc(Convert.ToDouble(PgmData.ctempstr));
					// Only a strictly lower value fails. For example, te 5 and tc 5 passes, while
					// tc 4 fails.
					if (PgmData.svar.tc < PgmData.svar.te)
					{
						MessageBox.Show(this, Properties.Resources.ERR_TCLTTE, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eHPCtc.Focus();
					}
				}
				catch
				{
					// Text that does not parse raises no error here. It is replaced by a default
					// derived from te and tl, and the box shows that default.
					PgmData.ctempdef(ref PgmData.svar.tc, ref PgmData.ctempstr, PgmData.svar.te, PgmData.svar.tl);
					eHPCtc.Text = PgmData.ctempstr;
				}
			}
		}

		private void eHPCtl_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag = false;
				PgmData.ltempstr = eHPCtl.Text;
				try
				{
					PgmData.svar.tl = PgmData.ti_uc(Convert.ToDouble(PgmData.ltempstr));
					// The liquid temperature may equal the condensing temperature but may not
					// exceed it.
					if (PgmData.svar.tc < PgmData.svar.tl)
					{
						MessageBox.Show(this, Properties.Resources.ERR_TCLTTL, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eHPCtl.Focus();
					}
				}
				catch
				{
					// The default is derived from the tc value stored by the previous check.
					PgmData.ltempdef(ref PgmData.svar.tl, ref PgmData.ltempstr, PgmData.svar.tc);
					eHPCtl.Text = PgmData.ltempstr;
				}
			}
		}

		private void eHPCvset_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag = false;
				PgmData.hstempstr = eHPCvset.Text;
				try
				{
					// The converted setting is stored before the comparison, so a rejected value
					// stays in hstemp until the field is left again.
					PgmData.hstemp = PgmData.ti_uc(Convert.ToDouble(PgmData.hstempstr));
					// The valve setting may not exceed the condensing temperature.
					if (PgmData.hstemp > PgmData.svar.tc)
					{
						MessageBox.Show(this, Properties.Resources.ERR_TCLTHSET, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eHPCvset.Focus();
					}
				}
				catch
				{
					// The default is derived from tc, and both out parameters are overwritten.
					PgmData.hpctempdef(out PgmData.hstemp, out PgmData.hstempstr, PgmData.svar.tc);
					eHPCvset.Text = PgmData.hstempstr;
				}
			}
			// XOR toggles bold and italic, undoing what Enter set. The toggle runs even when the
			// check is skipped, so Enter and Leave must stay paired or the label style drifts.
			lPTConv.Font = new System.Drawing.Font(lPTConv.Font, lPTConv.Font.Style ^ System.Drawing.FontStyle.Bold ^ System.Drawing.FontStyle.Italic);
		}

		private void eHPCmamb_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag = false;
				PgmData.minambstr = eHPCmamb.Text;
				try
				{
					PgmData.minamb = PgmData.ti_uc(Convert.ToDouble(PgmData.minambstr));
					// Minimum ambient may not exceed the valve setting stored by the previous
					// check.
					if (PgmData.minamb > PgmData.hstemp)
					{
						MessageBox.Show(this, Properties.Resources.ERR_HSETLTMAMB, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eHPCmamb.Focus();
					}
				}
				catch
				{
					// The default is derived from the hstemp value stored by the valve setting
					// check.
					PgmData.mintempdef(out PgmData.minamb, out PgmData.minambstr, PgmData.hstemp);
					eHPCmamb.Text = PgmData.minambstr;
				}
			}
		}

		private void eHPCvsize_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				// An empty entry is stored and checked as "?".
				if (String.IsNullOrEmpty(eHPCvsize.Text))
				{
					eHPCvsize.Text = "?";
				}
				errflag = false;
				// The text is stored in hpcstr before hpcinp runs and before the error message is
				// built.
				PgmData.hpcstr = eHPCvsize.Text;
				// HPType from the constructor selects what hpcinp accepts and what hpcs lists in
				// the error message.
				if (!PgmData.hpcinp(HPType))
				{
					MessageBox.Show(this, Properties.Resources.ERR_PRV_SOL + PgmData.hpcs(HPType),
						Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eHPCvsize.Focus();
				}
			}
		}

		private void eHPCscap_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag = false;
				PgmData.scapstr = eHPCscap.Text;
				try
				{
					// The check applies to the value after ei_uc converts it. For example, "0"
					// gives the ERR_SYSCAPN message, and "abc" throws and gives ERR_SYSCAP.
					PgmData.scap = PgmData.ei_uc(Convert.ToDouble(PgmData.scapstr));
					// Capacity must be strictly positive. Unlike the temperatures, unparsable text
					// gets no default and is reported as an error.
					if (PgmData.scap <= 0)
					{
						MessageBox.Show(this, Properties.Resources.ERR_SYSCAPN, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eHPCscap.Focus();
					}
				}
				catch
				{
					MessageBox.Show(this, Properties.Resources.ERR_SYSCAP, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eHPCscap.Focus();
				}
			}
		}

		private void eHPCvset_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyData includes modifiers, so only a bare F7 opens the converter. Shift+F7 does
			// not.
			if (e.KeyData == Keys.F7)
			{
				// The converter is modal. Its result, read back from PgmData.ptstr, overwrites the
				// field and is checked when the field is left.
				PTConvDlg = new PTConvDialog(PgmData);
				PTConvDlg.ShowDialog();
				// The field takes ptstr however the converter was closed.
				eHPCvset.Text = PgmData.ptstr;
			}
		}

		private void eHPCvset_Enter(object sender, System.EventArgs e)
		{
			// Worked example, starting from a regular label: Load makes it italic, Enter makes it
			// bold and not italic, and Leave brings back italic only.
			lPTConv.Font = new System.Drawing.Font(lPTConv.Font, lPTConv.Font.Style ^ System.Drawing.FontStyle.Bold ^ System.Drawing.FontStyle.Italic);
		}
	}
}
