/*
 * A modal form for editing values held on a TORLALIAData object: a reference string, three
 * temperatures (te, tc, tl), two values read as dpd and llpd, and a capacity. On Load, each text
 * box is filled from a stored string. Each box's Leave handler writes its text back, parses it and
 * converts it to internal units. It then range-checks the result and, on failure, shows a message,
 * sets errflag and puts focus back in the box. On closing with OK, the handlers run again in a
 * fixed order and stop at the first error. Only when every handler passes is tevidfnvt called.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Torlalia {
	public partial class TEVlvtDialog : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Declared as TEVproc, but every handler casts it to TORLALIAData to reach the stored
		/// strings and values.
		/// </summary>
		private TEVproc PgmData;
		public System.Windows.Forms.TextBox eTEVlvttc;
		private System.Windows.Forms.Label lTEVlvttc;
		public System.Windows.Forms.TextBox eTEVlvttl;
		private System.Windows.Forms.Label lTEVlvttl;
		public System.Windows.Forms.TextBox eTEVlvtecap;
		private System.Windows.Forms.Label lTEVlvtecap;
		public System.Windows.Forms.TextBox eTEVlvthspd;
		private System.Windows.Forms.Label lTEVlvthspd;
		private System.Windows.Forms.Button Cancelbutton;
		private System.Windows.Forms.Button OKbutton;
		public System.Windows.Forms.TextBox eTEVlvtdpd;
		private System.Windows.Forms.Label lTEVlvtdpd;
		public System.Windows.Forms.TextBox eTEVlvtte;
		private System.Windows.Forms.Label lTEVlvtte;
		private System.Windows.Forms.Label lTEVlvtref;
		private System.Windows.Forms.Label R;
		public System.Windows.Forms.TextBox eTEVlvtref;
		private HelpProvider helpProvider1;
		/// <summary>
		/// Each Leave handler sets this false on entry and true on failure, so it only reflects the
		/// handler that ran last; FormClosing reads it right after each call.
		/// </summary>
		private bool errflag;

		///<summary>
		///Clean up any resources being used.
		///</summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TEVlvtDialog));
			this.eTEVlvttc = new System.Windows.Forms.TextBox();
			this.lTEVlvttc = new System.Windows.Forms.Label();
			this.eTEVlvttl = new System.Windows.Forms.TextBox();
			this.lTEVlvttl = new System.Windows.Forms.Label();
			this.eTEVlvtecap = new System.Windows.Forms.TextBox();
			this.lTEVlvtecap = new System.Windows.Forms.Label();
			this.eTEVlvthspd = new System.Windows.Forms.TextBox();
			this.lTEVlvthspd = new System.Windows.Forms.Label();
			this.Cancelbutton = new System.Windows.Forms.Button();
			this.OKbutton = new System.Windows.Forms.Button();
			this.eTEVlvtdpd = new System.Windows.Forms.TextBox();
			this.lTEVlvtdpd = new System.Windows.Forms.Label();
			this.eTEVlvtte = new System.Windows.Forms.TextBox();
			this.lTEVlvtte = new System.Windows.Forms.Label();
			this.lTEVlvtref = new System.Windows.Forms.Label();
			this.R = new System.Windows.Forms.Label();
			this.eTEVlvtref = new System.Windows.Forms.TextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// eTEVlvttc
			// 
			this.eTEVlvttc.BackColor = System.Drawing.SystemColors.Control;
			this.eTEVlvttc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eTEVlvttc, "eTEVlvttc");
			this.eTEVlvttc.Name = "eTEVlvttc";
			this.eTEVlvttc.Leave += new System.EventHandler(this.eTEVlvttc_Leave);
			// 
			// lTEVlvttc
			// 
			resources.ApplyResources(this.lTEVlvttc, "lTEVlvttc");
			this.lTEVlvttc.Name = "lTEVlvttc";
			// 
			// eTEVlvttl
			// 
			this.eTEVlvttl.BackColor = System.Drawing.SystemColors.Control;
			this.eTEVlvttl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eTEVlvttl, "eTEVlvttl");
			this.eTEVlvttl.Name = "eTEVlvttl";
			this.eTEVlvttl.Leave += new System.EventHandler(this.eTEVlvttl_Leave);
			// 
			// lTEVlvttl
			// 
			resources.ApplyResources(this.lTEVlvttl, "lTEVlvttl");
			this.lTEVlvttl.Name = "lTEVlvttl";
			// 
			// eTEVlvtecap
			// 
			this.eTEVlvtecap.BackColor = System.Drawing.SystemColors.Control;
			this.eTEVlvtecap.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eTEVlvtecap, "eTEVlvtecap");
			this.eTEVlvtecap.Name = "eTEVlvtecap";
			this.eTEVlvtecap.Leave += new System.EventHandler(this.eTEVlvtecap_Leave);
			// 
			// lTEVlvtecap
			// 
			resources.ApplyResources(this.lTEVlvtecap, "lTEVlvtecap");
			this.lTEVlvtecap.Name = "lTEVlvtecap";
			// 
			// eTEVlvthspd
			// 
			this.eTEVlvthspd.BackColor = System.Drawing.SystemColors.Control;
			this.eTEVlvthspd.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eTEVlvthspd, "eTEVlvthspd");
			this.eTEVlvthspd.Name = "eTEVlvthspd";
			this.eTEVlvthspd.Leave += new System.EventHandler(this.eTEVlvthspd_Leave);
			// 
			// lTEVlvthspd
			// 
			resources.ApplyResources(this.lTEVlvthspd, "lTEVlvthspd");
			this.lTEVlvthspd.Name = "lTEVlvthspd";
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
			// eTEVlvtdpd
			// 
			this.eTEVlvtdpd.BackColor = System.Drawing.SystemColors.Control;
			this.eTEVlvtdpd.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eTEVlvtdpd, "eTEVlvtdpd");
			this.eTEVlvtdpd.Name = "eTEVlvtdpd";
			this.eTEVlvtdpd.Leave += new System.EventHandler(this.eTEVlvtdpd_Leave);
			// 
			// lTEVlvtdpd
			// 
			resources.ApplyResources(this.lTEVlvtdpd, "lTEVlvtdpd");
			this.lTEVlvtdpd.Name = "lTEVlvtdpd";
			// 
			// eTEVlvtte
			// 
			this.eTEVlvtte.BackColor = System.Drawing.SystemColors.Control;
			this.eTEVlvtte.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eTEVlvtte, "eTEVlvtte");
			this.eTEVlvtte.Name = "eTEVlvtte";
			this.eTEVlvtte.Leave += new System.EventHandler(this.eTEVlvtte_Leave);
			// 
			// lTEVlvtte
			// 
			resources.ApplyResources(this.lTEVlvtte, "lTEVlvtte");
			this.lTEVlvtte.Name = "lTEVlvtte";
			// 
			// lTEVlvtref
			// 
			resources.ApplyResources(this.lTEVlvtref, "lTEVlvtref");
			this.lTEVlvtref.Name = "lTEVlvtref";
			// 
			// R
			// 
			resources.ApplyResources(this.R, "R");
			this.R.Name = "R";
			// 
			// eTEVlvtref
			// 
			this.eTEVlvtref.BackColor = System.Drawing.SystemColors.Control;
			this.eTEVlvtref.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eTEVlvtref, "eTEVlvtref");
			this.eTEVlvtref.Name = "eTEVlvtref";
			this.eTEVlvtref.Leave += new System.EventHandler(this.eTEVlvtref_Leave);
			// 
			// TEVlvtDialog
			// 
			this.AcceptButton = this.OKbutton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancelbutton;
			this.Controls.Add(this.eTEVlvttc);
			this.Controls.Add(this.lTEVlvttc);
			this.Controls.Add(this.eTEVlvttl);
			this.Controls.Add(this.lTEVlvttl);
			this.Controls.Add(this.eTEVlvtecap);
			this.Controls.Add(this.lTEVlvtecap);
			this.Controls.Add(this.eTEVlvthspd);
			this.Controls.Add(this.lTEVlvthspd);
			this.Controls.Add(this.Cancelbutton);
			this.Controls.Add(this.OKbutton);
			this.Controls.Add(this.eTEVlvtdpd);
			this.Controls.Add(this.lTEVlvtdpd);
			this.Controls.Add(this.eTEVlvtte);
			this.Controls.Add(this.lTEVlvtte);
			this.Controls.Add(this.lTEVlvtref);
			this.Controls.Add(this.R);
			this.Controls.Add(this.eTEVlvtref);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TEVlvtDialog";
			this.Load += new System.EventHandler(this.TEVlvtDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TEVlvtDialog_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// PgmData must really be an TORLALIAData. Every handler casts it, and any other TEVproc throws
		/// InvalidCastException.
		/// </summary>
		public TEVlvtDialog(TEVproc PgmData) {
			// InitializeComponent creates the controls and wires the Leave, Load and FormClosing
			// handlers; PgmData is not read until Load fires.
			InitializeComponent();
			this.PgmData = PgmData;
		}

		private void TEVlvtDialog_Load(object sender, System.EventArgs e) {
			// Each label's resource text goes through fmtstr with a letter by group: 't' for the
			// te, tc and tl labels, 'p' for dpd and hspd, 'e' for ecap.
			lTEVlvtte.Text = PgmData.fmtstr(lTEVlvtte.Text, 't');
			lTEVlvttc.Text = PgmData.fmtstr(lTEVlvttc.Text, 't');
			lTEVlvttl.Text = PgmData.fmtstr(lTEVlvttl.Text, 't');
			lTEVlvtdpd.Text = PgmData.fmtstr(lTEVlvtdpd.Text, 'p');
			lTEVlvthspd.Text = PgmData.fmtstr(lTEVlvthspd.Text, 'p');
			lTEVlvtecap.Text = PgmData.fmtstr(lTEVlvtecap.Text, 'e');
			// The boxes show the stored strings rather than the converted numbers, so the text
			// last entered comes back exactly as typed.
			eTEVlvtref.Text = ((TORLALIAData)PgmData).refr;
			eTEVlvtte.Text = ((TORLALIAData)PgmData).etempstr;
			eTEVlvttc.Text = ((TORLALIAData)PgmData).ctempstr;
			eTEVlvttl.Text = ((TORLALIAData)PgmData).ltempstr;
			eTEVlvtdpd.Text = ((TORLALIAData)PgmData).dpdstr;
			eTEVlvthspd.Text = ((TORLALIAData)PgmData).llpdstr;
			eTEVlvtecap.Text = ((TORLALIAData)PgmData).scapstr;

			// help provider topic navigation
			// F1 calls up context-specific help
			helpProvider1.HelpNamespace = Path.GetDirectoryName(Application.ExecutablePath) + "\\Torlalia.chm";
			// Help topics are looked up by topic id from the .chm beside the executable; the
			// keywords set below are those ids.
			helpProvider1.SetHelpNavigator(eTEVlvtref, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eTEVlvtte, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eTEVlvttc, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eTEVlvttl, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eTEVlvtdpd, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eTEVlvthspd, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eTEVlvtecap, HelpNavigator.TopicId);
			// topic numbers for associating with controls (What's This)
			helpProvider1.SetHelpKeyword(eTEVlvtref, "101");
			helpProvider1.SetHelpKeyword(eTEVlvtte, "102");
			helpProvider1.SetHelpKeyword(eTEVlvttc, "103");
			helpProvider1.SetHelpKeyword(eTEVlvttl, "104");
			helpProvider1.SetHelpKeyword(eTEVlvtdpd, "107");
			helpProvider1.SetHelpKeyword(eTEVlvthspd, "108");
			// After the last keyword, vncstr is reset to "?" every time the dialog loads.
			helpProvider1.SetHelpKeyword(eTEVlvtecap, "111");
			((TORLALIAData)PgmData).vncstr = "?";
		}

		private void TEVlvtDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			// Pressing Enter in a text box triggers the AcceptButton, which sets DialogResult to
			// OK, but OK does not hold focus. The close is then cancelled and focus moves to the
			// next control, which fires the current box's Leave validation. Enter therefore acts
			// like Tab until OK itself has focus.
			if ((!OKbutton.ContainsFocus) && (this.DialogResult != DialogResult.Cancel)) {
				e.Cancel = true;
				Control cc = GetNextControl(this.ActiveControl, true);
				cc.Focus();
			} else {
				// The order matters: te is validated before tc because tc is compared with te, and
				// tc before tl because tl is compared with tc. Each check therefore uses values
				// that were just re-parsed.
				if (this.DialogResult != DialogResult.Cancel) {
					eTEVlvtref_Leave(sender, e);
					if (!errflag) {
						eTEVlvtte_Leave(sender, e);
						if (!errflag) {
							eTEVlvttc_Leave(sender, e);
							if (!errflag) {
								eTEVlvttl_Leave(sender, e);
								if (!errflag) {
									eTEVlvtdpd_Leave(sender, e);
									if (!errflag) {
										eTEVlvthspd_Leave(sender, e);
										if (!errflag) {
											eTEVlvtecap_Leave(sender, e);
										}
									}
								}
							}
						}
					}
					// A failing handler has already shown its message and refocused its box;
					// cancelling here keeps the dialog open.
					if (errflag) {
						e.Cancel = true;
					} else {
						// Reached only when all seven handlers left errflag false.
						PgmData.tevidfnvt();
					}
				}
			}
		}

		private void eTEVlvtref_Leave(object sender, System.EventArgs e) {
			// Clicking Cancel moves focus to the Cancel button before Leave fires. This test
			// therefore skips validation and its message box when the user is cancelling.
			if (!Cancelbutton.ContainsFocus) {
				errflag = false;
				((TORLALIAData)PgmData).refr = eTEVlvtref.Text;
				// The stored reference text is passed through rpin.allref and checked by
				// RefProp.tevref under the NISTcalcs setting. On failure, the message appends the
				// text from tevrefstr for that setting; on success, tevdef is called.
				if (!RefProp.tevref(((TORLALIAData)PgmData).rpin.allref(((TORLALIAData)PgmData).refr), (((TORLALIAData)PgmData).NISTcalcs))) {
					MessageBox.Show(this, Properties.Resources.ERR_VALIDREF + RefProp.tevrefstr(((TORLALIAData)PgmData).NISTcalcs),
						Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eTEVlvtref.Focus();
				} else {
					PgmData.tevdef();
				}
			}
		}

		private void eTEVlvtte_Leave(object sender, System.EventArgs e) {
			if (!Cancelbutton.ContainsFocus) {
				errflag = false;
				((TORLALIAData)PgmData).etempstr = eTEVlvtte.Text;
				try {
					((TORLALIAData)PgmData).svar.te = PgmData.ti_uc(Convert.ToDouble(((TORLALIAData)PgmData).etempstr));
					if (!PgmData.etempchk(((TORLALIAData)PgmData).svar.te)) {
						MessageBox.Show(this, Properties.Resources.ERR_TEV_TE + PgmData.tevtemperr,
							Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eTEVlvtte.Focus();
					}
				} catch {
					MessageBox.Show(this, Properties.Resources.ERR_TE,
						Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eTEVlvtte.Focus();
				}
			}
		}

		private void eTEVlvttc_Leave(object sender, System.EventArgs e) {
			if (!Cancelbutton.ContainsFocus) {
				errflag = false;
				((TORLALIAData)PgmData).ctempstr = eTEVlvttc.Text;
				try {
					((TORLALIAData)PgmData).svar.tc = PgmData.ti_uc(Convert.ToDouble(((TORLALIAData)PgmData).ctempstr));
					// tc may equal te but not be below it: with te 5 and tc 3, this shows
					// ERR_TCLTTE.
					if (((TORLALIAData)PgmData).svar.tc < ((TORLALIAData)PgmData).svar.te) {
						MessageBox.Show(this, Properties.Resources.ERR_TCLTTE,
							Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eTEVlvttc.Focus();
					}
				} catch {
					// Unparseable text is replaced silently: ctempdef fills svar.tc and ctempstr
					// from te and tl, the box shows the new string, and errflag stays false.
					PgmData.ctempdef(ref ((TORLALIAData)PgmData).svar.tc,
						ref ((TORLALIAData)PgmData).ctempstr, ((TORLALIAData)PgmData).svar.te,
						((TORLALIAData)PgmData).svar.tl);
					eTEVlvttc.Text = ((TORLALIAData)PgmData).ctempstr;
				}
			}
		}

		private void eTEVlvttl_Leave(object sender, System.EventArgs e) {
			if (!Cancelbutton.ContainsFocus) {
				errflag = false;
				((TORLALIAData)PgmData).ltempstr = eTEVlvttl.Text;
				try {
					((TORLALIAData)PgmData).svar.tl = PgmData.ti_uc(Convert.ToDouble(((TORLALIAData)PgmData).ltempstr));
					// tl may equal tc but not exceed it; only an accepted tl is copied to
					// hhxltemp.
					if (((TORLALIAData)PgmData).svar.tc < ((TORLALIAData)PgmData).svar.tl) {
						MessageBox.Show(this, Properties.Resources.ERR_TCLTTL,
							Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eTEVlvttl.Focus();
					} else {
						((TORLALIAData)PgmData).hhxltemp = ((TORLALIAData)PgmData).svar.tl;
					}
				} catch {
					// On a parse failure ltempdef derives the default from tc alone. hhxltemp
					// takes that default and no error is raised.
					PgmData.ltempdef(ref ((TORLALIAData)PgmData).svar.tl,
						ref ((TORLALIAData)PgmData).ltempstr, ((TORLALIAData)PgmData).svar.tc);
					((TORLALIAData)PgmData).hhxltemp = ((TORLALIAData)PgmData).svar.tl;
					eTEVlvttl.Text = ((TORLALIAData)PgmData).ltempstr;
				}
			}
		}

		private void eTEVlvtdpd_Leave(object sender, System.EventArgs e) {
			if (!Cancelbutton.ContainsFocus) {
				errflag = false;
				((TORLALIAData)PgmData).dpdstr = eTEVlvtdpd.Text;
				try {
					((TORLALIAData)PgmData).dpd = PgmData.pdi_uc(Convert.ToDouble(((TORLALIAData)PgmData).dpdstr));
					// Zero is accepted and only negative values are rejected. Text that cannot be
					// parsed becomes "0" without a message.
					if (((TORLALIAData)PgmData).dpd < 0) {
						MessageBox.Show(this, Properties.Resources.ERR_TEV_DPD,
							Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eTEVlvtdpd.Focus();
					}
				} catch {
					((TORLALIAData)PgmData).dpd = 0;
					((TORLALIAData)PgmData).dpdstr = eTEVlvtdpd.Text = "0";
				}
			}
		}

		private void eTEVlvthspd_Leave(object sender, System.EventArgs e) {
			if (!Cancelbutton.ContainsFocus) {
				errflag = false;
				((TORLALIAData)PgmData).llpdstr = eTEVlvthspd.Text;
				try {
					((TORLALIAData)PgmData).llpd = PgmData.pdi_uc(Convert.ToDouble(((TORLALIAData)PgmData).llpdstr));
					// Same rules as dpd: negatives are rejected, and unparseable text is silently
					// set to "0".
					if (((TORLALIAData)PgmData).llpd < 0) {
						MessageBox.Show(this, Properties.Resources.ERR_TEV_LLPD,
							Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eTEVlvthspd.Focus();
					}
				} catch {
					((TORLALIAData)PgmData).llpd = 0;
					((TORLALIAData)PgmData).llpdstr = eTEVlvthspd.Text = "0";
				}
			}
		}

		private void eTEVlvtecap_Leave(object sender, System.EventArgs e) {
			if (!Cancelbutton.ContainsFocus) {
				errflag = false;
				((TORLALIAData)PgmData).scapstr = eTEVlvtecap.Text;
				try {
					((TORLALIAData)PgmData).scap = PgmData.ei_uc(Convert.ToDouble(((TORLALIAData)PgmData).scapstr));
					// Unlike dpd and llpd, zero is rejected here too, and unparseable text is an
					// error (ERR_SYSCAP) rather than a default.
					if (((TORLALIAData)PgmData).scap <= 0) {
						MessageBox.Show(this, Properties.Resources.ERR_SYSCAPN,
							Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eTEVlvtecap.Focus();
					}
				} catch {
					MessageBox.Show(this, Properties.Resources.ERR_SYSCAP,
						Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eTEVlvtecap.Focus();
				}
			}
		}
	}
}
