/*
 * A modal form that edits a group of entries kept in a shared Distproc object: a refrigerant name,
 * two temperatures, a whole-number count, two free-text entries, a length and a capacity. Load
 * copies the stored strings from PgmData into the text boxes. Each box's Leave handler stores the
 * raw text, converts or checks it, and writes the results straight back into PgmData. On an error
 * it shows a message and puts focus back in the box. FormClosing runs the same handlers in a fixed
 * order when OK is used, and errflag carries each one's pass or fail result back to it.
 */
namespace Torlalia
{
    using Torlalia.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class DistDialog : Form
    {
        private Button Cancelbutton;
        private Button OKbutton;
        private Label R;
        /// <summary>
        /// The eight entry boxes are public, so code outside the form can reach their text; the
        /// buttons and labels stay private.
        /// </summary>
        public TextBox eDistecap;
        public TextBox eDistnc;
        public TextBox eDistnon;
        public TextBox eDistref;
        public TextBox eDistte;
        public TextBox eDisttl;
        public TextBox eDisttlen;
        public TextBox eDisttod;
        private HelpProvider helpProvider1;
        private Label lDistecap;
        private Label lDistnc;
        private Label lDistnon;
        private Label lDistref;
        private Label lDistte;
        private Label lDisttl;
        private Label lDisttlen;
        private Label lDisttod;
        private IContainer components;
        /// <summary>
        /// Shared with the caller and not copied: every Leave handler writes into this object, so
        /// changes are visible outside as soon as a field loses focus.
        /// </summary>
        private Distproc PgmData;
        /// <summary>
        /// Written only by the Leave handlers and read by FormClosing to decide whether the dialog
        /// may close.
        /// </summary>
        private bool errflag;

        /// <summary>
        /// The fields are filled from PgmData in Load, and each Leave handler writes back into it
        /// at once. Values from fields already left stay in PgmData even if the dialog is then
        /// cancelled.
        /// </summary>
        public DistDialog(Distproc PgmData)
        {
            this.InitializeComponent();
            // PgmData is first read in DistDialog_Load, which runs when the form is shown, so the
            // late assignment after InitializeComponent is enough.
            this.PgmData = PgmData;
        }

        /// <summary>
        /// Two cases reach here. If OK is not focused and the dialog was not cancelled, Enter was
        /// pressed in a field through AcceptButton, so the close is refused and focus moves to the
        /// next control. Leaving the current field then runs its Leave check.
        /// </summary>
        private void DistDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clicking OK leaves focus on the OK button, so the first branch is skipped and the
            // full check below runs. Enter pressed inside a box closes through AcceptButton while
            // focus stays in that box, so the first branch catches it.
            if (!this.OKbutton.ContainsFocus && (base.DialogResult != DialogResult.Cancel))
            {
                e.Cancel = true;
                // Moving focus raises Leave on the current box, so only that one field is checked
                // here, not the whole form.
                base.GetNextControl(base.ActiveControl, true).Focus();
            }
            else if (base.DialogResult != DialogResult.Cancel)
            {
                // The checks run in a fixed order and stop at the first one that sets errflag, so
                // only one error box is shown per close attempt. They still run because OK, not
                // Cancel, holds focus.
                this.eDistref_Leave(sender, e);
                if (!this.errflag)
                {
                    this.eDistte_Leave(sender, e);
                    if (!this.errflag)
                    {
                        // eDisttl_Leave never sets errflag, and errflag is still false from the
                        // temperature check, so eDistnc_Leave can follow it with no test in
                        // between.
                        this.eDisttl_Leave(sender, e);
                        this.eDistnc_Leave(sender, e);
                        if (!this.errflag)
                        {
                            this.eDisttod_Leave(sender, e);
                            if (!this.errflag)
                            {
                                this.eDisttlen_Leave(sender, e);
                                if (!this.errflag)
                                {
                                    this.eDistnon_Leave(sender, e);
                                    if (!this.errflag)
                                    {
                                        this.eDistecap_Leave(sender, e);
                                    }
                                }
                            }
                        }
                    }
                }
                // A failed check has already moved focus back to the bad field, so cancelling the
                // close leaves the user there.
                if (this.errflag)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The four labels pass through fmtstr with the codes shown, so their resource text is only
        /// a template.
        /// </summary>
        private void DistDialog_Load(object sender, EventArgs e)
        {
            // The label text from resources is passed through fmtstr and replaced with the result,
            // so the labels are set from PgmData each time the form loads.
            this.lDistte.Text = this.PgmData.fmtstr(this.lDistte.Text, 't');
            this.lDisttl.Text = this.PgmData.fmtstr(this.lDisttl.Text, 't');
            this.lDisttlen.Text = this.PgmData.fmtstr(this.lDisttlen.Text, 'm');
            this.lDistecap.Text = this.PgmData.fmtstr(this.lDistecap.Text, 'e');
            // The boxes show the stored strings rather than converted numbers, so a value that
            // failed a check last time reappears exactly as typed.
            this.eDistref.Text = this.PgmData.refr;
            this.eDistte.Text = this.PgmData.etempstr;
            this.eDisttl.Text = this.PgmData.ltempstr;
            this.eDistnc.Text = this.PgmData.ncstr;
            this.eDisttod.Text = this.PgmData.todstr;
            this.eDisttlen.Text = this.PgmData.tlstr;
            this.eDistnon.Text = this.PgmData.nonstr;
            this.eDistecap.Text = this.PgmData.scapstr;
            // The help file is looked up next to the executable. Each box maps to a topic id
            // through its keyword.
            string str = Path.GetDirectoryName(Application.ExecutablePath) + @"\Torlalia.chm";
            // The help file is found by a path built next to the running executable, so it must
            // ship in the same folder.
            this.helpProvider1.HelpNamespace = str;
            this.helpProvider1.SetHelpNavigator(this.eDistref, HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(this.eDistte, HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(this.eDisttl, HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(this.eDistnc, HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(this.eDisttod, HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(this.eDisttlen, HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(this.eDistnon, HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(this.eDistecap, HelpNavigator.TopicId);
            // Each box gets its own topic-id keyword; eDistecap uses "111", which falls between
            // the ids of other boxes.
            this.helpProvider1.SetHelpKeyword(this.eDistref, "101");
            this.helpProvider1.SetHelpKeyword(this.eDistte, "102");
            this.helpProvider1.SetHelpKeyword(this.eDisttl, "104");
            this.helpProvider1.SetHelpKeyword(this.eDistnc, "112");
            this.helpProvider1.SetHelpKeyword(this.eDisttod, "113");
            this.helpProvider1.SetHelpKeyword(this.eDisttlen, "114");
            this.helpProvider1.SetHelpKeyword(this.eDistnon, "115");
            this.helpProvider1.SetHelpKeyword(this.eDistecap, "111");
        }

        private void eDistecap_Leave(object sender, EventArgs e)
        {
            // Checks are skipped while Cancel holds focus, so clicking Cancel never raises error
            // boxes for the field being left.
            if (!this.Cancelbutton.ContainsFocus)
            {
                // errflag is reset at the start of each check, so it reflects only the check run
                // last.
                this.errflag = false;
                // The raw text is stored before parsing, so it is kept even when it fails.
                this.PgmData.scapstr = this.eDistecap.Text;
                try
                {
                    this.PgmData.scap = this.PgmData.ei_uc(Convert.ToDouble(this.PgmData.scapstr));
                    // Zero is rejected as well as negatives. The test applies to the value
                    // returned by ei_uc, not to the typed number.
                    if (this.PgmData.scap <= 0.0)
                    {
                        MessageBox.Show(this, Resources.ERR_SYSCAPN, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.errflag = true;
                        this.eDistecap.Focus();
                    }
                }
                catch (Exception)
                {
                    // Both failure paths focus the box again. Its next Leave repeats the check, so
                    // the user stays there until the value passes or Cancel takes focus.
                    MessageBox.Show(this, Resources.ERR_SYSCAP, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.errflag = true;
                    this.eDistecap.Focus();
                }
            }
        }

        private void eDistnc_Leave(object sender, EventArgs e)
        {
            if (!this.Cancelbutton.ContainsFocus)
            {
                this.errflag = false;
                this.PgmData.ncstr = this.eDistnc.Text;
                try
                {
                    // Text that is not a whole number, such as "2.5" or an empty box, throws and
                    // gets ERR_DIST_NC2. Whole numbers below 2 get ERR_DIST_NC.
                    this.PgmData.nc = Convert.ToInt32(this.PgmData.ncstr);
                    // For example, "2" passes and "1", "0" and "-3" show ERR_DIST_NC. A number too
                    // large for Int32 throws OverflowException, which the catch also maps to
                    // ERR_DIST_NC2.
                    if (this.PgmData.nc < 2)
                    {
                        MessageBox.Show(this, Resources.ERR_DIST_NC, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.errflag = true;
                        this.eDistnc.Focus();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(this, Resources.ERR_DIST_NC2, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.errflag = true;
                    this.eDistnc.Focus();
                }
            }
        }

        private void eDistnon_Leave(object sender, EventArgs e)
        {
            if (!this.Cancelbutton.ContainsFocus)
            {
                // An empty box is stored as "?" and shown as "?", so noninp always sees a
                // non-empty string.
                if (string.IsNullOrEmpty(this.eDistnon.Text))
                {
                    this.eDistnon.Text = "?";
                }
                this.errflag = false;
                this.PgmData.nonstr = this.eDistnon.Text;
                // nonstr is stored before noninp is called, and noninp is given no argument. On
                // failure, the text returned by nons is appended to the message.
                if (!this.PgmData.noninp())
                {
                    MessageBox.Show(this, Resources.ERR_DIST_NON + this.PgmData.nons(), Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.errflag = true;
                    this.eDistnon.Focus();
                }
            }
        }

        private void eDistref_Leave(object sender, EventArgs e)
        {
            if (!this.Cancelbutton.ContainsFocus)
            {
                this.errflag = false;
                // The name is stored even when it is rejected. allref's result, not the raw text,
                // is what distref checks against the set chosen by NISTcalcs.
                this.PgmData.refr = this.eDistref.Text;
                // Which refrigerant names are accepted depends on NISTcalcs. On failure the
                // message lists the accepted ones from distrefstr.
                if (!RefProp.distref(this.PgmData.rpin.allref(this.PgmData.refr), this.PgmData.NISTcalcs))
                {
                    MessageBox.Show(this, Resources.ERR_VALIDREF + RefProp.distrefstr(this.PgmData.NISTcalcs), Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.errflag = true;
                    this.eDistref.Focus();
                }
            }
        }

        private void eDistte_Leave(object sender, EventArgs e)
        {
            if (!this.Cancelbutton.ContainsFocus)
            {
                this.errflag = false;
                this.PgmData.etempstr = this.eDistte.Text;
                try
                {
                    // Only the parse can fail here: the converted temperature gets no range check.
                    // Empty or non-numeric text shows ERR_TE and leaves svar.te unchanged.
                    this.PgmData.svar.te = this.PgmData.ti_uc(Convert.ToDouble(this.PgmData.etempstr));
                }
                catch (Exception)
                {
                    MessageBox.Show(this, Resources.ERR_TE, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.errflag = true;
                    this.eDistte.Focus();
                }
            }
        }

        private void eDisttl_Leave(object sender, EventArgs e)
        {
            if (!this.Cancelbutton.ContainsFocus)
            {
                // errflag is never set here. Text that does not parse is replaced by the default
                // from ltempdef, and the box shows it. hhxltemp always gets the same value as
                // svar.tl.
                this.PgmData.ltempstr = this.eDisttl.Text;
                try
                {
                    // On success, svar.tl gets the value converted by ti_uc, and hhxltemp is kept
                    // equal to it.
                    this.PgmData.svar.tl = this.PgmData.ti_uc(Convert.ToDouble(this.PgmData.ltempstr));
                    this.PgmData.hhxltemp = this.PgmData.svar.tl;
                }
                catch (Exception)
                {
                    // ltempdef receives both svar.tl and ltempstr by reference and replaces them.
                    // Writing ltempstr back to the box shows the user the value actually stored.
                    this.PgmData.ltempdef(ref this.PgmData.svar.tl, ref this.PgmData.ltempstr);
                    this.PgmData.hhxltemp = this.PgmData.svar.tl;
                    this.eDisttl.Text = this.PgmData.ltempstr;
                }
            }
        }

        private void eDisttlen_Leave(object sender, EventArgs e)
        {
            if (!this.Cancelbutton.ContainsFocus)
            {
                this.errflag = false;
                this.PgmData.tlstr = this.eDisttlen.Text;
                try
                {
                    // The minimum of 6.0 is tested on the value returned by lis_uc, not on the
                    // typed number.
                    this.PgmData.tl = this.PgmData.lis_uc(Convert.ToDouble(this.PgmData.tlstr));
                    // A value below 6.0 after lis_uc is an error. Text that does not parse is not
                    // an error: disttldef supplies a default and the box is rewritten.
                    if (this.PgmData.tl < 6.0)
                    {
                        MessageBox.Show(this, Resources.ERR_DIST_TL, Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.errflag = true;
                        this.eDisttlen.Focus();
                    }
                }
                catch (Exception)
                {
                    // A parse failure leaves errflag false, so unreadable length text never blocks
                    // closing; disttldef sets both tl and tlstr through out parameters instead.
                    this.PgmData.disttldef(out this.PgmData.tl, out this.PgmData.tlstr);
                    this.eDisttlen.Text = this.PgmData.tlstr;
                }
            }
        }

        private void eDisttod_Leave(object sender, EventArgs e)
        {
            if (!this.Cancelbutton.ContainsFocus)
            {
                // An empty box is turned into "?" before todinp runs. On failure the message
                // appends the list from tods.
                if (string.IsNullOrEmpty(this.eDisttod.Text))
                {
                    this.eDisttod.Text = "?";
                }
                this.errflag = false;
                this.PgmData.todstr = this.eDisttod.Text;
                // Like eDistnon, the check reads no argument; todstr is stored first, and the
                // message appends the text from tods.
                if (!this.PgmData.todinp())
                {
                    MessageBox.Show(this, Resources.ERR_DIST_TOD + this.PgmData.tods(), Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.errflag = true;
                    this.eDisttod.Focus();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is, on an explicit Dispose
            // call rather than during finalization. Base disposal then releases the form and the
            // controls it owns.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(DistDialog));
            this.eDisttl = new TextBox();
            this.lDisttl = new Label();
            this.eDistnc = new TextBox();
            this.lDistnc = new Label();
            this.eDistecap = new TextBox();
            this.lDistecap = new Label();
            this.eDisttlen = new TextBox();
            this.lDisttlen = new Label();
            this.Cancelbutton = new Button();
            this.OKbutton = new Button();
            this.eDisttod = new TextBox();
            this.lDisttod = new Label();
            this.eDistte = new TextBox();
            this.lDistte = new Label();
            this.lDistref = new Label();
            this.R = new Label();
            this.eDistref = new TextBox();
            this.eDistnon = new TextBox();
            this.lDistnon = new Label();
            this.helpProvider1 = new HelpProvider();
            base.SuspendLayout();
            this.eDisttl.BackColor = SystemColors.Control;
            this.eDisttl.BorderStyle = BorderStyle.None;
            manager.ApplyResources(this.eDisttl, "eDisttl");
            this.eDisttl.Name = "eDisttl";
            this.eDisttl.Leave += new EventHandler(this.eDisttl_Leave);
            manager.ApplyResources(this.lDisttl, "lDisttl");
            this.lDisttl.Name = "lDisttl";
            this.eDistnc.BackColor = SystemColors.Control;
            this.eDistnc.BorderStyle = BorderStyle.None;
            manager.ApplyResources(this.eDistnc, "eDistnc");
            this.eDistnc.Name = "eDistnc";
            this.eDistnc.Leave += new EventHandler(this.eDistnc_Leave);
            manager.ApplyResources(this.lDistnc, "lDistnc");
            this.lDistnc.Name = "lDistnc";
            this.eDistecap.BackColor = SystemColors.Control;
            this.eDistecap.BorderStyle = BorderStyle.None;
            manager.ApplyResources(this.eDistecap, "eDistecap");
            this.eDistecap.Name = "eDistecap";
            this.eDistecap.Leave += new EventHandler(this.eDistecap_Leave);
            manager.ApplyResources(this.lDistecap, "lDistecap");
            this.lDistecap.Name = "lDistecap";
            this.eDisttlen.BackColor = SystemColors.Control;
            this.eDisttlen.BorderStyle = BorderStyle.None;
            manager.ApplyResources(this.eDisttlen, "eDisttlen");
            this.eDisttlen.Name = "eDisttlen";
            this.eDisttlen.Leave += new EventHandler(this.eDisttlen_Leave);
            manager.ApplyResources(this.lDisttlen, "lDisttlen");
            this.lDisttlen.Name = "lDisttlen";
            manager.ApplyResources(this.Cancelbutton, "Cancelbutton");
            this.Cancelbutton.DialogResult = DialogResult.Cancel;
            this.Cancelbutton.Name = "Cancelbutton";
            manager.ApplyResources(this.OKbutton, "OKbutton");
            this.OKbutton.DialogResult = DialogResult.OK;
            this.OKbutton.Name = "OKbutton";
            this.eDisttod.BackColor = SystemColors.Control;
            this.eDisttod.BorderStyle = BorderStyle.None;
            manager.ApplyResources(this.eDisttod, "eDisttod");
            this.eDisttod.Name = "eDisttod";
            this.eDisttod.Leave += new EventHandler(this.eDisttod_Leave);
            manager.ApplyResources(this.lDisttod, "lDisttod");
            this.lDisttod.Name = "lDisttod";
            this.eDistte.BackColor = SystemColors.Control;
            this.eDistte.BorderStyle = BorderStyle.None;
            manager.ApplyResources(this.eDistte, "eDistte");
            this.eDistte.Name = "eDistte";
            this.eDistte.Leave += new EventHandler(this.eDistte_Leave);
            manager.ApplyResources(this.lDistte, "lDistte");
            this.lDistte.Name = "lDistte";
            manager.ApplyResources(this.lDistref, "lDistref");
            this.lDistref.Name = "lDistref";
            manager.ApplyResources(this.R, "R");
            this.R.Name = "R";
            this.eDistref.BackColor = SystemColors.Control;
            this.eDistref.BorderStyle = BorderStyle.None;
            manager.ApplyResources(this.eDistref, "eDistref");
            this.eDistref.Name = "eDistref";
            this.eDistref.Leave += new EventHandler(this.eDistref_Leave);
            this.eDistnon.BackColor = SystemColors.Control;
            this.eDistnon.BorderStyle = BorderStyle.None;
            manager.ApplyResources(this.eDistnon, "eDistnon");
            this.eDistnon.Name = "eDistnon";
            this.eDistnon.Leave += new EventHandler(this.eDistnon_Leave);
            manager.ApplyResources(this.lDistnon, "lDistnon");
            this.lDistnon.Name = "lDistnon";
            base.AcceptButton = this.OKbutton;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.Cancelbutton;
            base.Controls.Add(this.eDistnon);
            base.Controls.Add(this.lDistnon);
            base.Controls.Add(this.eDisttl);
            base.Controls.Add(this.lDisttl);
            base.Controls.Add(this.eDistnc);
            base.Controls.Add(this.lDistnc);
            base.Controls.Add(this.eDistecap);
            base.Controls.Add(this.lDistecap);
            base.Controls.Add(this.eDisttlen);
            base.Controls.Add(this.lDisttlen);
            base.Controls.Add(this.Cancelbutton);
            base.Controls.Add(this.OKbutton);
            base.Controls.Add(this.eDisttod);
            base.Controls.Add(this.lDisttod);
            base.Controls.Add(this.eDistte);
            base.Controls.Add(this.lDistte);
            base.Controls.Add(this.lDistref);
            base.Controls.Add(this.R);
            base.Controls.Add(this.eDistref);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DistDialog";
            base.Load += new EventHandler(this.DistDialog_Load);
            base.FormClosing += new FormClosingEventHandler(this.DistDialog_FormClosing);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
