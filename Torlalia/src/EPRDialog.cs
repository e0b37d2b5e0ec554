/*
 * A modal form edits the inputs for evaporator-pressure-regulator sizing, which are held on a
 * shared PRVproc object. On Load the form copies PgmData's stored strings into the text boxes.
 * Each field's Leave handler writes the text back, parses it into PgmData's numeric fields and, on
 * a failed check, shows an error box, sets errflag and returns focus to the field. FormClosing
 * reruns those handlers in entry order before it accepts, because later checks compare against
 * values set by earlier ones. Values are written to PgmData as each field is left, and the dialog
 * does not restore them on Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Torlalia
{
	public partial class EPRDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Positions, text and sizes come from the resource file through ApplyResources, so only
		/// events and the flat text-box look are set here. Only eEPRvset and eEPRte get Enter and
		/// KeyDown handlers, which drive the lPTConv font toggle and the F7 conversion dialog.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EPRDialog));
			this.lPTConv = new System.Windows.Forms.Label();
			this.eEPRte = new System.Windows.Forms.TextBox();
			this.lEPRte = new System.Windows.Forms.Label();
			this.eEPRts = new System.Windows.Forms.TextBox();
			this.lEPRts = new System.Windows.Forms.Label();
			this.eEPRecap = new System.Windows.Forms.TextBox();
			this.lEPRecap = new System.Windows.Forms.Label();
			this.eEPRvsize = new System.Windows.Forms.TextBox();
			this.lEPRvsize = new System.Windows.Forms.Label();
			this.Cancelbutton = new System.Windows.Forms.Button();
			this.OKbutton = new System.Windows.Forms.Button();
			this.eEPRtl = new System.Windows.Forms.TextBox();
			this.lEPRtl = new System.Windows.Forms.Label();
			this.eEPRvset = new System.Windows.Forms.TextBox();
			this.lEPRvset = new System.Windows.Forms.Label();
			this.lEPRref = new System.Windows.Forms.Label();
			this.R = new System.Windows.Forms.Label();
			this.eEPRref = new System.Windows.Forms.TextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// lPTConv
			// 
			resources.ApplyResources(this.lPTConv, "lPTConv");
			this.lPTConv.Name = "lPTConv";
			// 
			// eEPRte
			// 
			this.eEPRte.BackColor = System.Drawing.SystemColors.Control;
			this.eEPRte.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eEPRte, "eEPRte");
			this.eEPRte.Name = "eEPRte";
			this.eEPRte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.eEPRte_KeyDown);
			this.eEPRte.Enter += new System.EventHandler(this.eEPRte_Enter);
			this.eEPRte.Leave += new System.EventHandler(this.eEPRte_Leave);
			// 
			// lEPRte
			// 
			resources.ApplyResources(this.lEPRte, "lEPRte");
			this.lEPRte.Name = "lEPRte";
			// 
			// eEPRts
			// 
			this.eEPRts.BackColor = System.Drawing.SystemColors.Control;
			this.eEPRts.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eEPRts, "eEPRts");
			this.eEPRts.Name = "eEPRts";
			this.eEPRts.Leave += new System.EventHandler(this.eEPRts_Leave);
			// 
			// lEPRts
			// 
			resources.ApplyResources(this.lEPRts, "lEPRts");
			this.lEPRts.Name = "lEPRts";
			// 
			// eEPRecap
			// 
			this.eEPRecap.BackColor = System.Drawing.SystemColors.Control;
			this.eEPRecap.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eEPRecap, "eEPRecap");
			this.eEPRecap.Name = "eEPRecap";
			this.eEPRecap.Leave += new System.EventHandler(this.eEPRecap_Leave);
			// 
			// lEPRecap
			// 
			resources.ApplyResources(this.lEPRecap, "lEPRecap");
			this.lEPRecap.Name = "lEPRecap";
			// 
			// eEPRvsize
			// 
			this.eEPRvsize.BackColor = System.Drawing.SystemColors.Control;
			this.eEPRvsize.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eEPRvsize, "eEPRvsize");
			this.eEPRvsize.Name = "eEPRvsize";
			this.eEPRvsize.Leave += new System.EventHandler(this.eEPRvsize_Leave);
			// 
			// lEPRvsize
			// 
			resources.ApplyResources(this.lEPRvsize, "lEPRvsize");
			this.lEPRvsize.Name = "lEPRvsize";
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
			// eEPRtl
			// 
			this.eEPRtl.BackColor = System.Drawing.SystemColors.Control;
			this.eEPRtl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eEPRtl, "eEPRtl");
			this.eEPRtl.Name = "eEPRtl";
			this.eEPRtl.Leave += new System.EventHandler(this.eEPRtl_Leave);
			// 
			// lEPRtl
			// 
			resources.ApplyResources(this.lEPRtl, "lEPRtl");
			this.lEPRtl.Name = "lEPRtl";
			// 
			// eEPRvset
			// 
			this.eEPRvset.BackColor = System.Drawing.SystemColors.Control;
			this.eEPRvset.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eEPRvset, "eEPRvset");
			this.eEPRvset.Name = "eEPRvset";
			this.eEPRvset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.eEPRvset_KeyDown);
			this.eEPRvset.Enter += new System.EventHandler(this.eEPRvset_Enter);
			this.eEPRvset.Leave += new System.EventHandler(this.eEPRvset_Leave);
			// 
			// lEPRvset
			// 
			resources.ApplyResources(this.lEPRvset, "lEPRvset");
			this.lEPRvset.Name = "lEPRvset";
			// 
			// lEPRref
			// 
			resources.ApplyResources(this.lEPRref, "lEPRref");
			this.lEPRref.Name = "lEPRref";
			// 
			// R
			// 
			resources.ApplyResources(this.R, "R");
			this.R.Name = "R";
			// 
			// eEPRref
			// 
			this.eEPRref.BackColor = System.Drawing.SystemColors.Control;
			this.eEPRref.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eEPRref, "eEPRref");
			this.eEPRref.Name = "eEPRref";
			this.eEPRref.Leave += new System.EventHandler(this.eEPRref_Leave);
			// 
			// EPRDialog
			// 
			this.AcceptButton = this.OKbutton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancelbutton;
			this.Controls.Add(this.lPTConv);
			this.Controls.Add(this.eEPRte);
			this.Controls.Add(this.lEPRte);
			this.Controls.Add(this.eEPRts);
			this.Controls.Add(this.lEPRts);
			this.Controls.Add(this.eEPRecap);
			this.Controls.Add(this.lEPRecap);
			this.Controls.Add(this.eEPRvsize);
			this.Controls.Add(this.lEPRvsize);
			this.Controls.Add(this.Cancelbutton);
			this.Controls.Add(this.OKbutton);
			this.Controls.Add(this.eEPRtl);
			this.Controls.Add(this.lEPRtl);
			this.Controls.Add(this.eEPRvset);
			this.Controls.Add(this.lEPRvset);
			this.Controls.Add(this.lEPRref);
			this.Controls.Add(this.R);
			this.Controls.Add(this.eEPRref);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EPRDialog";
			this.Load += new System.EventHandler(this.EPRDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EPRDialog_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Shared calculation object, read at Load and written by every Leave handler.
		/// </summary>
		private PRVproc PgmData;
		private System.Windows.Forms.Label lPTConv;
		/// <summary>
		/// The entry boxes are public, so code outside the form can read their text after the
		/// dialog closes.
		/// </summary>
		public System.Windows.Forms.TextBox eEPRte;
		private System.Windows.Forms.Label lEPRte;
		public System.Windows.Forms.TextBox eEPRts;
		private System.Windows.Forms.Label lEPRts;
		public System.Windows.Forms.TextBox eEPRecap;
		private System.Windows.Forms.Label lEPRecap;
		public System.Windows.Forms.TextBox eEPRvsize;
		private System.Windows.Forms.Label lEPRvsize;
		private System.Windows.Forms.Button Cancelbutton;
		private System.Windows.Forms.Button OKbutton;
		public System.Windows.Forms.TextBox eEPRtl;
		private System.Windows.Forms.Label lEPRtl;
		public System.Windows.Forms.TextBox eEPRvset;
		private System.Windows.Forms.Label lEPRvset;
		private System.Windows.Forms.Label lEPRref;
		private System.Windows.Forms.Label R;
		public System.Windows.Forms.TextBox eEPRref;

		/// <summary>
		/// Load dereferences PgmData, so a null argument fails when the form is shown, not here.
		/// </summary>
		public EPRDialog(PRVproc PgmData)
		{
			InitializeComponent();
			this.PgmData = PgmData;
		}

		protected override void Dispose(bool disposing)
		{
			// components may be null, so it is checked before disposal.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Labels are passed through fmtstr once at load: 't' for the four temperature labels and
		/// 'e' for the capacity label.
		/// </summary>
		private void EPRDialog_Load(object sender, System.EventArgs e)
		{
			lEPRvset.Text = PgmData.fmtstr (lEPRvset.Text, 't');
			lEPRte.Text = PgmData.fmtstr (lEPRte.Text, 't');
			lEPRts.Text = PgmData.fmtstr (lEPRts.Text, 't');
			lEPRtl.Text = PgmData.fmtstr (lEPRtl.Text, 't');
			lEPRecap.Text = PgmData.fmtstr (lEPRecap.Text, 'e');

			// The fields show the stored strings rather than reformatted numbers, so the user sees
			// exactly the text last accepted.
			eEPRref.Text = PgmData.refr;
			eEPRvset.Text = PgmData.etempstr;
			eEPRte.Text = PgmData.comtempstr;
			eEPRts.Text = PgmData.eprvtempstr;
			eEPRtl.Text = PgmData.ltempstr;
			eEPRvsize.Text = PgmData.eprstr;
			eEPRecap.Text = PgmData.scapstr;

			// The help file is expected beside the executable. With TopicId navigation, each
			// keyword below is read as a topic ID.
			helpProvider1.HelpNamespace = System.IO.Path.GetDirectoryName (System.Windows.Forms.Application.ExecutablePath) + "\\Torlalia.chm";
			helpProvider1.SetHelpNavigator (eEPRref, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator (eEPRvset, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator (eEPRte, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator (eEPRts, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator (eEPRtl, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator (eEPRvsize, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator (eEPRecap, HelpNavigator.TopicId);
			helpProvider1.SetHelpKeyword (eEPRref, "101");
			helpProvider1.SetHelpKeyword (eEPRvset, "116");
			helpProvider1.SetHelpKeyword (eEPRte, "117");
			helpProvider1.SetHelpKeyword (eEPRts, "118");
			helpProvider1.SetHelpKeyword (eEPRtl, "104");
			helpProvider1.SetHelpKeyword (eEPRvsize, "119");
			helpProvider1.SetHelpKeyword (eEPRecap, "111");

			// Flips only Italic, so the label starts opposite to its designer style. The Enter and
			// Leave handlers then toggle Bold and Italic together.
			lPTConv.Font = new System.Drawing.Font (lPTConv.Font, lPTConv.Font.Style ^ System.Drawing.FontStyle.Italic);
		}

		/// <summary>
		/// Each validating Leave handler clears this on entry and sets it on failure, so it
		/// reflects only the most recent check. eEPRtl_Leave never touches it.
		/// </summary>
		private bool errflag;
		/// <summary>
		/// Closing by any route except Cancel, without focus on OK (for example Enter pressed
		/// inside a text box), is refused. Focus moves on instead, so the current field's Leave
		/// check runs first.
		/// </summary>
		private void EPRDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// DialogResult is Cancel when Esc, the Cancel button or the window's close box ends
			// the modal dialog. Enter in a text box clicks OKbutton through AcceptButton, but then
			// OK does not hold focus.
			if (!OKbutton.ContainsFocus && DialogResult != System.Windows.Forms.DialogResult.Cancel)
			{
				e.Cancel = true;
				// Moving focus forward fires Leave on the current box, which validates it.
				GetNextControl (this.ActiveControl, true).Focus();
				return;
			}

			// if accepting new inputs, ensure last entry was validated
			if (DialogResult != System.Windows.Forms.DialogResult.Cancel)
			{
				// trigger input verification
				eEPRref_Leave(sender, e);
				// Checks run in entry order and stop at the first failure, because later checks
				// compare against values set by earlier ones (te against comtemp, ts against te).
				if (!errflag)
				{
					eEPRvset_Leave(sender, e);
					if (!errflag)
					{
						eEPRte_Leave(sender, e);
						if (!errflag)
						{
							eEPRts_Leave(sender, e);
							if (!errflag)
							{
								eEPRtl_Leave(sender, e);
								// eEPRtl_Leave never sets errflag, so the size check runs whenever
								// the supply check passed.
								eEPRvsize_Leave(sender, e);
								if (!errflag)
									eEPRecap_Leave(sender, e);
							}
						}
					}
				}
				// errflag now holds the result of the last check that ran.
				if (errflag)
					e.Cancel = true;
			}
		}

		private void eEPRref_Leave(object sender, System.EventArgs e)
		{
			// Leave also fires when focus moves to Cancel. Skipping the check there stops an error
			// box from blocking the cancel.
			if (Cancelbutton.ContainsFocus)
				return;

			errflag = false;
			// The text is stored before the check, so a rejected name still remains in
			// PgmData.refr.
			PgmData.refr = eEPRref.Text;
			// allref turns the name into what eprref tests, together with the NISTcalcs setting.
			// On failure the message appends eprrefstr's text for the same setting.
			if (! RefProp.eprref (PgmData.rpin.allref (PgmData.refr),
								  PgmData.NISTcalcs) )
			{
				MessageBox.Show (this, Torlalia.Properties.Resources.ERR_VALIDREF + RefProp.eprrefstr (PgmData.NISTcalcs),
							 Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				errflag = true;
				eEPRref.Focus();
			}
		}

		private void eEPRvset_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag = false;
				PgmData.etempstr = eEPRvset.Text;
				try
				{
					PgmData.svar.te = PgmData.ti_uc (Convert.ToDouble(PgmData.etempstr));
				}
				catch
				{
					MessageBox.Show (this, Torlalia.Properties.Resources.ERR_TE,
								 Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eEPRvset.Focus();
				}
			}

			// restore font of the label
			lPTConv.Font = new System.Drawing.Font(lPTConv.Font, lPTConv.Font.Style ^ System.Drawing.FontStyle.Bold ^ System.Drawing.FontStyle.Italic);
		}

		private void eEPRte_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag = false;
				PgmData.comtempstr = eEPRte.Text;
				try
				{
					// This compares against svar.te, so it relies on eEPRvset_Leave having run
					// first, as FormClosing ensures.
					PgmData.comtemp = PgmData.ti_uc (Convert.ToDouble(PgmData.comtempstr));
					// The comparison temperature may not exceed the setpoint. Equal values pass.
					if (PgmData.svar.te < PgmData.comtemp)
					{
						MessageBox.Show (this, Torlalia.Properties.Resources.ERR_TELTCOMT,
									 Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eEPRte.Focus();
					}
				}
				catch
				{
					// A blank or unparsable entry is not an error. It copies the setpoint's value
					// and text.
					PgmData.comtemp = PgmData.svar.te;
					// Both the value and the text are copied from the setpoint, so the field now
					// shows etempstr exactly as typed.
					PgmData.comtempstr = eEPRte.Text = PgmData.etempstr;
				}

				// also adjust the memory low temp limit
				PgmData.mintemp = PgmData.eprdt (PgmData.to_uc (PgmData.svar.te));
				// eprdt takes te through to_uc and returns a value in the same units. The string
				// is formatted from that value, and only then is mintemp converted back with
				// ti_uc. This runs even when the comparison above failed.
				PgmUtils.eftoa (PgmData.mintemp, ref PgmData.mintempstr);
				PgmData.mintemp = PgmData.ti_uc (PgmData.mintemp);
			}

			// restore font of the label
			lPTConv.Font = new System.Drawing.Font(lPTConv.Font, lPTConv.Font.Style ^ System.Drawing.FontStyle.Bold ^ System.Drawing.FontStyle.Italic);
		}

		private void eEPRts_Leave(object sender, System.EventArgs e)
		{
			if (Cancelbutton.ContainsFocus)
				return;

			errflag = false;
			PgmData.eprvtempstr = eEPRts.Text;
			try
			{
				// An equal supply temperature passes, and a lower one is refused against the
				// already validated setpoint.
				PgmData.svar.ts = PgmData.ti_uc (Convert.ToDouble(PgmData.eprvtempstr));
				// Supply temperature must be at least the setpoint. Equal values pass.
				if (PgmData.svar.ts < PgmData.svar.te)
				{
					MessageBox.Show (this, Torlalia.Properties.Resources.ERR_TSLTTE,
								 Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eEPRts.Focus();
				}
			}
			catch
			{
				// Unparsable input is replaced by a default that vtempdef derives from te.
				PgmData.vtempdef (out PgmData.svar.ts, out PgmData.eprvtempstr, PgmData.svar.te);
				eEPRts.Text = PgmData.eprvtempstr;
			}
		}

		private void eEPRtl_Leave(object sender, System.EventArgs e)
		{
			if (Cancelbutton.ContainsFocus)
				return;
	
			// No input is refused here: unparsable text falls back to ltempdef, which fills both
			// the value and the string.
			PgmData.ltempstr = eEPRtl.Text;
			try
			{
				PgmData.svar.tl = PgmData.ti_uc (Convert.ToDouble(PgmData.ltempstr));
			}
			catch
			{
				// if fail, use default low temp
				PgmData.ltempdef (ref PgmData.svar.tl, ref PgmData.ltempstr);
				eEPRtl.Text = PgmData.ltempstr;
			}
		}

		private void eEPRvsize_Leave(object sender, System.EventArgs e)
		{
			if (Cancelbutton.ContainsFocus)
				return;

			// default to unspecified if none given
			if (string.IsNullOrEmpty (eEPRvsize.Text))
				eEPRvsize.Text = "?"; // mark P,v as unknown

			errflag = false;
			PgmData.eprstr = eEPRvsize.Text;
			// eprinp parses eprstr into the ind1epr..ind2epr range against the currently loaded
			// evalve list. The error text appends eprs(), the space-separated sizes of that list.
			if (!PgmData.eprinp())
			{
				MessageBox.Show (this, Torlalia.Properties.Resources.ERR_PRV_SOL + PgmData.eprs(),
							 Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				errflag = true;
				eEPRvsize.Focus();
			}
		}

		private void eEPRecap_Leave(object sender, System.EventArgs e)
		{
			if (Cancelbutton.ContainsFocus)
				return;

			errflag = false;
			PgmData.scapstr = eEPRecap.Text;
			try
			{
				// The parsed number passes through ei_uc before the sign test, so the test applies
				// to the converted value.
				PgmData.scap = PgmData.ei_uc (Convert.ToDouble(PgmData.scapstr));
				// Zero and negative values parse but are refused with their own message.
				if (PgmData.scap <= 0)
				{
					MessageBox.Show (this, Torlalia.Properties.Resources.ERR_SYSCAPN,
								 Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eEPRecap.Focus();
				}
			}
			catch
			{
				// Unlike the temperature fields, unparsable capacity has no default and is always
				// refused.
				MessageBox.Show (this, Torlalia.Properties.Resources.ERR_SYSCAP,
								 Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
				errflag = true;
				eEPRecap.Focus();
			}
		}

		private System.Windows.Forms.HelpProvider helpProvider1;

		private void eEPRvset_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == System.Windows.Forms.Keys.F7)
			{
				// A new conversion dialog is built on each F7 press, and PTConvDlg keeps only the
				// latest instance. ShowDialog blocks, so the copy below runs after it closes.
				PTConvDlg = new PTConvDialog (PgmData);
				PTConvDlg.ShowDialog();
				// Copies ptstr back however the conversion dialog was closed.
				eEPRvset.Text = PgmData.ptstr;
			}
		}

		private void eEPRte_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == System.Windows.Forms.Keys.F7)
			{
				PTConvDlg = new PTConvDialog (PgmData);
				PTConvDlg.ShowDialog();
				// As with eEPRvset, ptstr is copied back however the conversion dialog closed.
				eEPRte.Text = PgmData.ptstr;
			}
		}

		private PTConvDialog PTConvDlg;
		private void eEPRvset_Enter(object sender, System.EventArgs e)
		{
			// Enter and the matching Leave apply the same Bold-and-Italic XOR. While the box has
			// focus the label shows the opposite of its load-time style, and leaving restores it.
			lPTConv.Font = new System.Drawing.Font(lPTConv.Font, lPTConv.Font.Style ^ System.Drawing.FontStyle.Bold ^ System.Drawing.FontStyle.Italic);
		}
		private void eEPRte_Enter(object sender, System.EventArgs e)
		{
			lPTConv.Font = new System.Drawing.Font(lPTConv.Font, lPTConv.Font.Style ^ System.Drawing.FontStyle.Bold ^ System.Drawing.FontStyle.Italic);
		}
	}
}
