/*
 * A modal Windows Forms dialog that edits inputs held on a shared Solproc object: a refrigerant,
 * three temperatures, a size string and a system capacity. On Load, the stored strings are copied
 * into the text boxes. Each box's Leave handler writes its text back to Solproc and checks it; a
 * failed check shows an error, sets errflag and puts focus back on the box. When OK has focus,
 * FormClosing reruns every handler in a fixed order, stops at the first failure and keeps the
 * dialog open. The temperature handlers compare against values stored by earlier handlers, so that
 * order matters.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Torlalia
{
    public partial class ReclDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shared data object passed in by the caller. Handlers write into it on every Leave, so
        /// text the user tabbed away from stays stored even if the dialog is later cancelled.
        /// </summary>
        private Torlalia.Solproc PgmData;
        public System.Windows.Forms.TextBox eRecltc;
        private System.Windows.Forms.Label lRecltc;
        public System.Windows.Forms.TextBox eReclscap;
        private System.Windows.Forms.Label lReclscap;
        public System.Windows.Forms.TextBox eReclvsize;
        private System.Windows.Forms.Label lReclvsize;
        private System.Windows.Forms.Button Cancelbutton;
        private System.Windows.Forms.Button OKbutton;
        public System.Windows.Forms.TextBox eRecltl;
        private System.Windows.Forms.Label lRecltl;
        public System.Windows.Forms.TextBox eReclte;
        private System.Windows.Forms.Label lReclte;
        private System.Windows.Forms.Label lReclref;
        private System.Windows.Forms.Label R;
        public System.Windows.Forms.TextBox eReclref;

        private HelpProvider helpProvider1;
        /// <summary>
        /// Cleared at the start of each validating handler and set when a check fails; FormClosing
        /// reads it after each call to decide whether to go on.
        /// </summary>
        private bool errflag;
        /// <summary>
        /// Set in the constructor and used both as the window title and to choose which check
        /// eReclvsize_Leave runs.
        /// </summary>
        private string caption;

        // Disposes resources used by the form.
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReclDialog));
            this.eRecltc = new System.Windows.Forms.TextBox();
            this.lRecltc = new System.Windows.Forms.Label();
            this.eReclscap = new System.Windows.Forms.TextBox();
            this.lReclscap = new System.Windows.Forms.Label();
            this.eReclvsize = new System.Windows.Forms.TextBox();
            this.lReclvsize = new System.Windows.Forms.Label();
            this.Cancelbutton = new System.Windows.Forms.Button();
            this.OKbutton = new System.Windows.Forms.Button();
            this.eRecltl = new System.Windows.Forms.TextBox();
            this.lRecltl = new System.Windows.Forms.Label();
            this.eReclte = new System.Windows.Forms.TextBox();
            this.lReclte = new System.Windows.Forms.Label();
            this.lReclref = new System.Windows.Forms.Label();
            this.R = new System.Windows.Forms.Label();
            this.eReclref = new System.Windows.Forms.TextBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            //
            // eRecltc
            //
            this.eRecltc.BackColor = System.Drawing.SystemColors.Control;
            this.eRecltc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.eRecltc, "eRecltc");
            this.eRecltc.Name = "eRecltc";
            this.eRecltc.Leave += new System.EventHandler(this.eRecltc_Leave);
            //
            // lRecltc
            //
            resources.ApplyResources(this.lRecltc, "lRecltc");
            this.lRecltc.Name = "lRecltc";
            //
            // eReclscap
            //
            this.eReclscap.BackColor = System.Drawing.SystemColors.Control;
            this.eReclscap.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.eReclscap, "eReclscap");
            this.eReclscap.Name = "eReclscap";
            this.eReclscap.Leave += new System.EventHandler(this.eReclscap_Leave);
            //
            // lReclscap
            //
            resources.ApplyResources(this.lReclscap, "lReclscap");
            this.lReclscap.Name = "lReclscap";
            //
            // eReclvsize
            //
            this.eReclvsize.BackColor = System.Drawing.SystemColors.Control;
            this.eReclvsize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.eReclvsize, "eReclvsize");
            this.eReclvsize.Name = "eReclvsize";
            this.eReclvsize.Leave += new System.EventHandler(this.eReclvsize_Leave);
            //
            // lReclvsize
            //
            resources.ApplyResources(this.lReclvsize, "lReclvsize");
            this.lReclvsize.Name = "lReclvsize";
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
            // eRecltl
            //
            this.eRecltl.BackColor = System.Drawing.SystemColors.Control;
            this.eRecltl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.eRecltl, "eRecltl");
            this.eRecltl.Name = "eRecltl";
            this.eRecltl.Leave += new System.EventHandler(this.eRecltl_Leave);
            //
            // lRecltl
            //
            resources.ApplyResources(this.lRecltl, "lRecltl");
            this.lRecltl.Name = "lRecltl";
            //
            // eReclte
            //
            this.eReclte.BackColor = System.Drawing.SystemColors.Control;
            this.eReclte.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.eReclte, "eReclte");
            this.eReclte.Name = "eReclte";
            this.eReclte.Leave += new System.EventHandler(this.eReclte_Leave);
            //
            // lReclte
            //
            resources.ApplyResources(this.lReclte, "lReclte");
            this.lReclte.Name = "lReclte";
            //
            // lReclref
            //
            resources.ApplyResources(this.lReclref, "lReclref");
            this.lReclref.Name = "lReclref";
            //
            // R
            //
            resources.ApplyResources(this.R, "R");
            this.R.Name = "R";
            //
            // eReclref
            //
            this.eReclref.BackColor = System.Drawing.SystemColors.Control;
            this.eReclref.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.eReclref, "eReclref");
            this.eReclref.Name = "eReclref";
            this.eReclref.Leave += new System.EventHandler(this.eReclref_Leave);
            //
            // ReclDialog
            //
            this.AcceptButton = this.OKbutton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancelbutton;
            this.Controls.Add(this.eRecltc);
            this.Controls.Add(this.lRecltc);
            this.Controls.Add(this.eReclscap);
            this.Controls.Add(this.lReclscap);
            this.Controls.Add(this.eReclvsize);
            this.Controls.Add(this.lReclvsize);
            this.Controls.Add(this.Cancelbutton);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.eRecltl);
            this.Controls.Add(this.lRecltl);
            this.Controls.Add(this.eReclte);
            this.Controls.Add(this.lReclte);
            this.Controls.Add(this.lReclref);
            this.Controls.Add(this.R);
            this.Controls.Add(this.eReclref);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReclDialog";
            this.Load += new System.EventHandler(this.ReclDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReclDialog_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        // Constructor
        public ReclDialog(Torlalia.Solproc PgmData, string caption)
        {
            // Required for Win Form Designer support
            InitializeComponent();
            // Both fields must be set here, before Load runs, because ReclDialog_Load reads them.
            this.PgmData = PgmData;
            this.caption = caption;
        }

        // Setup the dialog - Load events
        void ReclDialog_Load(object sender, EventArgs e)
        {
            this.Text = caption;
            // Each label's resource text goes through PgmData.fmtstr: 't' for the three
            // temperature labels and 'e' for the capacity label.
            lReclte.Text = PgmData.fmtstr(lReclte.Text, 't');
            lRecltc.Text = PgmData.fmtstr(lRecltc.Text, 't');
            lRecltl.Text = PgmData.fmtstr(lRecltl.Text, 't');
            lReclscap.Text = PgmData.fmtstr(lReclscap.Text, 'e');
            // Boxes are filled from strings kept on PgmData, so reopening the dialog shows the
            // last entered text rather than reformatted numbers.
            eReclref.Text = PgmData.refr;
            eReclte.Text = PgmData.etempstr;
            eRecltc.Text = PgmData.ctempstr;
            eRecltl.Text = PgmData.ltempstr;
            eReclvsize.Text = PgmData.solstr;
            eReclscap.Text = PgmData.scapstr;

            // Setup the help provider
            helpProvider1.HelpNamespace = System.IO.Path.GetDirectoryName(
                    Application.ExecutablePath) + "\\Torlalia.chm";
            helpProvider1.SetHelpNavigator(eReclref, HelpNavigator.TopicId);
            helpProvider1.SetHelpNavigator(eReclte, HelpNavigator.TopicId);
            helpProvider1.SetHelpNavigator(eRecltc, HelpNavigator.TopicId);
            helpProvider1.SetHelpNavigator(eRecltl, HelpNavigator.TopicId);
            helpProvider1.SetHelpNavigator(eReclvsize, HelpNavigator.TopicId);
            helpProvider1.SetHelpNavigator(eReclscap, HelpNavigator.TopicId);
            // With TopicId navigation, each keyword is a topic ID in Torlalia.chm next to the
            // executable.
            helpProvider1.SetHelpKeyword(eReclref, "101");
            helpProvider1.SetHelpKeyword(eReclte, "102");
            helpProvider1.SetHelpKeyword(eRecltc, "103");
            helpProvider1.SetHelpKeyword(eRecltl, "104");
            helpProvider1.SetHelpKeyword(eReclvsize, "128");
            helpProvider1.SetHelpKeyword(eReclscap, "130");
        }

        // Setup validating on the cancel event
        void ReclDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // On Cancel, ignore and return
            if (!(OKbutton.ContainsFocus)) {
                // The close came from something other than the OK button having focus, for example
                // Enter through AcceptButton while a text box has focus. Unless the result is
                // Cancel, the close is refused and focus moves on, which fires that box's Leave
                // check, so Enter acts like Tab.
                if (DialogResult != DialogResult.Cancel) {
                    e.Cancel = true;
                    // Move through tab stops to the next control
                    this.GetNextControl(this.ActiveControl, true).Focus();
                }
            } else if (DialogResult != DialogResult.Cancel) {
                // otherwise, validate entered input
                eReclref_Leave(sender, e);
                // Order is refrigerant, te, tc, tl, size, capacity. tc is compared with te, and tl
                // with tc, so each needs the value stored just before it. Each step runs only if
                // the one before left errflag clear.
                if (!errflag) {
                    eReclte_Leave(sender, e);
                    if (!errflag) {
                        eRecltc_Leave(sender, e);
                        if (!errflag) {
                            eRecltl_Leave(sender, e);
                            if (!errflag) {
                                eReclvsize_Leave(sender, e);
                                if (!errflag)
                                    eReclscap_Leave(sender, e);
                            }
                        }
                    }
                }                
                // Because the chain stops at the first failure, errflag here reflects that failing
                // handler, and the dialog stays open with focus on its box.
                if (errflag) e.Cancel = true;
            }
        }

        // Validate Input refrigerant
        private void eReclref_Leave(object sender, System.EventArgs e) {
            // Skipped while Cancel has focus, so the user can click Cancel after a bad entry
            // without getting an error box.
            if (!(Cancelbutton.ContainsFocus)) {
                errflag = false;
                PgmData.refr = eReclref.Text;
                // The entry is checked by RefProp.reclref against the allref result and NISTcalcs;
                // on failure, the message adds the text from reclrefstr.
                if (!Torlalia.RefProp.reclref(PgmData.rpin.allref(PgmData.refr),PgmData.NISTcalcs)) {
                    MessageBox.Show(this, Torlalia.Properties.Resources.ERR_VALIDREF + Torlalia.RefProp.reclrefstr(PgmData.NISTcalcs), 
                    	            Torlalia.Properties.Resources.ERR_CAPTION,MessageBoxButtons.OK, MessageBoxIcon.Error );
                    errflag = true;
                    eReclref.Focus();
                }
            }
        }

        // Validate Input temperature te
        private void eReclte_Leave(object sender, System.EventArgs e) {
            if (!(Cancelbutton.ContainsFocus)) {
                errflag = false;
                PgmData.etempstr = eReclte.Text;
                try {
                    PgmData.svar.te = PgmData.ti_uc(Convert.ToDouble(PgmData.etempstr));
                } catch {
                    MessageBox.Show(this, Torlalia.Properties.Resources.ERR_TE, Torlalia.Properties.Resources.ERR_CAPTION,
                        MessageBoxButtons.OK, MessageBoxIcon.Error );
                    errflag = true;
                    eReclte.Focus();
                }
            }
        }

        // Validate Input temperature tc
        private void eRecltc_Leave(object sender, System.EventArgs e) {
            if (!(Cancelbutton.ContainsFocus)) {
                errflag = false;
                PgmData.ctempstr = eRecltc.Text;
                try {
                    PgmData.svar.tc = PgmData.ti_uc(Convert.ToDouble(PgmData.ctempstr));
                    // Only a strictly lower tc is rejected: with te 5 and tc 5 it passes, with tc
                    // 4 it fails. Both values are compared after ti_uc conversion.
                    if (PgmData.svar.tc < PgmData.svar.te) {
                        MessageBox.Show(this, Torlalia.Properties.Resources.ERR_TCLTTE, Torlalia.Properties.Resources.ERR_CAPTION,
                            MessageBoxButtons.OK, MessageBoxIcon.Error );
                        errflag = true;
                        eRecltc.Focus();
                    }
                } catch {
                    // An unparseable tc is not an error here. ctempdef fills in tc and its string
                    // from te and tl, the box shows that result, and errflag stays false.
                    PgmData.ctempdef(ref PgmData.svar.tc, ref PgmData.ctempstr, PgmData.svar.te, PgmData.svar.tl);
                    eRecltc.Text = PgmData.ctempstr;
                }
            }
        }

        // Validate Input lower temperature
        private void eRecltl_Leave(object sender, System.EventArgs e) {
            if (!Cancelbutton.ContainsFocus) {
                errflag = false;
                PgmData.ltempstr = eRecltl.Text;
                try {
                    PgmData.svar.tl = PgmData.ti_uc(Convert.ToDouble(PgmData.ltempstr));
                    // tl may equal tc but not exceed it; the check uses the tc stored by the
                    // previous handler.
                    if (PgmData.svar.tc < PgmData.svar.tl) {
                        MessageBox.Show(this, Torlalia.Properties.Resources.ERR_TCLTTL, Torlalia.Properties.Resources.ERR_CAPTION,
                            MessageBoxButtons.OK, MessageBoxIcon.Error );
                        errflag = true;
                        eRecltl.Focus();
                    }
                } catch {
                    // As with tc, unparseable text is replaced by a value from ltempdef based on
                    // tc, without an error.
                    PgmData.ltempdef(ref PgmData.svar.tl, ref PgmData.ltempstr, PgmData.svar.tc);
                    eRecltl.Text = PgmData.ltempstr;
                }
            }
        }

         // Validate Input size
         private void eReclvsize_Leave(object sender, System.EventArgs e) {
            if (!(Cancelbutton.ContainsFocus)) {
                // Empty text becomes "?" before it is stored, so solstr is never empty after this
                // handler runs.
                if (String.IsNullOrEmpty(eReclvsize.Text))
                    eReclvsize.Text = "?";
                errflag = false;
                PgmData.solstr = eReclvsize.Text;
				// The caption chooses the parser for solstr: reclinp, scvinp, or dprinp for any
				// other caption. For dprinp, the error text comes from ldrs or ddrs depending on
				// ldrtype.
				if (caption == Torlalia.Properties.Resources.IDSOL_RECLCAPTION) {
                    if (!PgmData.reclinp()) {
	                    MessageBox.Show(this, Torlalia.Properties.Resources.ERR_PRV_SOL + PgmData.recls(),
	                                    Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
	                    errflag = true;
	                    eReclvsize.Focus();
                    }
                } else if (caption == Torlalia.Properties.Resources.IDSOL_SCVCAPTION) {
                    if (!PgmData.scvinp()) {
	                    MessageBox.Show(this, Torlalia.Properties.Resources.ERR_PRV_SOL + PgmData.scvs(),
	                                    Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
	                    errflag = true;
	                    eReclvsize.Focus();
                    }
                } else {
                    if (!PgmData.dprinp()) {
                    	if (PgmData.ldrtype) 
	                        MessageBox.Show(this, Torlalia.Properties.Resources.ERR_PRV_SOL + PgmData.ldrs(),
	                                    Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
	                     else
	                        MessageBox.Show(this, Torlalia.Properties.Resources.ERR_PRV_SOL + PgmData.ddrs(),
	                                    Torlalia.Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
	                    errflag = true;
	                    eReclvsize.Focus();
                    }
                }
            }
        }

        // Validate system capacity
        private void eReclscap_Leave(object sender, System.EventArgs e) {
            if (!(Cancelbutton.ContainsFocus)) {
                errflag = false;
                PgmData.scapstr = eReclscap.Text;
                try {
                    // Zero or negative values after ei_uc conversion are rejected with
                    // ERR_SYSCAPN. Text that does not parse, such as "abc" or an empty box, falls
                    // to the catch and gets ERR_SYSCAP instead.
                    PgmData.scap = PgmData.ei_uc(Convert.ToDouble(PgmData.scapstr));
                    if (PgmData.scap <= 0) {
                        MessageBox.Show(this, Torlalia.Properties.Resources.ERR_SYSCAPN, Torlalia.Properties.Resources.ERR_CAPTION, 
                            MessageBoxButtons.OK, MessageBoxIcon.Error );
                        errflag = true;
                        eReclscap.Focus();
                    }
                } catch {
                    MessageBox.Show(this, Torlalia.Properties.Resources.ERR_SYSCAP, Torlalia.Properties.Resources.ERR_CAPTION,
                        MessageBoxButtons.OK, MessageBoxIcon.Error );
                    errflag = true;
                    eReclscap.Focus();
                }
            }
        }
    }
}
