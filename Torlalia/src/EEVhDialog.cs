/*  TEVdlg3.cs - Dialog box for Equilibrium Evaporating Vapor data
*/

using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace Torlalia
{
	/// <summary>
	/// Dialog box for input of equilibrium evaporating vapor data.
    /// </summary>
		public partial class EEVhDialog : System.Windows.Forms.Form
        {
            private System.ComponentModel.IContainer components;
            private Torlalia.TEVproc PgmData;
            // Add new controls after this line

            private Button Cancelbutton;
            private Button OKbutton;
			public TextBox eEEVhncap;
			private Label lEEVhncap;
            public TextBox eEEVhtc;
            private Label lEEVhtc;
            public TextBox eEEVhtl;
            private Label lEEVhtl;
            public TextBox eEEVhecap;
            private Label lEEVhecap;
            public TextBox eEEVhhspd;
            private Label lEEVhhspd;
            public TextBox eEEVhdpd;
            private Label lEEVhdpd;
            public TextBox eEEVhte;
            private Label lEEVhte;
            private Label lEEVhref;
            private Label R;
            public TextBox eEEVhref;
            public TextBox eEEVhhxtl;
            private Label lEEVhhxtl;
            public TextBox eEEVhhx;
            private Label lEEVhhx;
            private HelpProvider helpProvider1;
            /// <summary>
            /// Set true by a Leave handler that rejects its box's text. Each checking handler
            /// clears it on entry, so after a handler returns it tells only whether that one call
            /// failed. FormClosing reads it after each call to decide whether to run the next check
            /// and whether to keep the form open.
            /// </summary>
            private bool errflag;  // Used for error checking on leave subroutines

			/// <summary>
			/// Disposes the designer container only when called from Dispose() (disposing true),
			/// then lets the base Form release its own resources.
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				if( disposing && components != null )
					components.Dispose();
				base.Dispose( disposing );
			}

			/// <summary>
			/// Builds every control and takes its layout and text from the EEVhDialog resources.
			/// Each value TextBox gets a Leave handler that parses its text into PgmData, eEEVhhx
			/// also gets a KeyPress filter, and Load and FormClosing are wired to the form.
			/// AcceptButton and CancelButton map Enter and Esc to OKbutton and Cancelbutton, whose
			/// DialogResult values close the modal form with OK or Cancel.
			/// </summary>
			private void InitializeComponent()
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( EEVhDialog ) );
                this.Cancelbutton = new System.Windows.Forms.Button();
                this.OKbutton = new System.Windows.Forms.Button();
                this.eEEVhncap = new System.Windows.Forms.TextBox();
                this.lEEVhncap = new System.Windows.Forms.Label();
                this.eEEVhtc = new System.Windows.Forms.TextBox();
                this.lEEVhtc = new System.Windows.Forms.Label();
                this.eEEVhtl = new System.Windows.Forms.TextBox();
                this.lEEVhtl = new System.Windows.Forms.Label();
                this.eEEVhecap = new System.Windows.Forms.TextBox();
                this.lEEVhecap = new System.Windows.Forms.Label();
                this.eEEVhhspd = new System.Windows.Forms.TextBox();
                this.lEEVhhspd = new System.Windows.Forms.Label();
                this.eEEVhdpd = new System.Windows.Forms.TextBox();
                this.lEEVhdpd = new System.Windows.Forms.Label();
                this.eEEVhte = new System.Windows.Forms.TextBox();
                this.lEEVhte = new System.Windows.Forms.Label();
                this.lEEVhref = new System.Windows.Forms.Label();
                this.R = new System.Windows.Forms.Label();
                this.eEEVhref = new System.Windows.Forms.TextBox();
                this.eEEVhhxtl = new System.Windows.Forms.TextBox();
                this.lEEVhhxtl = new System.Windows.Forms.Label();
                this.eEEVhhx = new System.Windows.Forms.TextBox();
                this.lEEVhhx = new System.Windows.Forms.Label();
                this.helpProvider1 = new System.Windows.Forms.HelpProvider();
                this.SuspendLayout();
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
                // eEEVhncap
                // 
                this.eEEVhncap.BackColor = System.Drawing.SystemColors.Control;
                this.eEEVhncap.BorderStyle = System.Windows.Forms.BorderStyle.None;
                resources.ApplyResources(this.eEEVhncap, "eEEVhncap");
                this.eEEVhncap.Name = "eEEVhncap";
                this.eEEVhncap.Leave += new System.EventHandler(this.eEEVhncap_Leave);
                // 
                // lEEVhncap
                // 
                resources.ApplyResources(this.lEEVhncap, "lEEVhncap");
                this.lEEVhncap.Name = "lEEVhncap";
                // 
                // eEEVhtc
                // 
                this.eEEVhtc.BackColor = System.Drawing.SystemColors.Control;
                this.eEEVhtc.BorderStyle = System.Windows.Forms.BorderStyle.None;
                resources.ApplyResources(this.eEEVhtc, "eEEVhtc");
                this.eEEVhtc.Name = "eEEVhtc";
                this.eEEVhtc.Leave += new System.EventHandler(this.eEEVhtc_Leave);
                // 
                // lEEVhtc
                // 
                resources.ApplyResources(this.lEEVhtc, "lEEVhtc");
                this.lEEVhtc.Name = "lEEVhtc";
                this.lEEVhtc.Tag = "";
                // 
                // eEEVhtl
                // 
                this.eEEVhtl.BackColor = System.Drawing.SystemColors.Control;
                this.eEEVhtl.BorderStyle = System.Windows.Forms.BorderStyle.None;
                resources.ApplyResources(this.eEEVhtl, "eEEVhtl");
                this.eEEVhtl.Name = "eEEVhtl";
                this.eEEVhtl.Leave += new System.EventHandler(this.eEEVhtl_Leave);
                // 
                // lEEVhtl
                // 
                resources.ApplyResources(this.lEEVhtl, "lEEVhtl");
                this.lEEVhtl.Name = "lEEVhtl";
                // 
                // eEEVhecap
                // 
                this.eEEVhecap.BackColor = System.Drawing.SystemColors.Control;
                this.eEEVhecap.BorderStyle = System.Windows.Forms.BorderStyle.None;
                resources.ApplyResources(this.eEEVhecap, "eEEVhecap");
                this.eEEVhecap.Name = "eEEVhecap";
                this.eEEVhecap.Leave += new System.EventHandler(this.eEEVhecap_Leave);
                // 
                // lEEVhecap
                // 
                resources.ApplyResources(this.lEEVhecap, "lEEVhecap");
                this.lEEVhecap.Name = "lEEVhecap";
                // 
                // eEEVhhspd
                // 
                this.eEEVhhspd.BackColor = System.Drawing.SystemColors.Control;
                this.eEEVhhspd.BorderStyle = System.Windows.Forms.BorderStyle.None;
                resources.ApplyResources(this.eEEVhhspd, "eEEVhhspd");
                this.eEEVhhspd.Name = "eEEVhhspd";
                this.eEEVhhspd.Leave += new System.EventHandler(this.eEEVhhspd_Leave);
                // 
                // lEEVhhspd
                // 
                resources.ApplyResources(this.lEEVhhspd, "lEEVhhspd");
                this.lEEVhhspd.Name = "lEEVhhspd";
                // 
                // eEEVhdpd
                // 
                this.eEEVhdpd.BackColor = System.Drawing.SystemColors.Control;
                this.eEEVhdpd.BorderStyle = System.Windows.Forms.BorderStyle.None;
                resources.ApplyResources(this.eEEVhdpd, "eEEVhdpd");
                this.eEEVhdpd.Name = "eEEVhdpd";
                this.eEEVhdpd.Leave += new System.EventHandler(this.eEEVhdpd_Leave);
                // 
                // lEEVhdpd
                // 
                resources.ApplyResources(this.lEEVhdpd, "lEEVhdpd");
                this.lEEVhdpd.Name = "lEEVhdpd";
                // 
                // eEEVhte
                // 
                this.eEEVhte.BackColor = System.Drawing.SystemColors.Control;
                this.eEEVhte.BorderStyle = System.Windows.Forms.BorderStyle.None;
                resources.ApplyResources(this.eEEVhte, "eEEVhte");
                this.eEEVhte.Name = "eEEVhte";
                this.eEEVhte.Leave += new System.EventHandler(this.eEEVhte_Leave);
                // 
                // lEEVhte
                // 
                resources.ApplyResources(this.lEEVhte, "lEEVhte");
                this.lEEVhte.Name = "lEEVhte";
                // 
                // lEEVhref
                // 
                resources.ApplyResources(this.lEEVhref, "lEEVhref");
                this.lEEVhref.Name = "lEEVhref";
                // 
                // R
                // 
                resources.ApplyResources(this.R, "R");
                this.R.Name = "R";
                // 
                // eEEVhref
                // 
                this.eEEVhref.BackColor = System.Drawing.SystemColors.Control;
                this.eEEVhref.BorderStyle = System.Windows.Forms.BorderStyle.None;
                resources.ApplyResources(this.eEEVhref, "eEEVhref");
                this.eEEVhref.Name = "eEEVhref";
                this.eEEVhref.Leave += new System.EventHandler(this.eEEVhref_Leave);
                // 
                // eEEVhhxtl
                // 
                this.eEEVhhxtl.BackColor = System.Drawing.SystemColors.Control;
                this.eEEVhhxtl.BorderStyle = System.Windows.Forms.BorderStyle.None;
                resources.ApplyResources(this.eEEVhhxtl, "eEEVhhxtl");
                this.eEEVhhxtl.Name = "eEEVhhxtl";
                this.eEEVhhxtl.Leave += new System.EventHandler(this.eEEVhhxtl_Leave);
                // 
                // lEEVhhxtl
                // 
                resources.ApplyResources(this.lEEVhhxtl, "lEEVhhxtl");
                this.lEEVhhxtl.Name = "lEEVhhxtl";
                // 
                // eEEVhhx
                // 
                this.eEEVhhx.BackColor = System.Drawing.SystemColors.Control;
                this.eEEVhhx.BorderStyle = System.Windows.Forms.BorderStyle.None;
                resources.ApplyResources(this.eEEVhhx, "eEEVhhx");
                this.eEEVhhx.Name = "eEEVhhx";
                this.eEEVhhx.Leave += new System.EventHandler(this.eEEVhhx_Leave);
                this.eEEVhhx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.eEEVhhx_KeyPress);
                // 
                // lEEVhhx
                // 
                resources.ApplyResources(this.lEEVhhx, "lEEVhhx");
                this.lEEVhhx.Name = "lEEVhhx";
                // 
                // EEVhDialog
                // 
                this.AcceptButton = this.OKbutton;
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.CancelButton = this.Cancelbutton;
                this.Controls.Add(this.eEEVhhxtl);
                this.Controls.Add(this.lEEVhhxtl);
                this.Controls.Add(this.eEEVhhx);
                this.Controls.Add(this.lEEVhhx);
                this.Controls.Add(this.eEEVhncap);
                this.Controls.Add(this.lEEVhncap);
                this.Controls.Add(this.eEEVhtc);
                this.Controls.Add(this.lEEVhtc);
                this.Controls.Add(this.eEEVhtl);
                this.Controls.Add(this.lEEVhtl);
                this.Controls.Add(this.eEEVhecap);
                this.Controls.Add(this.lEEVhecap);
                this.Controls.Add(this.eEEVhhspd);
                this.Controls.Add(this.lEEVhhspd);
                this.Controls.Add(this.eEEVhdpd);
                this.Controls.Add(this.lEEVhdpd);
                this.Controls.Add(this.eEEVhte);
                this.Controls.Add(this.lEEVhte);
                this.Controls.Add(this.lEEVhref);
                this.Controls.Add(this.R);
                this.Controls.Add(this.eEEVhref);
                this.Controls.Add(this.Cancelbutton);
                this.Controls.Add(this.OKbutton);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "EEVhDialog";
                this.Load += new System.EventHandler(this.EEVhDialog_Load);
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EEVhDialog_FormClosing);
                this.ResumeLayout(false);
                this.PerformLayout();

			}

            /// <summary>
            /// The controls must exist before Load runs, so InitializeComponent comes first. The
            /// stored TEVproc is shared, so every Leave handler writes straight into the caller's
            /// data.
            /// </summary>
            public EEVhDialog(Torlalia.TEVproc PgmData)
			{
				// PgmData is a reference to the TEVproc class object containing all global data.
				InitializeComponent();
				this.PgmData = PgmData;
			}
			/// <summary>
			/// Label texts from resources are passed through fmtstr with 't', 'p' or 'e' before
			/// display. Eight boxes are filled from PgmData strings; eEEVhhx and eEEVhhxtl are not
			/// set here.
			/// </summary>
			private void EEVhDialog_Load(object sender, System.EventArgs e)
			{
				// Replace fmtstr tokens by unit-specific symbols.
				lEEVhte.Text = PgmData.fmtstr(lEEVhte.Text, 't');
				lEEVhtc.Text = PgmData.fmtstr(lEEVhtc.Text, 't');
				lEEVhtl.Text = PgmData.fmtstr(lEEVhtl.Text, 't');
				lEEVhdpd.Text = PgmData.fmtstr(lEEVhdpd.Text, 'p');
				lEEVhhspd.Text = PgmData.fmtstr(lEEVhhspd.Text, 'p');
				lEEVhecap.Text = PgmData.fmtstr(lEEVhecap.Text, 'e');

				//  Show initial values

				eEEVhref.Text = PgmData.refr;
				eEEVhte.Text = PgmData.etempstr;
				eEEVhtc.Text = PgmData.ctempstr;
				eEEVhtl.Text = PgmData.ltempstr;
				eEEVhdpd.Text = PgmData.dpdstr;
				eEEVhhspd.Text = PgmData.llpdstr;
				eEEVhncap.Text = PgmData.vncstr;
				eEEVhecap.Text = PgmData.scapstr;

				//  Load help descriptions and navigators
                helpProvider1.HelpNamespace = Path.GetDirectoryName(Application.ExecutablePath) + "\\Torlalia.chm";    //HelpNamespace property does not seem to remember anymore, need to add each time the form gets loaded

				// Each of the ten editable boxes gets the TopicId navigator, so pressing F1 on it
				// opens the numbered topic set below.
				helpProvider1.SetHelpNavigator(eEEVhref, HelpNavigator.TopicId);
				helpProvider1.SetHelpNavigator(eEEVhte, HelpNavigator.TopicId);
				helpProvider1.SetHelpNavigator(eEEVhtc, HelpNavigator.TopicId);
				helpProvider1.SetHelpNavigator(eEEVhtl, HelpNavigator.TopicId);
				helpProvider1.SetHelpNavigator(eEEVhhx, HelpNavigator.TopicId);
				helpProvider1.SetHelpNavigator(eEEVhhxtl, HelpNavigator.TopicId);
				helpProvider1.SetHelpNavigator(eEEVhdpd, HelpNavigator.TopicId);
				helpProvider1.SetHelpNavigator(eEEVhhspd, HelpNavigator.TopicId);
				helpProvider1.SetHelpNavigator(eEEVhncap, HelpNavigator.TopicId);
				helpProvider1.SetHelpNavigator(eEEVhecap, HelpNavigator.TopicId);
				// Keywords are topic IDs in Torlalia.chm because the navigator above is TopicId.
				helpProvider1.SetHelpKeyword(eEEVhref, "101");
				helpProvider1.SetHelpKeyword(eEEVhte, "102");
				helpProvider1.SetHelpKeyword(eEEVhtc, "103");
				helpProvider1.SetHelpKeyword(eEEVhtl, "104");
				helpProvider1.SetHelpKeyword(eEEVhhx, "105");
				helpProvider1.SetHelpKeyword(eEEVhhxtl, "106");
				helpProvider1.SetHelpKeyword(eEEVhdpd, "107");
				helpProvider1.SetHelpKeyword(eEEVhhspd, "108");
				helpProvider1.SetHelpKeyword(eEEVhncap, "139");
				helpProvider1.SetHelpKeyword(eEEVhecap, "111");


				// Runs after every box has its initial text.
				PgmData.eevchk();	// Initialize Style functions for optional EEV heat input
			}
			/// <summary>
			/// Handles three cases. If the close was not requested with OKbutton focused and the
			/// result is not Cancel, the close is refused and focus moves on, which fires the
			/// current box's Leave check. If the result is not Cancel, every box is checked in
			/// dependency order. A Cancel result closes with no checks at all.
			/// </summary>
			private void EEVhDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
			{
				// Example: pressing Enter inside eEEVhte triggers AcceptButton, but OKbutton has
				// no focus, so the form stays open and eEEVhte_Leave runs as focus moves.
				if (!OKbutton.ContainsFocus && DialogResult != DialogResult.Cancel)
				{
					e.Cancel = true;
					GetNextControl(this.ActiveControl, true).Focus();  // So when the user closed the form instead of clicking OK we don't get the "blue" error message.
		        }
				else if (DialogResult != System.Windows.Forms.DialogResult.Cancel)
				{
					// Check all TextBoxes to make sure required inputs are valid
					eEEVhref_Leave(sender, e);                          // Check Refrigerant first to pass good T and P checks
					if (!errflag)
					{
						eEEVhte_Leave(sender, e);
						if (!errflag)
						{
							eEEVhtc_Leave(sender, e);
							if (!errflag)
							{
								eEEVhtl_Leave(sender, e);
                                if (!errflag)
                                {
                                    // eEEVhhx_Leave rewrites the eEEVhhxtl text, so the entered
                                    // text is restored before the next call parses it. Neither
                                    // call touches errflag, so the dpd check alone decides it here.
                                    string hhxtlText = eEEVhhxtl.Text;
                                    eEEVhhx_Leave(sender, e);
                                    eEEVhhxtl.Text = hhxtlText;
                                    eEEVhhxtl_Leave(sender, e);
                                    eEEVhdpd_Leave(sender, e);
                                }
                                // eEEVhhspd is checked only if the eEEVhdpd check left errflag
                                // clear.
                                if (!errflag)
                                {
                                    eEEVhhspd_Leave(sender, e);
                                }
                                // The capacity checks run last and stop at the first failure.
                                if (!errflag)
								{
									eEEVhncap_Leave(sender, e);
									if (!errflag)
									{
										eEEVhecap_Leave(sender, e);
									}
								}
							}
						}
					}
					// errflag now holds the result of the last handler that ran. A failing handler
					// has already shown its message and focused its own box.
					if (errflag)
						e.Cancel = true; // If leave event found error then keep form open and set focus on same control
				}
			}

			/// <summary>
			/// Skipped while Cancelbutton has focus, so clicking Cancel raises no error.
			/// PgmData.refr is written before validation, so a rejected name stays in PgmData. On
			/// failure, eevrefstr's text is appended to the message. On success, tevdef is called.
			/// </summary>
			private void eEEVhref_Leave(object sender, System.EventArgs e)
			{
				/*  Does not validate consistency of Tc and PrefCrit. */
				if (!Cancelbutton.ContainsFocus)
				{
					errflag = false; // Reset errflag for error testing
					PgmData.refr = eEEVhref.Text;
					if (!RefProp.eevref(PgmData.rpin.allref(PgmData.refr), PgmData.NISTcalcs))
					{
						MessageBox.Show(this, Torlalia.Properties.Resources.ERR_VALIDREF + RefProp.eevrefstr(PgmData.NISTcalcs), Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true; // There is an error so don't loose focus
						eEEVhref.Focus();
						return;
					}
					PgmData.tevdef();
				}
			}
			private void eEEVhte_Leave(object sender, System.EventArgs e)
			{
				if (!Cancelbutton.ContainsFocus)
				{
					errflag = false; // Reset errflag for error testing
					PgmData.etempstr = eEEVhte.Text;
					try
					{
						// The converted value is stored in svar.te before etempchk runs, so a
						// rejected temperature still remains in PgmData.
						PgmData.svar.te = PgmData.ti_uc(Convert.ToDouble(PgmData.etempstr));
						if (!PgmData.etempchk(PgmData.svar.te))
						{
							MessageBox.Show(this, Torlalia.Properties.Resources.ERR_TEV_TE + PgmData.tevtemperr, Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
							errflag = true; // There is an error so don't loose focus
							eEEVhte.Focus();
						}
					}
					catch
					{
						MessageBox.Show(this, Torlalia.Properties.Resources.ERR_TE, Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true; // There is an error so don't loose focus
						eEEVhte.Focus();
					}
				}
			}
			/// <summary>
			/// Unlike te, text that cannot be parsed is not an error here. ctempdef fills in tc and
			/// its string from te and tl, and the result is written back to the box. A parsed tc
			/// equal to te passes; only tc below te is rejected.
			/// </summary>
			private void  eEEVhtc_Leave(object sender, System.EventArgs e)
			{
				if (!Cancelbutton.ContainsFocus)
				{
					errflag = false; // Reset errflag for error testing
					PgmData.ctempstr = eEEVhtc.Text;
					try
					{
						PgmData.svar.tc = PgmData.ti_uc(Convert.ToDouble(PgmData.ctempstr));
						if (PgmData.svar.tc < PgmData.svar.te)	// te must be calculated first
						{
							MessageBox.Show(this, Torlalia.Properties.Resources.ERR_TCLTTE, Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
							errflag = true; // There is an error so don't loose focus
							eEEVhtc.Focus();
						}
					}
					catch
					{
						// The ref arguments let ctempdef set both svar.tc and ctempstr in one
						// call.
						PgmData.ctempdef(ref PgmData.svar.tc, ref PgmData.ctempstr, PgmData.svar.te, PgmData.svar.tl);
						eEEVhtc.Text = PgmData.ctempstr;
						// No Focus since this is only an output
					}
				}
			}
			/// <summary>
			/// Follows the same pattern as eEEVhtc: a number is checked against tc, and unparsable
			/// text is replaced by ltempdef's default computed from tc. tl equal to tc passes; tl
			/// above tc is rejected.
			/// </summary>
			private void  eEEVhtl_Leave(object sender, System.EventArgs e)
			{
				if (!Cancelbutton.ContainsFocus)
				{
					errflag = false; // Reset errflag for error testing
					// Limitation:  Temperature must be defined in liquid phase only.
					PgmData.ltempstr = eEEVhtl.Text;
					try
					{
						PgmData.svar.tl = PgmData.ti_uc(Convert.ToDouble(PgmData.ltempstr));
						if (PgmData.svar.tc < PgmData.svar.tl)	// tc must be calculated first
						{
							MessageBox.Show(this, Torlalia.Properties.Resources.ERR_TCLTTL, Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
							errflag = true; // There is an error so don't loose focus
							eEEVhtl.Focus();
						}
					}
					catch
					{
						PgmData.ltempdef(ref PgmData.svar.tl, ref PgmData.ltempstr, PgmData.svar.tc);
						eEEVhtl.Text = PgmData.ltempstr;
						// No Focus since this is only an output
					}
				}
			}
            /// <summary>
            /// Never reports an error and does not touch errflag. Empty text becomes "n", so hhx[0]
            /// always exists. Only a first letter of Y or y selects tevliq(tl, te); any other
            /// letter uses tl. Either value goes through to_uc.
            /// </summary>
            private void eEEVhhx_Leave(object sender, System.EventArgs e)
            {
                if (string.IsNullOrEmpty(eEEVhhx.Text))
                    eEEVhhx.Text = "n";
                PgmData.hhx = eEEVhhx.Text;
                if (char.ToUpper(PgmData.hhx[0]) == 'Y')
                    PgmData.hhxltemp = PgmData.to_uc(TEVproc.tevliq(PgmData.svar.tl, PgmData.svar.te)); // Set hhxltemp 
                else
                    PgmData.hhxltemp = PgmData.to_uc(PgmData.svar.tl); // Set hhxltemp 
                // "f0" rounds to a whole number (23.6 shows as "24"). The same string is stored in
                // hhxltempstr and shown in eEEVhhxtl, replacing whatever the user typed there.
                PgmData.hhxltempstr = eEEVhhxtl.Text = string.Format("{0 :f0}", PgmData.hhxltemp);
            }
            /// <summary>
            /// Text that parses is stored through ti_uc. If parsing fails, hhxltemp is recomputed
            /// from eEEVhhx exactly as eEEVhhx_Leave does, and the rounded value is written back to
            /// the box.
            /// </summary>
            private void eEEVhhxtl_Leave(object sender, System.EventArgs e)
            {
                PgmData.hhxltempstr = eEEVhhxtl.Text;
                try
                {
                    PgmData.hhxltemp = PgmData.ti_uc(Convert.ToDouble(PgmData.hhxltempstr));
                }
                catch
                {
                    if (string.IsNullOrEmpty(eEEVhhx.Text))
                        eEEVhhx.Text = "n";
                    PgmData.hhx = eEEVhhx.Text;
                    if (char.ToUpper(PgmData.hhx[0]) == 'Y')
                        PgmData.hhxltemp = PgmData.to_uc(TEVproc.tevliq(PgmData.svar.tl, PgmData.svar.te)); // Set hhxltemp 
                    else
                        PgmData.hhxltemp = PgmData.to_uc(PgmData.svar.tl); // Set hhxltemp 
                    PgmData.hhxltempstr = eEEVhhxtl.Text = string.Format("{0 :f0}", PgmData.hhxltemp);
                }
            }
            /// <summary>
            /// Zero is accepted and only a negative value is rejected. Text that cannot be parsed
            /// is not an error: both dpd and the box are reset to 0 (for example, "abc" becomes
            /// "0").
            /// </summary>
            private void  eEEVhdpd_Leave(object sender, System.EventArgs e)
			{
				if (!Cancelbutton.ContainsFocus)
				{
					errflag = false; // Reset errflag for error testing
					PgmData.dpdstr = eEEVhdpd.Text;
					try
					{
						PgmData.dpd = PgmData.pdi_uc(Convert.ToDouble(PgmData.dpdstr));
						if (PgmData.dpd < 0)
						{
							MessageBox.Show(this, Torlalia.Properties.Resources.ERR_TEV_DPD, Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
							errflag = true; // There is an error so don't loose focus
							eEEVhdpd.Focus();
						}
					}
					catch
					{
						PgmData.dpd = 0.0;
						PgmData.dpdstr = eEEVhdpd.Text = "0";
					}
				}
			}
			/// <summary>
			/// Mirrors the eEEVhdpd handler for llpd: a negative value is rejected, and unparsable
			/// text resets both llpd and the box to 0.
			/// </summary>
			private void  eEEVhhspd_Leave(object sender, System.EventArgs e)
			{
				if (!Cancelbutton.ContainsFocus)
				{
					errflag = false; // Reset errflag for error testing
					PgmData.llpdstr = eEEVhhspd.Text;
					try
					{
						PgmData.llpd = PgmData.pdi_uc(Convert.ToDouble(PgmData.llpdstr));
						if (PgmData.llpd < 0)
						{
							MessageBox.Show(this, Torlalia.Properties.Resources.ERR_TEV_LLPD, Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
							errflag = true; // There is an error so don't loose focus
							eEEVhhspd.Focus();
						}
					}
					catch
					{
						PgmData.llpd = 0.0;
						PgmData.llpdstr = eEEVhhspd.Text = "0";
					}
				}
			}
			/// <summary>
			/// Parsing and range checking are left to eevinp, which is called after vncstr is set.
			/// Its bool decides the error, and the message appends the text returned by tevncap().
			/// </summary>
			private void  eEEVhncap_Leave(object sender, System.EventArgs e)
			{
				if (!Cancelbutton.ContainsFocus)
				{
					if (string.IsNullOrEmpty(eEEVhncap.Text))
						eEEVhncap.Text = "?";  // Put in a non-digit to force errflag
					errflag = false; // Reset errflag for error testing
                    PgmData.vncstr = eEEVhncap.Text;
                    bool checkResult = PgmData.eevinp();
					if (!checkResult)
					{
						MessageBox.Show(this, Torlalia.Properties.Resources.ERR_TEV_VNC + PgmData.tevncap(), Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true; // There is an error so don't loose focus
						eEEVhncap.Focus();
					}
				}
			}
			/// <summary>
			/// Here unparsable text is an error (ERR_SYSCAP) instead of a default. A parsed value
			/// of zero or below is rejected with ERR_SYSCAPN; for example, "0" fails.
			/// </summary>
			private void  eEEVhecap_Leave(object sender, System.EventArgs e)
			{
				if (!Cancelbutton.ContainsFocus)
				{
					errflag = false; // Reset errflag for error testing
					PgmData.scapstr = eEEVhecap.Text;
					try
					{
						PgmData.scap = PgmData.ei_uc(Convert.ToDouble(PgmData.scapstr));
						if (PgmData.scap <= 0)
							{
							MessageBox.Show(this, Torlalia.Properties.Resources.ERR_SYSCAPN, Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
							errflag = true; // There is an error so don't loose focus
							eEEVhecap.Focus();
						}
					}
					catch
					{
						MessageBox.Show(this, Torlalia.Properties.Resources.ERR_SYSCAP, Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true; // There is an error so don't loose focus
						eEEVhecap.Focus();
					}
				}
			}
            /// <summary>
            /// Only Y, N (in either case) and backspace (char 8) reach the box; every other key is
            /// swallowed by setting Handled. Pasted text does not raise KeyPress, and the Leave
            /// handlers read only its first character.
            /// </summary>
            private void eEEVhhx_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (char.ToUpper(e.KeyChar) != 'N' && char.ToUpper(e.KeyChar) != 'Y' && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
        } // end of TEVdlg3.cs
}
