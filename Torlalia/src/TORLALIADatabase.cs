/*
 * Shows product records from a local SQL Server Compact file one at a time, each as a picture and
 * rich text, filtered by product category. The constructor checks that the SQL Server Compact 4.0
 * provider is installed or that its files sit beside the program, then picks a column suffix from
 * the current culture and builds the base select. Load opens the database file, fills a DataTable,
 * and binds the picture box and rich text box through bindingSource1, with b_Format turning each
 * image blob into a displayable image. Each category radio button's Click handler appends its own
 * where-clause to the base select, refills a new DataTable and swaps it in as the binding source.
 * A handler skips the query when its category is already the one loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.Management;

namespace Torlalia
{
    /// <summary>
    /// Form for browsing the product database by product category.
    /// </summary>
    public partial class TORLALIADatabase : Form
    {
        /// <summary>
        /// Category currently bound: 0 for all products and 1 through 11 for the filtered handlers
        /// below. It starts at 0, matching AllProductsrb being checked in the designer, so clicking
        /// that button first runs no query.
        /// </summary>
        int ProdType;
        /// <summary>
        /// Base select, built once in the constructor; every handler reuses it, and the filtered
        /// ones append strCrit to it.
        /// </summary>
        string strSQL;
        /// <summary>
        /// Where-clause of the last filtered category; each one starts with a space and ends with a
        /// semicolon so it can be appended straight to strSQL.
        /// </summary>
        string strCrit;
        /// <summary>
        /// Column-name suffix chosen from the culture; empty selects the plain ProductInfo column.
        /// </summary>
        string lang;
        /// <summary>
        /// Binding from the ProductImage column to pictureBox1.Image; its Format event routes every
        /// value through b_Format.
        /// </summary>
        Binding b;
        /// <summary>
        /// Table, command and adapter are replaced on every reload; the control bindings follow
        /// whichever table bindingSource1 currently holds.
        /// </summary>
        DataTable dt;
        SqlCeCommand cmd;
        /// <summary>
        /// Created once in Load and reused by every category handler; it is left closed between
        /// queries.
        /// </summary>
        SqlCeConnection cn;
        SqlCeDataAdapter da;

        public TORLALIADatabase()
        {
            // Must run first: the loop below walks ProdCatgb.Controls, which InitializeComponent
            // fills. The loop casts every child of ProdCatgb to RadioButton, so adding any other
            // control type to that group box would throw InvalidCastException here.
            InitializeComponent();

            // Each family's rows start at the first record. The list is rewound when a family
            // button is checked, before its Click handler swaps DataSource: Mono's CurrencyManager
            // would otherwise read the old position against the new rows.
            foreach (RadioButton rb in ProdCatgb.Controls)
                rb.CheckedChanged += delegate { this.bindingSource1.MoveFirst(); };

            //Check for SQL Server Compact 4.0 availability
            if (!SQLCE40Installed() && !SQLCE40Contained())
                throw new Exception("SQL Server Compact Edition 4.0 Is required to view BRAVERO Product Database. " + GetCEByCpuArch());

            //Set culture information for selecting the localized product info column
            string currentCulture = Thread.CurrentThread.CurrentCulture.Name;
            // Culture names look like "fr-CA"; only the two-letter language part is kept, so
            // "fr-CA" and "fr-FR" both become "fr". An empty name, as for the invariant culture,
            // has length 0, stays empty and falls through to the default column.
            if (currentCulture.Length > 2)
                currentCulture = currentCulture.Substring(0, 2);

            // Maps the language to the suffix of one localized column: for "fr" the query reads
            // ProductInfofrCA, while any other language, English included, reads plain
            // ProductInfo.
            if (currentCulture == "fr")
                lang = "frCA";
            else if (currentCulture == "de")
                lang = "deDE";
            else if (currentCulture == "es")
                lang = "esMX";
            else
                lang = string.Empty;                        

            //Define primary SQL select query string to use for data retrieval
            strSQL = "select ProductImage, ProductInfo" + lang + " from [Product Images]";            
        }

        /// <summary>
        /// Method for finding Jpeg image start point in blob field
        /// </summary>
        /// <param name="img">byte[] containing jpeg data</param>
        /// <returns></returns>
        private int JpegStartsInBlob(byte[] img)
        {
            // i is the candidate index of the marker's first byte. The loop ends once a marker is
            // found or when no pair img[i], img[i+1] remains, so the lookahead never reads past
            // the end; empty and one-byte arrays return -1 at once.
            int i = 0;
            int result = -1;
            while ((result == -1) && ((i + 1) < img.Length))
            {
                if (img[i] == 0xFF)
                {
                    i++;
                    // Second byte of the pair 0xFF 0xD8, the JPEG start-of-image marker; result
                    // points back at the first byte of the pair.
                    if (img[i] == 0xD8)
                    {
                        result = i - 1;
                    }
                    else if (img[i] == 0xFF)
                    {
                        // A second 0xFF may itself begin the marker, so i steps back and the i++
                        // below lands on it. Example: bytes 00 FF FF D8 return 2; without this
                        // step the scan would move on to index 3 and miss the marker.
                        i--;
                    }
                }
                i++;
            }
            // -1 when no marker was found, which b_Format turns into a blank image.
            return result;
        }

        /// <summary>
        /// Method to Format images for display in picturebox control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void b_Format(object sender, ConvertEventArgs e)
        {
            // Null image cells arrive as DBNull and get a blank 300 by 300 bitmap, so the picture
            // box always receives an Image.
            if (e.Value != DBNull.Value)
            {
                byte[] b1 = (byte[])e.Value;
                MemoryStream ms = new MemoryStream();
                // Bytes ahead of the marker are skipped; only the tail from the marker on is
                // copied into ms. Example: a 1000-byte blob with the marker at offset 78 writes
                // 922 bytes.
                int x = JpegStartsInBlob(b1);
                if (x > -1)
                {
                    ms.Write(b1, x, b1.Length - x);
                    // The image reads from ms for as long as it lives, so ms stays open.
                    e.Value = Image.FromStream(ms);
                }
                else
                {
                    // No marker found: a blank bitmap replaces the value, and ms, which no image
                    // uses, is closed.
                    e.Value = new Bitmap(300, 300); //blank output
                    ms.Close();
                }
            }
            else
            {
                e.Value = new Bitmap(300, 300); //blank output
            }
        }

        /// <summary>
        /// Main data retrieval method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TORLALIADatabase_Load(object sender, EventArgs e)
        {
            // The database file is expected beside the entry program as TORLALIA.sdf; the same
            // path is repeated in the error message below.
            string torlaliaSDF = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\TORLALIA.sdf";
            string pass = "<database-password>";

            // The Password part is added only when pass is non-empty, giving "Data
            // Source=path;Password=value"; otherwise the string ends after the semicolon.
            string connection = "Data Source=" + torlaliaSDF + ";" +
              (string.IsNullOrEmpty(pass) ? "" : "Password=" + pass);

            cn = new SqlCeConnection(connection);

            // Any failure from opening, querying or binding is shown in a message box and the form
            // still opens, keeping whatever bindings were added before the failure.
            try
            {
                cn.Open();
                cmd = new SqlCeCommand(strSQL, cn);
                da = new SqlCeDataAdapter(cmd);
                dt = new DataTable();
                da.Fill(dt);
                // Handlers later swap only this DataSource; the control bindings below stay on
                // bindingSource1 and follow the new table, which works because every query selects
                // the same two columns.
                this.bindingSource1.DataSource = dt;
                // Formatting is enabled and the column text is applied to the Rtf property, so the
                // selected ProductInfo column is read as rich text, not plain text.
                this.richTextBox1.DataBindings.Add("Rtf", bindingSource1, "ProductInfo"+lang, true);  //retrieve product info from database table...
                // The image column holds raw bytes; the Format handler attached next converts each
                // value before it reaches the picture box.
                b = new Binding("Image", bindingSource1, "ProductImage");
                b.Format += new ConvertEventHandler(b_Format);
                this.pictureBox1.DataBindings.Add(b);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Connecting to Database: " + torlaliaSDF + ", : " + ex.Message, "Database Conncection Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The connection is closed after the load; the category handlers reuse this closed
                // cn.
                if (cn != null && cn.State != ConnectionState.Closed)
                    cn.Close();
            }
        }        

        private void AllProductsrb_Click(object sender, EventArgs e)
        {
            // Selecting the category already shown does nothing. Unlike the filtered handlers,
            // this one runs strSQL with no where-clause, so every row comes back.
            if (ProdType != 0)
            {
                try
                {
                    ProdType = 0;
                    // cn is closed at this point; SqlCeDataAdapter.Fill opens a closed connection
                    // for the fill and closes it again, so the finally block only acts if the
                    // connection was left open.
                    cmd = new SqlCeCommand(strSQL, cn);
                    da = new SqlCeDataAdapter(cmd);
                    dt = new DataTable();
                    da.Fill(dt);
                    // Assigning the new table rebinds both the picture box and the rich text box
                    // at once.
                    this.bindingSource1.DataSource = dt;
                }
                catch { }
                finally
                {
                    if (cn != null && cn.State != ConnectionState.Closed)
                        cn.Close();
                }
            }
        }

        private void TEVsrb_Click(object sender, EventArgs e)
        {
            if (ProdType != 1)
            {
                // The criteria list every ItemClass code of this category; a code missing from
                // every handler's list shows only under All Products.
                ProdType = 1;
                //Selection Criteria
                strCrit = " where ItemClass = 'TA' or ItemClass = 'TB' or ItemClass = 'TC' or ItemClass = 'TD' or ItemClass = 'TE' " +
                            "or ItemClass = 'TEA' or ItemClass = 'TF' or ItemClass = 'TFA' or ItemClass = 'TFB' or ItemClass = 'TG' " +
                            "or ItemClass = 'TGA' or ItemClass = 'TGB' or ItemClass = 'TGC' or ItemClass = 'TH' or ItemClass = 'TI' " +
                            "or ItemClass = 'TM' or ItemClass = 'TN' or ItemClass = 'TOA' or ItemClass = 'TOB' or ItemClass = 'TP' " +
                            "or ItemClass = 'TQ' or ItemClass = 'TQA' or ItemClass = 'TQB' or ItemClass = 'TQC' or ItemClass = 'TQD' " +
                            "or ItemClass = 'TQE' or ItemClass = 'TR' or ItemClass = 'TRA' or ItemClass = 'TRB' or ItemClass = 'TRC' " +
                            "or ItemClass = 'TRD' or ItemClass = 'TS' or ItemClass = 'TSA' or ItemClass = 'TV' or ItemClass = 'TV1' " +
                            "or ItemClass = 'TW' or ItemClass = 'TX' or ItemClass = 'T1' or ItemClass = 'T1C' or ItemClass = 'T2' " +
                            "or ItemClass = 'T2A' or ItemClass = 'T3' or ItemClass = 'T4' or ItemClass = 'T5' or ItemClass = 'T5A' or ItemClass = 'T7';";

                try
                {
                    // Concatenation yields, with an empty suffix, "select ProductImage,
                    // ProductInfo from [Product Images] where ItemClass = 'TA' or ...;"; the
                    // leading space in strCrit keeps the table name and the where keyword apart.
                    cmd = new SqlCeCommand(strSQL + strCrit, cn);
                    da = new SqlCeDataAdapter(cmd);
                    dt = new DataTable();
                    da.Fill(dt);
                    this.bindingSource1.DataSource = dt;
                }
                catch { }
                finally
                {
                    if (cn != null && cn.State != ConnectionState.Closed)
                        cn.Close();
                }
            }
        }

        private void Distrb_Click(object sender, EventArgs e)
        {
            // Each handler compares ProdType with its own code, 2 here, and returns without
            // querying when that category is already loaded.
            if (ProdType != 2)
            {
                try
                {
                    ProdType = 2;
                    strCrit = " where ItemClass = 'DA' or ItemClass = 'DB' or ItemClass = 'DC' or ItemClass = 'DM';";
                    cmd = new SqlCeCommand(strSQL + strCrit, cn);
                    da = new SqlCeDataAdapter(cmd);
                    dt = new DataTable();
                    da.Fill(dt);
                    this.bindingSource1.DataSource = dt;
                }
                catch { }
                finally
                {
                    if (cn != null && cn.State != ConnectionState.Closed)
                        cn.Close();
                }
            }
        }

        private void SolValvesrb_Click(object sender, EventArgs e)
        {
            if (ProdType != 3)
            {
                ProdType = 3;
                //Selection Criteria
                strCrit = " where ItemClass = 'RA' or ItemClass = 'RB' or ItemClass = 'RC' or ItemClass = 'RD' or ItemClass = 'RE' " +
                            "or ItemClass = 'RF' or ItemClass = 'SA' or ItemClass = 'SB' or ItemClass = 'SD' or ItemClass = 'SE' or ItemClass = 'SF' " +
                            "or ItemClass = 'SG' or ItemClass = 'SH' or ItemClass = 'SI' or ItemClass = 'SJ' or ItemClass = 'SJA' or ItemClass = 'SK' " +
                            "or ItemClass = 'SL' or ItemClass = 'SM' or ItemClass = 'SN' or ItemClass = 'SO' or ItemClass = 'SP' or ItemClass = 'SV1' " +
                            "or ItemClass = 'SV2' or ItemClass = 'SV3' or ItemClass = 'SV4' or ItemClass = 'SV5' or ItemClass = 'SV6' or ItemClass = 'SV7' " +
                            "or ItemClass = 'S4S' or ItemClass = 'S6S' or ItemClass = 'S7S' or ItemClass = 'SC';";

                try
                {
                    cmd = new SqlCeCommand(strSQL + strCrit, cn);
                    da = new SqlCeDataAdapter(cmd);
                    dt = new DataTable();
                    da.Fill(dt);
                    this.bindingSource1.DataSource = dt;
                }
                catch { }
                finally
                {
                    if (cn != null && cn.State != ConnectionState.Closed)
                        cn.Close();
                }
            }
        }

        private void CAsrb_Click(object sender, EventArgs e)
        {
            if (ProdType != 4)
            {
                ProdType = 4;
                //Selection Criteria
                strCrit = " where ItemClass = 'CA' or ItemClass = 'CB' or ItemClass = 'CC' or ItemClass = 'CD' or ItemClass = 'CE' or ItemClass = 'CF' " +
                            "or ItemClass = 'CH' or ItemClass = 'CI' or ItemClass = 'CJ' or ItemClass = 'CK' or ItemClass = 'CL' or ItemClass = 'CM' or ItemClass = 'CN' " +
                            "or ItemClass = 'CO' or ItemClass = 'CX' or ItemClass = 'CY' or ItemClass = 'CZ' or ItemClass = 'C1' or ItemClass = 'F8A' or ItemClass = 'C2' " +
                            "or ItemClass = 'C6' or ItemClass = 'E1' or ItemClass = 'E2';";

                try
                {
                    cmd = new SqlCeCommand(strSQL + strCrit, cn);
                    da = new SqlCeDataAdapter(cmd);
                    dt = new DataTable();
                    da.Fill(dt);
                    this.bindingSource1.DataSource = dt;
                }
                catch { }
                finally
                {
                    if (cn != null && cn.State != ConnectionState.Closed)
                        cn.Close();
                }
            }
        }

        private void Strainersrb_Click(object sender, EventArgs e)
        {
            if (ProdType != 5)
            {
                ProdType = 5;
                //Selection Criteria
                strCrit = " where ItemClass = 'YO';";

                try
                {
                    cmd = new SqlCeCommand(strSQL + strCrit, cn);
                    da = new SqlCeDataAdapter(cmd);
                    dt = new DataTable();
                    da.Fill(dt);
                    this.bindingSource1.DataSource = dt;
                }
                catch { }
                finally
                {
                    if (cn != null && cn.State != ConnectionState.Closed)
                        cn.Close();
                }
            }
        }

        private void LMCsrb_Click(object sender, EventArgs e)
        {
            if (ProdType != 6)
            {
                ProdType = 6;
                //Selection Criteria
                strCrit = " where ItemClass = 'LA' or ItemClass = 'LD' or ItemClass = 'LH' or ItemClass = 'LM' or ItemClass = 'LP' or ItemClass = 'LV' or ItemClass = 'LW';";

                try
                {
                    // As in every filtered handler, a fresh command, adapter and table are built
                    // on each click; the previous ones are simply replaced in the fields.
                    cmd = new SqlCeCommand(strSQL + strCrit, cn);
                    da = new SqlCeDataAdapter(cmd);
                    dt = new DataTable();
                    da.Fill(dt);
                    this.bindingSource1.DataSource = dt;
                }
                catch { }
                finally
                {
                    if (cn != null && cn.State != ConnectionState.Closed)
                        cn.Close();
                }
            }
        }

        private void SeeAllrb_Click(object sender, EventArgs e)
        {
            if (ProdType != 7)
            {
                ProdType = 7;
                //Selection Criteria
                strCrit = " where ItemClass = 'G1';";

                try
                {
                    cmd = new SqlCeCommand(strSQL + strCrit, cn);
                    da = new SqlCeDataAdapter(cmd);
                    dt = new DataTable();
                    da.Fill(dt);
                    this.bindingSource1.DataSource = dt;
                }
                catch { }
                finally
                {
                    if (cn != null && cn.State != ConnectionState.Closed)
                        cn.Close();
                }
            }
        }

        private void SFsrb_Click(object sender, EventArgs e)
        {
            if (ProdType != 8)
            {
                ProdType = 8;
                //Selection Criteria
                strCrit = " where ItemClass = 'FR' or ItemClass = 'FS' or ItemClass = 'F8';";

                try
                {
                    cmd = new SqlCeCommand(strSQL + strCrit, cn);
                    da = new SqlCeDataAdapter(cmd);
                    dt = new DataTable();
                    da.Fill(dt);
                    this.bindingSource1.DataSource = dt;
                }
                catch { }
                finally
                {
                    if (cn != null && cn.State != ConnectionState.Closed)
                        cn.Close();
                }
            }
        }

        private void PRVsrb_Click(object sender, EventArgs e)
        {
            if (ProdType != 9)
            {
                ProdType = 9;
                //Selection Criteria
                strCrit = " where ItemClass = 'PA' or ItemClass = 'PB' or ItemClass = 'PC' or ItemClass = 'PD' or " +
                            "ItemClass = 'PE' or ItemClass = 'PG' or ItemClass = 'PH' or ItemClass = 'PI1' or ItemClass = 'PI2' " +
                            "or ItemClass = 'PJ' or ItemClass = 'PK' or ItemClass = 'PL' or ItemClass = 'PO' or ItemClass = 'PP';";

                try
                {
                    cmd = new SqlCeCommand(strSQL + strCrit, cn);
                    da = new SqlCeDataAdapter(cmd);
                    dt = new DataTable();
                    da.Fill(dt);
                    this.bindingSource1.DataSource = dt;
                }
                catch { }
                finally
                {
                    if (cn != null && cn.State != ConnectionState.Closed)
                        cn.Close();
                }
            }
        }

        private void OilLevelrb_Click(object sender, EventArgs e)
        {
            if (ProdType != 10)
            {
                ProdType = 10;
                //Selection Criteria
                strCrit = " where ItemClass = 'OA' or ItemClass = 'OF';";

                try
                {
                    cmd = new SqlCeCommand(strSQL + strCrit, cn);
                    da = new SqlCeDataAdapter(cmd);
                    dt = new DataTable();
                    da.Fill(dt);
                    this.bindingSource1.DataSource = dt;
                }
                catch { }
                finally
                {
                    if (cn != null && cn.State != ConnectionState.Closed)
                        cn.Close();
                }
            }
        }

        private void Electricrb_Click(object sender, EventArgs e)
        {
            if (ProdType != 11)
            {
                ProdType = 11;
                //Selection Criteria
                strCrit = " where ItemClass = 'QH' or ItemClass = 'QI' or ItemClass = 'QIR' or " +
                            "ItemClass = 'QO' or ItemClass = 'QR' or ItemClass = 'QS' or ItemClass = 'QX';";

                try
                {
                    cmd = new SqlCeCommand(strSQL + strCrit, cn);
                    da = new SqlCeDataAdapter(cmd);
                    dt = new DataTable();
                    da.Fill(dt);
                    this.bindingSource1.DataSource = dt;
                }
                catch { }
                finally
                {
                    if (cn != null && cn.State != ConnectionState.Closed)
                        cn.Close();
                }
            }
        }

        /// <summary>
        /// Returns true only when the strong-named 4.0 provider assembly loads and an ADO.NET
        /// factory is registered under the invariant name System.Data.SqlServerCe.4.0.
        /// </summary>
        private bool SQLCE40Installed() //Check for .Net provider
        {
            try
            {
                // A missing assembly gives FileNotFoundException and false; any other exception
                // from this load is not caught here and propagates out of the constructor.
                Assembly.Load("System.Data.SqlServerCe, Version=4.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91");
            }
            catch (FileNotFoundException)
            {
                return false;
            }

            try
            {
                // ConfigurationException or ArgumentException from this lookup means no factory is
                // registered for that invariant name.
                DbProviderFactories.GetFactory("System.Data.SqlServerCe.4.0");
                return true;
            }
            catch (ConfigurationException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        private bool SQLCE40Contained() //Check for embedded Compact 4.0 Dll
        {

            // Each path starts with a backslash so that plain concatenation onto the assembly
            // folder forms a full path; only the x86 subfolder is checked.
            List<string> filestocheck = new List<string>();

            filestocheck.Add("\\System.Data.SqlServerCe.dll");
            filestocheck.Add("\\System.Data.SqlServerCe.Entity.dll");

            filestocheck.Add("\\x86\\sqlceca40.dll");
            filestocheck.Add("\\x86\\sqlcecompact40.dll");
            filestocheck.Add("\\x86\\sqlceer40EN.dll");
            filestocheck.Add("\\x86\\sqlceme40.dll");
            filestocheck.Add("\\x86\\sqlceqp40.dll");
            filestocheck.Add("\\x86\\sqlcese40.dll");
            filestocheck.Add("\\x86\\Microsoft.VC90.CRT\\Microsoft.VC90.CRT.manifest");
            filestocheck.Add("\\x86\\Microsoft.VC90.CRT\\msvcr90.dll");
            filestocheck.Add("\\x86\\Microsoft.VC90.CRT\\README_ENU.txt");

            // The folder comes from the executing assembly, while Load builds the database path
            // from the entry assembly's folder.
            string CurrentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            foreach (string file in filestocheck)
            {
                // Every listed file must exist; the first missing one ends the check with false.
                if (!File.Exists(CurrentDirectory + file))
                    return false;

            }

            return true;

        }

        /// <summary>
        /// Builds the hint appended to the constructor's exception message, chosen by the
        /// Architecture value reported through WMI for a Win32_Processor instance.
        /// </summary>
        private static String GetCEByCpuArch()
        {
            // Check CPU Architecture
            ManagementScope scope = new ManagementScope();

            ObjectQuery query = new ObjectQuery("SELECT Architecture FROM Win32_Processor");

            ManagementObjectSearcher queryResults = new ManagementObjectSearcher(scope, query);

            ManagementObjectCollection result = queryResults.Get();

            System.Collections.IEnumerator enm = result.GetEnumerator();
            // Only the first processor returned is read; any others are ignored.
            enm.MoveNext();

// http://msdn.microsoft.com/en-us/library/windows/desktop/aa394373.aspx for architecture details

            UInt16 arch = (UInt16)((ManagementObject)enm.Current)["Architecture"];

            string x86 = "\nTo Download the version for your machine, click the following link:|Link|http://download.microsoft.com/download/0/5/D/05DCCDB5-57E0-4314-A016-874F228A8FAD/SSCERuntime_x86-ENU.exe";
            string x64 = "\nTo Download the version for your machine, click the following link:|Link|http://download.microsoft.com/download/0/5/D/05DCCDB5-57E0-4314-A016-874F228A8FAD/SSCERuntime_x64-ENU.exe";
            // Code 0 gets the x86 download hint and 9 the x64 one; 1, 2, 3 and 6 get a note naming
            // their architecture, and any other value is reported with its number, so 99 would
            // give "(WMI ID 99)".
            switch (arch)
            {
                case 0: return x86;
                case 1: return "\n\nPlease Check with Microsoft for the MIPS CPU Architecture compatible version of Sql Server Compact Edition 4.0";
                case 2: return "\n\nPlease Check with Microsoft for the Alpha CPU Architecture compatible version of Sql Server Compact Edition 4.0";
                case 3: return "\n\nPlease Check with Microsoft for the PowerPC CPU Architecture compatible version of Sql Server Compact Edition 4.0";
                case 6: return "\n\nPlease Check with Microsoft for the Itanium CPU Architecture compatible version of Sql Server Compact Edition 4.0";
                case 9: return x64;
                default: return "\n\nUnknown CPU Architecture (WMI ID " + arch + ") Please Check with Microsoft for a compatible version of Sql Server Compact Edition 4.0";
            }
        }

    }
}
