/*
 * A tab-page control that shows read-only text output in a rich text box, with a list box nested
 * inside it, and Copy and Close buttons on a panel. All sheets share one tab control and one
 * TEVproc object. setClickEvents must run after the list box has been placed inside the rich text
 * box; it wires the list's click handlers. A click stores the picked row in PgmData and sends it
 * to a setter chosen by PgmData.tablabel, and a double click runs a solve or summary and builds a
 * ScrOutput. Copy appends this sheet's text and list rows to the first tab's text box and then
 * removes this page.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

//This is derived from TTabSheet, unit imSheet.pas, which in turn is derived from TTabSheet.

namespace Torlalia
{
    public partial class TORLALIATabSheet : System.Windows.Forms.UserControl
    {
        System.Windows.Forms.ListBox lb;
        System.Windows.Forms.TabControl tabControl;
        /// <summary>
        /// Shared program state: lbSelIndex, tablabel and rvar are read and written here and by
        /// other sheets.
        /// </summary>
        TEVproc PgmData;

        public TORLALIATabSheet(System.Windows.Forms.TabControl tabControl, TEVproc PgmData)
        {
            this.tabControl = tabControl;
            this.PgmData = PgmData;
            InitializeComponent();
        }

        private void TORLALIATabSheet_Load(object sender, EventArgs e)
        {
            Font n;
            // A fixed-pitch font keeps the characters of each output line in their columns,
            // replacing the font set from resources.
            n = new Font("Courier New", 8.25f);
            this.richTextBox1.Font = n;
        }

        //call after creating tab in control event initialization
        public void setClickEvents()
        {
            // Controls[0] is richTextBox1, since InitializeComponent adds it before panel1, and
            // its first child must already be a ListBox, or the index or the cast throws.
            lb = (ListBox)this.Controls[0].Controls[0];
            lb.Click += new EventHandler(lb_Click);
            lb.DoubleClick += new EventHandler(lb_DoubleClick);
        }

        private void lb_Click(object sender, EventArgs e)
        {
            // Clicking the stored row again clears it: click row 3 and 3 is stored, click row 3
            // again and both the list and PgmData go to -1, with no setter called.
            if (PgmData.lbSelIndex == lb.SelectedIndex) // toggle index off
            {
                PgmData.lbSelIndex = lb.SelectedIndex = -1;
                return;
            }

            PgmData.lbSelIndex = lb.SelectedIndex;       // store for row displays in passback from SetTEVrvar

            // The tab label is matched against resource strings; if none matches, only the index
            // is stored.
            if (PgmData.tablabel == Properties.Resources.IDTAB_DIST)
                PgmData.SetDistrvar(lb.SelectedIndex);
            else if (PgmData.tablabel == Properties.Resources.IDTAB_TEV)
                PgmData.SetTEVrvar(lb.SelectedIndex);
            else if (PgmData.tablabel == Properties.Resources.IDTAB_DISTMODEL)
                PgmData.SetDistmrvar(lb.SelectedIndex);
        }

        private void lb_DoubleClick(Object sender, EventArgs e)
        {
            if (PgmData.tablabel == Properties.Resources.IDTAB_DIST)                    // dist fault events
            {
                // Both indices are set to 99 before dmsolve runs; on failure an error box is shown
                // and no output is built.
                PgmData.rvar.indvc = PgmData.rvar.inddm = 99; // assume matrix exists
                if (PgmData.dmsolve())
                {
                    new ScrOutput(tabControl, PgmData); // create new distproc, since only object is listbox
                }
                else
                    MessageBox.Show(this, Properties.Resources.ERR_DISTM, Properties.Resources.ERR_CAPTION,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (PgmData.tablabel == Properties.Resources.IDTAB_TEV)
            {
                if (PgmData.rvar.indt != 99)    // auto-solve changed rvar.tin
                    if (PgmData.dmsolve())
                    {
                        new ScrOutput(tabControl, PgmData); // create new distproc, since only object is listbox
                    }
                    else
                        MessageBox.Show(this, Properties.Resources.ERR_DISTM, Properties.Resources.ERR_CAPTION,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (PgmData.tablabel == Properties.Resources.IDTAB_DISTMODEL)          // TEV out
            {
                // The summary is built first, so the new ScrOutput is created after it.
                PgmData.summaryout();
                new ScrOutput(tabControl, PgmData);                                 // create new dist sheet
            }
        }

        private void TORLALIATabSheet_SizeChanged(object sender, EventArgs e)
        {
        // resize listbox from OnResize event code
        TORLALIATabSheet tabSheet;
        RichTextBox memo;
        ListBox lb;

            // Each sheet resizes its own list, whichever tab is selected.
            tabSheet = (TORLALIATabSheet)sender;
            // A sheet holds the rich text box and the panel, so a count above one means
            // Controls[0] is the text box to check for a nested list.
            if (tabSheet.Controls.Count > 1)
            {
                memo = (RichTextBox) tabSheet.Controls[0];
                if (memo.Controls.Count > 0)
                {
                    lb = (ListBox) memo.Controls[0];
                    lb.Width = memo.Width;  // memo's still lb parent
                    lb.Height = memo.Height - lb.Top;
                }
            }

            // Both buttons are placed from the right edge using CopyButton's width; with a panel
            // 400 wide and a button 75 wide, Copy sits at 240 and Close at 320.
            CopyButton.Left = panel1.Width - (2 * (CopyButton.Width + 5));
            CloseButton.Left = panel1.Width - CopyButton.Width - 5;	

        }

        private void CopyButton_Click(object sender, EventArgs e)
        {
        string hdr = new String('=', 80);
        StringBuilder blank = new StringBuilder(),
            contents = new StringBuilder();

            TabPage tpg;
        RichTextBox memo0, memo1;
        TabPage curTab;
        int offset;

            tpg = tabControl.SelectedTab;    // page we're copying

            // The first page holds its RichTextBox directly, while the selected page holds a sheet
            // whose first control is its RichTextBox, hence the extra Controls[0].
            memo0 = (RichTextBox) tabControl.TabPages[0].Controls[0];
            memo1 = (RichTextBox) tpg.Controls[0].Controls[0];
            // offset marks where the copied text begins; if the target already has text, a line of
            // 80 '=' is added first and offset moves past it.
            offset = memo0.Text.Length;
            if (offset > 0)
            {
                blank.AppendLine(hdr);      // stagger new sheets
                memo0.Text  += blank.ToString();
                offset = memo0.Text.Length;
            }

            memo0.Text += memo1.Text; 

            if (memo1.Controls.Count > 0)
            {
                ListBox memo = (ListBox) memo1.Controls[0];
                // A selected row is copied alone; with no selection every row is copied.
                if (memo.SelectedIndex != -1)
                    contents.AppendLine(memo.Items[memo.SelectedIndex].ToString());
                else
                    for (int i = 0; i < memo.Items.Count; i++)
                        contents.AppendLine(memo.Items[i].ToString());
            }
            contents.AppendLine(string.Empty);

            memo0.Text += contents.ToString();

            ScrOutput.setdelta(memo0);
            // The caret goes one past the start of the new text; for an empty target that is
            // position 1.
            memo0.Select(offset + 1, 0);       // get us close to deltamark

            // The view switches to the first page before the copied page is removed from the tab
            // control.
            tabControl.SelectedIndex = 0;      // Switch into Form1
            curTab = (TabPage) tpg;
            tabControl.TabPages.Remove(curTab);          // remove copied sheet
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Removes whichever page is currently selected in the shared tab control.
            tabControl.TabPages.Remove(tabControl.SelectedTab);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The order of the Controls.Add calls sets richTextBox1 as Controls[0], which
        /// setClickEvents and the resize handler depend on.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TORLALIATabSheet));
            this.panel1 = new System.Windows.Forms.Panel();
            this.CloseButton = new System.Windows.Forms.Button();
            this.CopyButton = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.CloseButton);
            this.panel1.Controls.Add(this.CopyButton);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // CloseButton
            // 
            this.CloseButton.AccessibleDescription = null;
            this.CloseButton.AccessibleName = null;
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.BackgroundImage = null;
            this.CloseButton.Font = null;
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // CopyButton
            // 
            this.CopyButton.AccessibleDescription = null;
            this.CopyButton.AccessibleName = null;
            resources.ApplyResources(this.CopyButton, "CopyButton");
            this.CopyButton.BackgroundImage = null;
            this.CopyButton.Font = null;
            this.CopyButton.Name = "CopyButton";
            this.CopyButton.UseVisualStyleBackColor = true;
            this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.AccessibleDescription = null;
            this.richTextBox1.AccessibleName = null;
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox1.BackgroundImage = null;
            this.richTextBox1.Font = null;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            // 
            // TORLALIATabSheet
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.panel1);
            this.Font = null;
            this.Name = "TORLALIATabSheet";
            this.Load += new System.EventHandler(this.TORLALIATabSheet_Load);
            this.SizeChanged += new System.EventHandler(this.TORLALIATabSheet_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        private Panel panel1;
        private Button CopyButton;
        private Button CloseButton;
        private RichTextBox richTextBox1;
    }
}
