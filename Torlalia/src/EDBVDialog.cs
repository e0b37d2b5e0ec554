/*
 * A modal form for editing a refrigerant, three temperatures, a size entry, a percentage and a
 * capacity, all held in a shared PRVproc object passed in by the caller. On Load, each text box is
 * filled from a string stored in that object. Each box's Leave handler writes its text back,
 * parses it through PgmData's converters, and then does one of three things: stores the value,
 * substitutes a default, or shows a message, sets errflag and refocuses the box. On OK,
 * FormClosing replays those handlers in a fixed order and cancels the close at the first failure.
 * Because the writes happen field by field, PgmData already holds every field left before Cancel
 * is pressed.
 */
namespace Torlalia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class EDBVDialog : Form
    {
        /// <summary>
        /// Every Leave handler tests this button's focus and skips its checks while the user is
        /// cancelling.
        /// </summary>
        private Button Cancelbutton;
        private IContainer components;
        /// <summary>
        /// The dialog reads and writes this object's fields but never replaces it, so every change
        /// reaches the caller's instance directly.
        /// </summary>
        private PRVproc PgmData;
        public TextBox eEDBVecap;
        public TextBox eEDBVpctb;
        public TextBox eEDBVref;
        public TextBox eEDBVtc;
        public TextBox eEDBVtl;
        public TextBox eEDBVvset;
        public TextBox eEDBVvsize;
        /// <summary>
        /// Is set true only by a failed check, and every handler except the evaporator one clears
        /// it first. FormClosing reads it after each call.
        /// </summary>
        private bool errflag;
        /// <summary>
        /// Selects the rules used for the refrigerant and size checks. 'S' switches the refrigerant
        /// test to eevref, and any other value is passed on to dbvref, dbvinp and dbvs.
        /// </summary>
        private char dbvtype;
        private HelpProvider helpProvider1;
        private Label lEDBVecap;
        private Label lEDBVpctb;
        private Label lEDBVref;
        private Label lEDBVtc;
        private Label lEDBVtl;
        private Label lEDBVvset;
        private Label lEDBVvsize;
        private Label lPTConv;
        private Button OKbutton;
        private Label R;
        /// <summary>
        /// A new converter is created on each F7 press in the evaporator field, and only the latest
        /// one is held here.
        /// </summary>
        private PTConvDialog PTConvDlg;

        /// <summary>
        /// Both arguments are stored only after InitializeComponent has built the controls. Neither
        /// is checked for null, and PgmData is first used in Load.
        /// </summary>
        public EDBVDialog(PRVproc PgmData, char dbvtype)
        {
            this.InitializeComponent();
            this.PgmData = PgmData;
            this.dbvtype = dbvtype;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void EDBVDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Enter triggers the AcceptButton and closes with OK while focus is still in a field.
            // Unless OK itself has focus, the close is cancelled and focus moves on, so that
            // field's Leave check runs and Enter behaves like Tab.
            if (!this.OKbutton.ContainsFocus && (base.DialogResult != DialogResult.Cancel))
            {
                e.Cancel = true;
                base.GetNextControl(base.ActiveControl, true).Focus();
            }
            else if (base.DialogResult != DialogResult.Cancel)
            {
                // Every Leave handler resets errflag on entry, so the flag reflects only the last
                // check run. The chain therefore stops at the first failing field and leaves focus
                // there.
                this.eEDBVref_Leave(sender, e);
                if (!this.errflag)
                {
                    // The evaporator entry never raises errflag, so no test follows it. It must
                    // run before the condensing check, which compares tc against te.
                    this.eEDBVvset_Leave(sender, e);
                    this.eEDBVtc_Leave(sender, e);
                    if (!this.errflag)
                    {
                        // The liquid check compares tl against the tc just parsed, so it must
                        // follow the condensing check.
                        this.eEDBVtl_Leave(sender, e);
                        if (!this.errflag)
                        {
                            this.eEDBVvsize_Leave(sender, e);
                            if (!this.errflag)
                            {
                                this.eEDBVpctb_Leave(sender, e);
                                if (!this.errflag)
                                {
                                    this.eEDBVecap_Leave(sender, e);
                                }
                            }
                        }
                    }
                }
                // When errflag is still true, the last handler run has already shown its message
                // and focused its own box, so cancelling the close leaves the user on that box.
                if (this.errflag)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The constructor stores PgmData before InitializeComponent's Load handler can run, so it
        /// is never null here.
        /// </summary>
        private void EDBVDialog_Load(object sender, EventArgs e)
        {
            // fmtstr receives each label's designer text and a kind code, 't' for the three
            // temperature labels and 'e' for the capacity label. Its result replaces the label
            // text.
            this.lEDBVvset.Text = this.PgmData.fmtstr(this.lEDBVvset.Text, 't');
            this.lEDBVtc.Text = this.PgmData.fmtstr(this.lEDBVtc.Text, 't');
            this.lEDBVtl.Text = this.PgmData.fmtstr(this.lEDBVtl.Text, 't');
            this.lEDBVecap.Text = this.PgmData.fmtstr(this.lEDBVecap.Text, 'e');
            // The boxes are filled from the saved strings rather than from the parsed numbers, so
            // they show whatever text, typed or defaulted, the Leave handlers last stored.
            this.eEDBVref.Text = this.PgmData.refr;
            this.eEDBVvset.Text = this.PgmData.etempstr;
            this.eEDBVtc.Text = this.PgmData.ctempstr;
            this.eEDBVtl.Text = this.PgmData.ltempstr;
            this.eEDBVvsize.Text = this.PgmData.dbvstr;
            this.eEDBVpctb.Text = this.PgmData.pctredstr;
            this.eEDBVecap.Text = this.PgmData.scapstr;
            // The help file is looked up next to the executable. Each keyword is a topic ID inside
            // it.
            this.helpProvider1.HelpNamespace = Path.GetDirectoryName(Application.ExecutablePath) + @"\Torlalia.chm";
            this.helpProvider1.SetHelpNavigator(this.eEDBVref, HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(this.eEDBVvset, HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(this.eEDBVtc, HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(this.eEDBVtl, HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(this.eEDBVvsize, HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(this.eEDBVpctb, HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(this.eEDBVecap, HelpNavigator.TopicId);
            this.helpProvider1.SetHelpKeyword(this.eEDBVref, "101");
            this.helpProvider1.SetHelpKeyword(this.eEDBVvset, "122");
            this.helpProvider1.SetHelpKeyword(this.eEDBVtc, "103");
            this.helpProvider1.SetHelpKeyword(this.eEDBVtl, "104");
            this.helpProvider1.SetHelpKeyword(this.eEDBVvsize, "141");
            this.helpProvider1.SetHelpKeyword(this.eEDBVpctb, "124");
            this.helpProvider1.SetHelpKeyword(this.eEDBVecap, "111");
            // The label starts italic. The Bold|Italic toggles on entering and leaving the
            // evaporator field flip it to bold while that field has focus. Those two toggles must
            // stay paired, or the style drifts.
            this.lPTConv.Font = new Font(this.lPTConv.Font, this.lPTConv.Font.Style ^ FontStyle.Italic);
        }

        /// <summary>
        /// Validates the capacity. The positivity test applies to the value returned by ei_uc, not
        /// to the typed number.
        /// </summary>
        private void eEDBVecap_Leave(object sender, EventArgs e)
        {
            // Clicking Cancel moves focus onto it before Leave fires. Checks are skipped then, so
            // a bad entry cannot block cancelling.
            if (!this.Cancelbutton.ContainsFocus)
            {
                this.errflag = false;
                // The raw text is stored in PgmData before parsing, so it is kept even when it
                // fails the check.
                this.PgmData.scapstr = this.eEDBVecap.Text;
                try
                {
                    this.PgmData.scap = this.PgmData.ei_uc(Convert.ToDouble(this.PgmData.scapstr));
                    // Zero and negative capacities get their own message. Text that cannot be
                    // parsed gets ERR_SYSCAP instead.
                    if (this.PgmData.scap <= 0.0)
                    {
                        MessageBox.Show(this, Properties.Resources.ERR_SYSCAPN, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.errflag = true;
                        this.eEDBVecap.Focus();
                    }
                }
                catch
                {
                    MessageBox.Show(this, Properties.Resources.ERR_SYSCAP, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.errflag = true;
                    this.eEDBVecap.Focus();
                }
            }
        }

        /// <summary>
        /// Accepts only a whole number. For example, 4 and 101 fail the range check, while 5 and
        /// 100 pass.
        /// </summary>
        private void eEDBVpctb_Leave(object sender, EventArgs e)
        {
            if (!this.Cancelbutton.ContainsFocus)
            {
                this.errflag = false;
                this.PgmData.pctredstr = this.eEDBVpctb.Text;
                try
                {
                    // Text such as "50.5", or a number too large for an int, makes Convert.ToInt32
                    // throw, so it lands in the catch and becomes 100 rather than an error.
                    this.PgmData.pctred = Convert.ToInt32(this.PgmData.pctredstr);
                    // Accepted range is 5 to 100 inclusive.
                    if ((this.PgmData.pctred < 5) || (this.PgmData.pctred > 100))
                    {
                        MessageBox.Show(this, Properties.Resources.ERR_PRV_PCTR, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.errflag = true;
                        this.eEDBVpctb.Focus();
                    }
                }
                catch
                {
                    // Text that cannot be parsed is not flagged as an error. It silently becomes
                    // 100.
                    this.PgmData.pctred = 100;
                    this.PgmData.pctredstr = "100";
                    this.eEDBVpctb.Text = this.PgmData.pctredstr;
                }
            }
        }

        /// <summary>
        /// No parsing happens here. The text is stored as typed, rpin.allref maps it to a number,
        /// and that number is tested against the rules for dbvtype and the NISTcalcs setting.
        /// </summary>
        private void eEDBVref_Leave(object sender, EventArgs e)
        {
            if (!this.Cancelbutton.ContainsFocus)
            {
                this.errflag = false;
                this.PgmData.refr = this.eEDBVref.Text;
                int rno = this.PgmData.rpin.allref(this.PgmData.refr);
                if (this.dbvtype == 'S' ? !RefProp.eevref(rno, this.PgmData.NISTcalcs) : !RefProp.dbvref(rno, this.PgmData.NISTcalcs, this.dbvtype))
                {
                    // The message appends text from eevrefstr or dbvrefstr, chosen by the same
                    // dbvtype test as the check above.
                    MessageBox.Show(this, Properties.Resources.ERR_VALIDREF + (this.dbvtype == 'S' ? RefProp.eevrefstr(this.PgmData.NISTcalcs) : RefProp.dbvrefstr(this.PgmData.NISTcalcs, this.dbvtype)), Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.errflag = true;
                    this.eEDBVref.Focus();
                }
            }
        }

        /// <summary>
        /// The comparison uses svar.te as last stored by the evaporator handler, so tc is judged
        /// against the evaporator entry as it stood when that field was last left. For example, te
        /// 5 and tc 4 fail.
        /// </summary>
        private void eEDBVtc_Leave(object sender, EventArgs e)
        {
            if (!this.Cancelbutton.ContainsFocus)
            {
                this.errflag = false;
                this.PgmData.ctempstr = this.eEDBVtc.Text;
                try
                {
                    this.PgmData.svar.tc = this.PgmData.ti_uc(Convert.ToDouble(this.PgmData.ctempstr));
                    // Equal temperatures pass; only tc below te is rejected.
                    if (this.PgmData.svar.tc < this.PgmData.svar.te)
                    {
                        MessageBox.Show(this, Properties.Resources.ERR_TCLTTE, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.errflag = true;
                        this.eEDBVtc.Focus();
                    }
                }
                catch
                {
                    // Text that cannot be parsed takes a default from ctempdef without raising
                    // errflag.
                    this.PgmData.ctempdef(ref this.PgmData.svar.tc, ref this.PgmData.ctempstr, this.PgmData.svar.te, this.PgmData.svar.tl);
                    this.eEDBVtc.Text = this.PgmData.ctempstr;
                }
            }
        }

        /// <summary>
        /// Rejects a liquid temperature above tc after both are converted by ti_uc. For example, tc
        /// 40 with tl 45 fails, while tl 40 passes.
        /// </summary>
        private void eEDBVtl_Leave(object sender, EventArgs e)
        {
            if (!this.Cancelbutton.ContainsFocus)
            {
                this.errflag = false;
                this.PgmData.ltempstr = this.eEDBVtl.Text;
                try
                {
                    this.PgmData.svar.tl = this.PgmData.ti_uc(Convert.ToDouble(this.PgmData.ltempstr));
                    if (this.PgmData.svar.tc < this.PgmData.svar.tl)
                    {
                        MessageBox.Show(this, Properties.Resources.ERR_TCLTTL, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.errflag = true;
                        this.eEDBVtl.Focus();
                    }
                }
                catch
                {
                    // The default depends on the current tc.
                    this.PgmData.ltempdef(ref this.PgmData.svar.tl, ref this.PgmData.ltempstr, this.PgmData.svar.tc);
                    this.eEDBVtl.Text = this.PgmData.ltempstr;
                }
            }
        }

        /// <summary>
        /// This field is not parsed here. dbvinp reads dbvstr together with dbvtype and reports
        /// success. On failure, the message appends the text returned by dbvs for the same type.
        /// </summary>
        private void eEDBVvsize_Leave(object sender, EventArgs e)
        {
            if (!this.Cancelbutton.ContainsFocus)
            {
                // An empty field is replaced by "?" before dbvinp reads dbvstr.
                if (string.IsNullOrEmpty(this.eEDBVvsize.Text))
                {
                    this.eEDBVvsize.Text = "?";
                }
                this.errflag = false;
                this.PgmData.dbvstr = this.eEDBVvsize.Text;
                if (!this.PgmData.dbvinp(this.dbvtype))
                {
                    MessageBox.Show(this, Properties.Resources.ERR_PRV_SOL + this.PgmData.dbvs(this.dbvtype), Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.errflag = true;
                    this.eEDBVvsize.Focus();
                }
            }
        }

        /// <summary>
        /// The XOR flips both style bits at once, so italic-only becomes bold-only, and the
        /// matching XOR in Leave turns it back. A new Font is built because an existing Font's
        /// style cannot be changed.
        /// </summary>
        private void eEDBVvset_Enter(object sender, EventArgs e)
        {
            this.lPTConv.Font = new Font(this.lPTConv.Font, this.lPTConv.Font.Style ^ (FontStyle.Bold | FontStyle.Italic));
        }

        private void eEDBVvset_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must equal F7 exactly, so F7 pressed with Shift, Ctrl or Alt does not open
            // the converter.
            if (e.KeyData == Keys.F7)
            {
                // The converter receives the same PgmData. The text it leaves is checked only
                // later, when focus leaves this field.
                this.PTConvDlg = new PTConvDialog(this.PgmData);
                // The field takes PgmData.ptstr however the converter was closed.
                this.PTConvDlg.ShowDialog();
                this.eEDBVvset.Text = this.PgmData.ptstr;
            }
        }

        private void eEDBVvset_Leave(object sender, EventArgs e)
        {
            if (!this.Cancelbutton.ContainsFocus)
            {
                // Unlike the other handlers, this one does not clear errflag.
                this.PgmData.etempstr = this.eEDBVvset.Text;
                try
                {
                    // Text that cannot be parsed falls back to dbvvsetdef. This field has no range
                    // check and never sets errflag.
                    this.PgmData.svar.te = this.PgmData.ti_uc(Convert.ToDouble(this.PgmData.etempstr));
                }
                catch
                {
                    // dbvvsetdef fills te and its string by ref, and unlike ctempdef it is given
                    // no other temperature.
                    this.PgmData.dbvvsetdef(ref this.PgmData.svar.te, ref this.PgmData.etempstr);
                    this.eEDBVvset.Text = this.PgmData.etempstr;
                }
            }
            // This sits outside the Cancel test, so the style toggle always undoes the one made on
            // Enter.
            this.lPTConv.Font = new Font(this.lPTConv.Font, this.lPTConv.Font.Style ^ (FontStyle.Bold | FontStyle.Italic));
        }

        /// <summary>
        /// Creates the controls and wires the handlers: each text box gets a Leave handler, and
        /// only the evaporator box also gets Enter and KeyDown. Remaining properties such as
        /// positions and texts come from the form's resources through ApplyResources. AcceptButton
        /// and CancelButton tie Enter and Esc to the OK and Cancel buttons, whose DialogResult
        /// values FormClosing tests.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EDBVDialog));
            this.eEDBVtc = new TextBox();
            this.lEDBVtc = new Label();
            this.eEDBVtl = new TextBox();
            this.lEDBVtl = new Label();
            this.eEDBVecap = new TextBox();
            this.lEDBVecap = new Label();
            this.eEDBVpctb = new TextBox();
            this.lEDBVpctb = new Label();
            this.Cancelbutton = new Button();
            this.OKbutton = new Button();
            this.eEDBVvsize = new TextBox();
            this.lEDBVvsize = new Label();
            this.eEDBVvset = new TextBox();
            this.lEDBVvset = new Label();
            this.lEDBVref = new Label();
            this.R = new Label();
            this.eEDBVref = new TextBox();
            this.lPTConv = new Label();
            this.helpProvider1 = new HelpProvider();
            base.SuspendLayout();
            this.eEDBVtc.BackColor = SystemColors.Control;
            this.eEDBVtc.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.eEDBVtc, "eEDBVtc");
            this.eEDBVtc.Name = "eEDBVtc";
            this.eEDBVtc.Leave += new EventHandler(this.eEDBVtc_Leave);
            resources.ApplyResources(this.lEDBVtc, "lEDBVtc");
            this.lEDBVtc.Name = "lEDBVtc";
            this.eEDBVtl.BackColor = SystemColors.Control;
            this.eEDBVtl.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.eEDBVtl, "eEDBVtl");
            this.eEDBVtl.Name = "eEDBVtl";
            this.eEDBVtl.Leave += new EventHandler(this.eEDBVtl_Leave);
            resources.ApplyResources(this.lEDBVtl, "lEDBVtl");
            this.lEDBVtl.Name = "lEDBVtl";
            this.eEDBVecap.BackColor = SystemColors.Control;
            this.eEDBVecap.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.eEDBVecap, "eEDBVecap");
            this.eEDBVecap.Name = "eEDBVecap";
            this.eEDBVecap.Leave += new EventHandler(this.eEDBVecap_Leave);
            resources.ApplyResources(this.lEDBVecap, "lEDBVecap");
            this.lEDBVecap.Name = "lEDBVecap";
            this.eEDBVpctb.BackColor = SystemColors.Control;
            this.eEDBVpctb.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.eEDBVpctb, "eEDBVpctb");
            this.eEDBVpctb.Name = "eEDBVpctb";
            this.eEDBVpctb.Leave += new EventHandler(this.eEDBVpctb_Leave);
            resources.ApplyResources(this.lEDBVpctb, "lEDBVpctb");
            this.lEDBVpctb.Name = "lEDBVpctb";
            resources.ApplyResources(this.Cancelbutton, "Cancelbutton");
            this.Cancelbutton.DialogResult = DialogResult.Cancel;
            this.Cancelbutton.Name = "Cancelbutton";
            resources.ApplyResources(this.OKbutton, "OKbutton");
            this.OKbutton.DialogResult = DialogResult.OK;
            this.OKbutton.Name = "OKbutton";
            this.eEDBVvsize.BackColor = SystemColors.Control;
            this.eEDBVvsize.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.eEDBVvsize, "eEDBVvsize");
            this.eEDBVvsize.Name = "eEDBVvsize";
            this.eEDBVvsize.Leave += new EventHandler(this.eEDBVvsize_Leave);
            resources.ApplyResources(this.lEDBVvsize, "lEDBVvsize");
            this.lEDBVvsize.Name = "lEDBVvsize";
            this.eEDBVvset.BackColor = SystemColors.Control;
            this.eEDBVvset.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.eEDBVvset, "eEDBVvset");
            this.eEDBVvset.Name = "eEDBVvset";
            this.eEDBVvset.KeyDown += new KeyEventHandler(this.eEDBVvset_KeyDown);
            this.eEDBVvset.Leave += new EventHandler(this.eEDBVvset_Leave);
            this.eEDBVvset.Enter += new EventHandler(this.eEDBVvset_Enter);
            resources.ApplyResources(this.lEDBVvset, "lEDBVvset");
            this.lEDBVvset.Name = "lEDBVvset";
            resources.ApplyResources(this.lEDBVref, "lEDBVref");
            this.lEDBVref.Name = "lEDBVref";
            resources.ApplyResources(this.R, "R");
            this.R.Name = "R";
            this.eEDBVref.BackColor = SystemColors.Control;
            this.eEDBVref.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.eEDBVref, "eEDBVref");
            this.eEDBVref.Name = "eEDBVref";
            this.eEDBVref.Leave += new EventHandler(this.eEDBVref_Leave);
            resources.ApplyResources(this.lPTConv, "lPTConv");
            this.lPTConv.Name = "lPTConv";
            this.AcceptButton = this.OKbutton;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Cancelbutton;
            base.Controls.Add(this.lPTConv);
            base.Controls.Add(this.eEDBVtc);
            base.Controls.Add(this.lEDBVtc);
            base.Controls.Add(this.eEDBVtl);
            base.Controls.Add(this.lEDBVtl);
            base.Controls.Add(this.eEDBVecap);
            base.Controls.Add(this.lEDBVecap);
            base.Controls.Add(this.eEDBVpctb);
            base.Controls.Add(this.lEDBVpctb);
            base.Controls.Add(this.Cancelbutton);
            base.Controls.Add(this.OKbutton);
            base.Controls.Add(this.eEDBVvsize);
            base.Controls.Add(this.lEDBVvsize);
            base.Controls.Add(this.eEDBVvset);
            base.Controls.Add(this.lEDBVvset);
            base.Controls.Add(this.lEDBVref);
            base.Controls.Add(this.R);
            base.Controls.Add(this.eEDBVref);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "EDBVDialog";
            base.Load += new EventHandler(this.EDBVDialog_Load);
            base.FormClosing += new FormClosingEventHandler(this.EDBVDialog_FormClosing);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
