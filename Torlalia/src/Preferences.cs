/*
 * Shows and edits the integer unit codes and option flags held on a shared TEVproc object. On
 * load, each code checks one radio button in its group, and any code not listed selects that
 * group's default button. On OK, the checked buttons are turned back into codes, and when
 * SaveConfigcb is ticked they are also written to application settings along with a file recording
 * the user config path. The NIST checkbox acts as soon as it is clicked, not on OK. It starts or
 * ends the RefProp library and enables or disables a menu item the caller passed in. The pressure
 * handlers switch the gauge/absolute basis on or off, because only psi and kgf/cm2 allow gauge.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Configuration;
using System.IO;

namespace Torlalia
{
    public partial class Preferences : Form
    {
        // Local Storage
        private TEVproc PgmData;
        /// <summary>
        /// Menu item owned by the caller; UseNISTcb_Click enables it only when the NIST library
        /// starts and disables it when the library is ended.
        /// </summary>
        private ToolStripItem utilitiesCycleAnalysis;

        // Constructor
        public Preferences(TEVproc PgmData, ToolStripItem utilitiesCycleAnalysis)
        {
            InitializeComponent();
            // Stored after InitializeComponent but before the form is shown, so Preferences_Load,
            // which runs on Load, can read it.
            this.PgmData = PgmData;
            this.utilitiesCycleAnalysis = utilitiesCycleAnalysis;
        }

        #region Dialog Event Handlers
        
        // Load the Preferences dialog
        private void Preferences_Load(object sender, EventArgs e) {
            // Temperature codes are 1 F, 2 C, 3 R; any other value shows Kelvin, and OK then
            // stores 4, so a code of 0 becomes 4 after OK.
            switch (PgmData.tunit) {
                case 1:
                    Frb.Checked = true;
                    break;
                case 2:
                    Crb.Checked = true;
                    break;
                case 3:
                    Rrb.Checked = true;
                    break;
                default:
                    Krb.Checked = true;
                    break;
            }
            // Pressure codes pair a unit with a basis: 1 psi absolute, 2 psi gauge, 4 kPa, 5 MPa,
            // 6 kgf/cm2 absolute, 7 kgf/cm2 gauge, 8 bar. Any other value, including 3 and 9,
            // shows atm absolute. Gauge is enabled only for psi and kgf/cm2.
            switch (PgmData.punit) {
                case 1:
                    psirb.Checked = true;
                    absoluterb.Checked = true;
                    gaugerb.Enabled = true;
                    break;
                case 2:
                    psirb.Checked = true;
                    gaugerb.Enabled = true;
                    gaugerb.Checked = true;
                    break;
                case 4:
                    kParb.Checked = true;
                    absoluterb.Checked = true;
                    gaugerb.Enabled = false;
                    break;
                case 5:
                    MParb.Checked = true;
                    absoluterb.Checked = true;
                    gaugerb.Enabled = false;
                    break;
                case 6:
                    kgfcm2rb.Checked = true;
                    absoluterb.Checked = true;
                    gaugerb.Enabled = true;
                    break;
                case 7:
                    kgfcm2rb.Checked = true;
                    gaugerb.Enabled = true;
                    gaugerb.Checked = true;
                    break;
                case 8:
                    barrb.Checked = true;
                    absoluterb.Checked = true;
                    gaugerb.Enabled = false;
                    break;
                default:
                    atmrb.Checked = true;
                    absoluterb.Checked = true;
                    gaugerb.Enabled = false;
                    break;
            }
            // Length code 1 is ft/in; any other value shows meters/mm, and OK stores that as 2.
            switch (PgmData.lunit) {
                case 1:
                    ftinrb.Checked = true;
                    break;
                default:
                    metermmrb.Checked = true;
                    break;
            }
            // Capacity codes run 1 to 6 from tons to kW; anything else shows lbm/min, which OK
            // stores as 7.
            switch (PgmData.eunit) {
                case 1:
                    tonsrb.Checked = true;
                    break;
                case 2:
                    Btuhrb.Checked = true;
                    break;
                case 3:
                    Btuminrb.Checked = true;
                    break;
                case 4:
                    kJhrb.Checked = true;
                    break;
                case 5:
                    kcalhrb.Checked = true;
                    break;
                case 6:
                    kWrb.Checked = true;
                    break;
                default:
                    lbmminrb.Checked = true;
                    break;
            }
            // Volume codes 1 to 3 as below; anything else shows cm3/g, stored by OK as 4.
            switch (PgmData.vunit) {
                case 1:
                    ft3lbmrb.Checked = true;
                    break;
                case 2:
                    Lmolrb.Checked = true;
                    break;
                case 3:
                    m3kgrb.Checked = true;
                    break;
                default:
                    cm3grb.Checked = true;
                    break;
            }
            // Enthalpy codes 1 to 3; anything else shows kcal/kg, stored by OK as 4.
            switch (PgmData.hunit) {
                case 1:
                    Btulbmrb.Checked = true;
                    break;
                case 2:
                    Jmolrb.Checked = true;
                    break;
                case 3:
                    kJkgrb.Checked = true;
                    break;
                default:
                    kcalkgrb.Checked = true;
                    break;
            }
            // Entropy codes 1 to 3; anything else shows kcal/kg-K, stored by OK as 4.
            switch (PgmData.sunit) {
                case 1:
                    BtulbmRrb.Checked = true;
                    break;
                case 2:
                    JmolKrb.Checked = true;
                    break;
                case 3:
                    kJkgKrb.Checked = true;
                    break;
                default:
                    kcalkgKrb.Checked = true;
                    break;
            }
            // Viscosity codes 1 to 4; anything else shows cP, stored by OK as 5.
            switch (PgmData.munit) {
                case 1:
                    lbfsft2rb.Checked = true;
                    break;
                case 2:
                    lbmhftrb.Checked = true;
                    break;
                case 3:
                    kgfscm2rb.Checked = true;
                    break;
                case 4:
                    Pasrb.Checked = true;
                    break;
                default:
                    cPrb.Checked = true;
                    break;
            }
            if (PgmData.PgmSel)
                AllowPgmSelcb.Checked = true;
            // Setting Checked from code does not raise Click, so the handler is called directly to
            // bring TEVTypePrefbutton's Enabled state in line with the checkbox.
            AllowPgmSelcb_Click(sender, e);
            // Checking this box from code does not raise Click, so the NIST library is not
            // initialized again while the form loads.
            if (PgmData.UseNIST)
                UseNISTcb.Checked = true;
            // Cleared on every load, so the user must tick it each time to persist settings.
            SaveConfigcb.Checked = false;
        }

        /// <summary>
        /// Gauge becomes available, but the basis already chosen is kept.
        /// </summary>
        private void psirb_Click(object sender, EventArgs e) {
            gaugerb.Enabled = true;
        }

        private void kParb_Click(object sender, EventArgs e) {
            // kPa does not allow gauge, so the basis is forced to absolute before gauge is
            // disabled; OK relies on this when it ignores the basis for kPa.
            absoluterb.Checked = true;
            gaugerb.Enabled = false;
        }

        private void MParb_Click(object sender, EventArgs e) {
            absoluterb.Checked = true;
            gaugerb.Enabled = false;
        }

        private void kgfcm2rb_Click(object sender, EventArgs e) {
            // Like psi, kgf/cm2 allows either basis, so the current basis is left as is.
            gaugerb.Enabled = true;
        }

        private void barrb_Click(object sender, EventArgs e) {
            absoluterb.Checked = true;
            gaugerb.Enabled = false;
        }

        private void atmrb_Click(object sender, EventArgs e) {
            absoluterb.Checked = true;
            gaugerb.Enabled = false;
        }

        private void AllowPgmSelcb_Click(object sender, EventArgs e) {
            // Keeps the TEV type button usable only while program selection is allowed.
            if (AllowPgmSelcb.Checked)
                TEVTypePrefbutton.Enabled = true;
            else
                TEVTypePrefbutton.Enabled = false;
        }

        // Display the dialog to specify new TEV type connections
        private void TEVTypePrefbutton_Click(object sender, EventArgs e) {
            // The dialog gets the same PgmData object, and its DialogResult is not checked here.
            TEVTypeDialog dlg = new TEVTypeDialog(PgmData);
            dlg.ShowDialog();
        }

        // Turn use of the NIST dynamic link libraries on or off
        private void UseNISTcb_Click(object sender, EventArgs e) {
            int err;

            // The flags change here at once, so pressing Cancel afterwards does not undo a NIST
            // toggle.
            if (UseNISTcb.Checked)
            {
                // DLLinit returns 1 or 2 for the two error messages, and any other value counts as
                // success. On either error, the method returns with UseNIST, NISTcalcs and the
                // menu item left as they were.
                if ((err = RefProp.DLLinit()) == 1) {
                    MessageBox.Show(this, Properties.Resources.ERR_NISTDLL, Properties.Resources.ERR_CAPTION, 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (err == 2) {
                    MessageBox.Show(this, Properties.Resources.ERR_NISTDLLV, Properties.Resources.ERR_CAPTION, 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                PgmData.UseNIST = true;
                PgmData.NISTcalcs = true;
                utilitiesCycleAnalysis.Enabled = true;
            }
            else
            {
                // Unchecking ends the library and clears both flags.
                RefProp.DLLend();
                PgmData.UseNIST = false;
                PgmData.NISTcalcs = false;
                utilitiesCycleAnalysis.Enabled = false;
            }
        }
        
        // Save the preferences if requested
        private void OKbutton_Click(object sender, EventArgs e) {
            // Codes are assigned in the same numbering Preferences_Load reads, and the last else
            // in each chain catches the default button.
            if (Frb.Checked)
                PgmData.tunit = 1;
            else if (Crb.Checked)
                PgmData.tunit = 2;
            else if (Rrb.Checked)
                PgmData.tunit = 3;
            else
                PgmData.tunit = 4;
            // Order matters: psi and kgf/cm2 are split by basis, while kPa, MPa and bar ignore it
            // because their click handlers force absolute. For example, kgf/cm2 with gauge checked
            // skips the first five tests and stores 7; atm falls through to 9.
            if (psirb.Checked && absoluterb.Checked)
                PgmData.punit = 1;
            else if (psirb.Checked && gaugerb.Checked)
                PgmData.punit = 2;
            else if (kParb.Checked)
                PgmData.punit = 4;
            else if (MParb.Checked)
                PgmData.punit = 5;
            else if (kgfcm2rb.Checked && absoluterb.Checked)
                PgmData.punit = 6;
            else if (kgfcm2rb.Checked && gaugerb.Checked)
                PgmData.punit = 7;
            else if (barrb.Checked)
                PgmData.punit = 8;
            else
                PgmData.punit = 9;
            if (ftinrb.Checked)
                PgmData.lunit = 1;
            else
                PgmData.lunit = 2;
            if (tonsrb.Checked)
                PgmData.eunit = 1;
            else if (Btuhrb.Checked)
                PgmData.eunit = 2;
            else if (Btuminrb.Checked)
                PgmData.eunit = 3;
            else if (kJhrb.Checked)
                PgmData.eunit = 4;
            else if (kcalhrb.Checked)
                PgmData.eunit = 5;
            else if (kWrb.Checked)
                PgmData.eunit = 6;
            else
                PgmData.eunit = 7;
            if (ft3lbmrb.Checked)
                PgmData.vunit = 1;
            else if (Lmolrb.Checked)
                PgmData.vunit = 2;
            else if (m3kgrb.Checked)
                PgmData.vunit = 3;
            else
                PgmData.vunit = 4;
            if (Btulbmrb.Checked)
                PgmData.hunit = 1;
            else if (Jmolrb.Checked)
                PgmData.hunit = 2;
            else if (kJkgrb.Checked)
                PgmData.hunit = 3;
            else
                PgmData.hunit = 4;
            if (BtulbmRrb.Checked)
                PgmData.sunit = 1;
            else if (JmolKrb.Checked)
                PgmData.sunit = 2;
            else if (kJkgKrb.Checked)
                PgmData.sunit = 3;
            else
                PgmData.sunit = 4;
            if (lbfsft2rb.Checked)
                PgmData.munit = 1;
            else if (lbmhftrb.Checked)
                PgmData.munit = 2;
            else if (kgfscm2rb.Checked)
                PgmData.munit = 3;
            else if (Pasrb.Checked)
                PgmData.munit = 4;
            else
                PgmData.munit = 5;
            // PgmData is updated whenever OK is pressed. The settings below are written only when
            // SaveConfigcb is ticked.
            PgmData.PgmSel = AllowPgmSelcb.Checked;
            // Besides the fields edited on this form, the TEV connection, application, features
            // and refrigerant values currently in PgmData are saved, along with UseNIST as it
            // stands after any checkbox toggle.
            if (SaveConfigcb.Checked) {
                Properties.Settings.Default.tunit = PgmData.tunit;
                Properties.Settings.Default.punit = PgmData.punit;
                Properties.Settings.Default.lunit = PgmData.lunit;
                Properties.Settings.Default.eunit = PgmData.eunit;
                Properties.Settings.Default.vunit = PgmData.vunit;
                Properties.Settings.Default.hunit = PgmData.hunit;
                Properties.Settings.Default.sunit = PgmData.sunit;
                Properties.Settings.Default.munit = PgmData.munit;
                Properties.Settings.Default.AllowPgmSel = PgmData.PgmSel;
                Properties.Settings.Default.TEVconn = PgmData.TEVconn;
                Properties.Settings.Default.TEVapp = PgmData.TEVapp;
                Properties.Settings.Default.TEVfeatures = PgmData.TEVfeatures;
                Properties.Settings.Default.TEVrefn = PgmData.TEVrefn;
                Properties.Settings.Default.UseNIST = PgmData.UseNIST;
                Properties.Settings.Default.Save();

                // Also save a file containing the user's application config file path
                try
                {
                    // Writes userpath.txt next to the executable. It holds the full path of the
                    // per-user config file that Settings.Save writes. Any exception is swallowed,
                    // so a failed write is silent and the confirmation below still appears.
                    String strFolder = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                    StreamWriter sr = new StreamWriter(strFolder + "\\userpath.txt");
                    System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(
                        ConfigurationUserLevel.PerUserRoamingAndLocal);
                    sr.WriteLine(config.FilePath);
                    sr.Close();
                }
                catch
                {
                }

                // Issue confirmation message
                MessageBox.Show(this, Properties.Resources.IDS_OPTSAVED,
                    Properties.Resources.IDS_MSGCAPTION, MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }
        
        #endregion
    }
}
