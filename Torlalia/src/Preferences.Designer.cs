namespace Torlalia
{
    partial class Preferences
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Preferences));
            this.Tempgb = new System.Windows.Forms.GroupBox();
            this.Krb = new System.Windows.Forms.RadioButton();
            this.Rrb = new System.Windows.Forms.RadioButton();
            this.Crb = new System.Windows.Forms.RadioButton();
            this.Frb = new System.Windows.Forms.RadioButton();
            this.Pressgb = new System.Windows.Forms.GroupBox();
            this.atmrb = new System.Windows.Forms.RadioButton();
            this.barrb = new System.Windows.Forms.RadioButton();
            this.kgfcm2rb = new System.Windows.Forms.RadioButton();
            this.MParb = new System.Windows.Forms.RadioButton();
            this.kParb = new System.Windows.Forms.RadioButton();
            this.psirb = new System.Windows.Forms.RadioButton();
            this.Capacitygb = new System.Windows.Forms.GroupBox();
            this.lbmminrb = new System.Windows.Forms.RadioButton();
            this.kWrb = new System.Windows.Forms.RadioButton();
            this.kcalhrb = new System.Windows.Forms.RadioButton();
            this.kJhrb = new System.Windows.Forms.RadioButton();
            this.Btuminrb = new System.Windows.Forms.RadioButton();
            this.Btuhrb = new System.Windows.Forms.RadioButton();
            this.tonsrb = new System.Windows.Forms.RadioButton();
            this.PressBasisgb = new System.Windows.Forms.GroupBox();
            this.gaugerb = new System.Windows.Forms.RadioButton();
            this.absoluterb = new System.Windows.Forms.RadioButton();
            this.Lengthgb = new System.Windows.Forms.GroupBox();
            this.metermmrb = new System.Windows.Forms.RadioButton();
            this.ftinrb = new System.Windows.Forms.RadioButton();
            this.Volumegb = new System.Windows.Forms.GroupBox();
            this.cm3grb = new System.Windows.Forms.RadioButton();
            this.m3kgrb = new System.Windows.Forms.RadioButton();
            this.Lmolrb = new System.Windows.Forms.RadioButton();
            this.ft3lbmrb = new System.Windows.Forms.RadioButton();
            this.Enthalpygb = new System.Windows.Forms.GroupBox();
            this.kcalkgrb = new System.Windows.Forms.RadioButton();
            this.kJkgrb = new System.Windows.Forms.RadioButton();
            this.Jmolrb = new System.Windows.Forms.RadioButton();
            this.Btulbmrb = new System.Windows.Forms.RadioButton();
            this.Entropygb = new System.Windows.Forms.GroupBox();
            this.kcalkgKrb = new System.Windows.Forms.RadioButton();
            this.kJkgKrb = new System.Windows.Forms.RadioButton();
            this.JmolKrb = new System.Windows.Forms.RadioButton();
            this.BtulbmRrb = new System.Windows.Forms.RadioButton();
            this.Viscositygb = new System.Windows.Forms.GroupBox();
            this.cPrb = new System.Windows.Forms.RadioButton();
            this.Pasrb = new System.Windows.Forms.RadioButton();
            this.kgfscm2rb = new System.Windows.Forms.RadioButton();
            this.lbmhftrb = new System.Windows.Forms.RadioButton();
            this.lbfsft2rb = new System.Windows.Forms.RadioButton();
            this.Cancelbutton = new System.Windows.Forms.Button();
            this.OKbutton = new System.Windows.Forms.Button();
            this.TEVTypeSelectionsgb = new System.Windows.Forms.GroupBox();
            this.TEVTypePrefbutton = new System.Windows.Forms.Button();
            this.AllowPgmSelcb = new System.Windows.Forms.CheckBox();
            this.UseNISTcb = new System.Windows.Forms.CheckBox();
            this.SaveConfigcb = new System.Windows.Forms.CheckBox();
            this.Tempgb.SuspendLayout();
            this.Pressgb.SuspendLayout();
            this.Capacitygb.SuspendLayout();
            this.PressBasisgb.SuspendLayout();
            this.Lengthgb.SuspendLayout();
            this.Volumegb.SuspendLayout();
            this.Enthalpygb.SuspendLayout();
            this.Entropygb.SuspendLayout();
            this.Viscositygb.SuspendLayout();
            this.TEVTypeSelectionsgb.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tempgb
            // 
            this.Tempgb.Controls.Add(this.Krb);
            this.Tempgb.Controls.Add(this.Rrb);
            this.Tempgb.Controls.Add(this.Crb);
            this.Tempgb.Controls.Add(this.Frb);
            resources.ApplyResources(this.Tempgb, "Tempgb");
            this.Tempgb.Name = "Tempgb";
            this.Tempgb.TabStop = false;
            // 
            // Krb
            // 
            resources.ApplyResources(this.Krb, "Krb");
            this.Krb.Name = "Krb";
            this.Krb.UseVisualStyleBackColor = true;
            // 
            // Rrb
            // 
            resources.ApplyResources(this.Rrb, "Rrb");
            this.Rrb.Name = "Rrb";
            this.Rrb.UseVisualStyleBackColor = true;
            // 
            // Crb
            // 
            resources.ApplyResources(this.Crb, "Crb");
            this.Crb.Name = "Crb";
            this.Crb.UseVisualStyleBackColor = true;
            // 
            // Frb
            // 
            resources.ApplyResources(this.Frb, "Frb");
            this.Frb.Name = "Frb";
            this.Frb.TabStop = true;
            this.Frb.UseVisualStyleBackColor = true;
            // 
            // Pressgb
            // 
            this.Pressgb.Controls.Add(this.atmrb);
            this.Pressgb.Controls.Add(this.barrb);
            this.Pressgb.Controls.Add(this.kgfcm2rb);
            this.Pressgb.Controls.Add(this.MParb);
            this.Pressgb.Controls.Add(this.kParb);
            this.Pressgb.Controls.Add(this.psirb);
            resources.ApplyResources(this.Pressgb, "Pressgb");
            this.Pressgb.Name = "Pressgb";
            this.Pressgb.TabStop = false;
            // 
            // atmrb
            // 
            resources.ApplyResources(this.atmrb, "atmrb");
            this.atmrb.Name = "atmrb";
            this.atmrb.UseVisualStyleBackColor = true;
            this.atmrb.Click += new System.EventHandler(this.atmrb_Click);
            // 
            // barrb
            // 
            resources.ApplyResources(this.barrb, "barrb");
            this.barrb.Name = "barrb";
            this.barrb.UseVisualStyleBackColor = true;
            this.barrb.Click += new System.EventHandler(this.barrb_Click);
            // 
            // kgfcm2rb
            // 
            resources.ApplyResources(this.kgfcm2rb, "kgfcm2rb");
            this.kgfcm2rb.Name = "kgfcm2rb";
            this.kgfcm2rb.UseVisualStyleBackColor = true;
            this.kgfcm2rb.Click += new System.EventHandler(this.kgfcm2rb_Click);
            // 
            // MParb
            // 
            resources.ApplyResources(this.MParb, "MParb");
            this.MParb.Name = "MParb";
            this.MParb.UseVisualStyleBackColor = true;
            this.MParb.Click += new System.EventHandler(this.MParb_Click);
            // 
            // kParb
            // 
            resources.ApplyResources(this.kParb, "kParb");
            this.kParb.Name = "kParb";
            this.kParb.UseVisualStyleBackColor = true;
            this.kParb.Click += new System.EventHandler(this.kParb_Click);
            // 
            // psirb
            // 
            resources.ApplyResources(this.psirb, "psirb");
            this.psirb.Name = "psirb";
            this.psirb.TabStop = true;
            this.psirb.UseVisualStyleBackColor = true;
            this.psirb.Click += new System.EventHandler(this.psirb_Click);
            // 
            // Capacitygb
            // 
            this.Capacitygb.Controls.Add(this.lbmminrb);
            this.Capacitygb.Controls.Add(this.kWrb);
            this.Capacitygb.Controls.Add(this.kcalhrb);
            this.Capacitygb.Controls.Add(this.kJhrb);
            this.Capacitygb.Controls.Add(this.Btuminrb);
            this.Capacitygb.Controls.Add(this.Btuhrb);
            this.Capacitygb.Controls.Add(this.tonsrb);
            resources.ApplyResources(this.Capacitygb, "Capacitygb");
            this.Capacitygb.Name = "Capacitygb";
            this.Capacitygb.TabStop = false;
            // 
            // lbmminrb
            // 
            resources.ApplyResources(this.lbmminrb, "lbmminrb");
            this.lbmminrb.Name = "lbmminrb";
            this.lbmminrb.UseVisualStyleBackColor = true;
            // 
            // kWrb
            // 
            resources.ApplyResources(this.kWrb, "kWrb");
            this.kWrb.Name = "kWrb";
            this.kWrb.UseVisualStyleBackColor = true;
            // 
            // kcalhrb
            // 
            resources.ApplyResources(this.kcalhrb, "kcalhrb");
            this.kcalhrb.Name = "kcalhrb";
            this.kcalhrb.UseVisualStyleBackColor = true;
            // 
            // kJhrb
            // 
            resources.ApplyResources(this.kJhrb, "kJhrb");
            this.kJhrb.Name = "kJhrb";
            this.kJhrb.UseVisualStyleBackColor = true;
            // 
            // Btuminrb
            // 
            resources.ApplyResources(this.Btuminrb, "Btuminrb");
            this.Btuminrb.Name = "Btuminrb";
            this.Btuminrb.UseVisualStyleBackColor = true;
            // 
            // Btuhrb
            // 
            resources.ApplyResources(this.Btuhrb, "Btuhrb");
            this.Btuhrb.Name = "Btuhrb";
            this.Btuhrb.UseVisualStyleBackColor = true;
            // 
            // tonsrb
            // 
            resources.ApplyResources(this.tonsrb, "tonsrb");
            this.tonsrb.Name = "tonsrb";
            this.tonsrb.TabStop = true;
            this.tonsrb.UseVisualStyleBackColor = true;
            // 
            // PressBasisgb
            // 
            this.PressBasisgb.Controls.Add(this.gaugerb);
            this.PressBasisgb.Controls.Add(this.absoluterb);
            resources.ApplyResources(this.PressBasisgb, "PressBasisgb");
            this.PressBasisgb.Name = "PressBasisgb";
            this.PressBasisgb.TabStop = false;
            // 
            // gaugerb
            // 
            resources.ApplyResources(this.gaugerb, "gaugerb");
            this.gaugerb.Name = "gaugerb";
            this.gaugerb.TabStop = true;
            this.gaugerb.UseVisualStyleBackColor = true;
            // 
            // absoluterb
            // 
            resources.ApplyResources(this.absoluterb, "absoluterb");
            this.absoluterb.Name = "absoluterb";
            this.absoluterb.UseVisualStyleBackColor = true;
            // 
            // Lengthgb
            // 
            this.Lengthgb.Controls.Add(this.metermmrb);
            this.Lengthgb.Controls.Add(this.ftinrb);
            resources.ApplyResources(this.Lengthgb, "Lengthgb");
            this.Lengthgb.Name = "Lengthgb";
            this.Lengthgb.TabStop = false;
            // 
            // metermmrb
            // 
            resources.ApplyResources(this.metermmrb, "metermmrb");
            this.metermmrb.Name = "metermmrb";
            this.metermmrb.UseVisualStyleBackColor = true;
            // 
            // ftinrb
            // 
            resources.ApplyResources(this.ftinrb, "ftinrb");
            this.ftinrb.Name = "ftinrb";
            this.ftinrb.TabStop = true;
            this.ftinrb.UseVisualStyleBackColor = true;
            // 
            // Volumegb
            // 
            this.Volumegb.Controls.Add(this.cm3grb);
            this.Volumegb.Controls.Add(this.m3kgrb);
            this.Volumegb.Controls.Add(this.Lmolrb);
            this.Volumegb.Controls.Add(this.ft3lbmrb);
            resources.ApplyResources(this.Volumegb, "Volumegb");
            this.Volumegb.Name = "Volumegb";
            this.Volumegb.TabStop = false;
            // 
            // cm3grb
            // 
            resources.ApplyResources(this.cm3grb, "cm3grb");
            this.cm3grb.Name = "cm3grb";
            this.cm3grb.UseVisualStyleBackColor = true;
            // 
            // m3kgrb
            // 
            resources.ApplyResources(this.m3kgrb, "m3kgrb");
            this.m3kgrb.Name = "m3kgrb";
            this.m3kgrb.UseVisualStyleBackColor = true;
            // 
            // Lmolrb
            // 
            resources.ApplyResources(this.Lmolrb, "Lmolrb");
            this.Lmolrb.Name = "Lmolrb";
            this.Lmolrb.UseVisualStyleBackColor = true;
            // 
            // ft3lbmrb
            // 
            resources.ApplyResources(this.ft3lbmrb, "ft3lbmrb");
            this.ft3lbmrb.Name = "ft3lbmrb";
            this.ft3lbmrb.TabStop = true;
            this.ft3lbmrb.UseVisualStyleBackColor = true;
            // 
            // Enthalpygb
            // 
            this.Enthalpygb.Controls.Add(this.kcalkgrb);
            this.Enthalpygb.Controls.Add(this.kJkgrb);
            this.Enthalpygb.Controls.Add(this.Jmolrb);
            this.Enthalpygb.Controls.Add(this.Btulbmrb);
            resources.ApplyResources(this.Enthalpygb, "Enthalpygb");
            this.Enthalpygb.Name = "Enthalpygb";
            this.Enthalpygb.TabStop = false;
            // 
            // kcalkgrb
            // 
            resources.ApplyResources(this.kcalkgrb, "kcalkgrb");
            this.kcalkgrb.Name = "kcalkgrb";
            this.kcalkgrb.UseVisualStyleBackColor = true;
            // 
            // kJkgrb
            // 
            resources.ApplyResources(this.kJkgrb, "kJkgrb");
            this.kJkgrb.Name = "kJkgrb";
            this.kJkgrb.UseVisualStyleBackColor = true;
            // 
            // Jmolrb
            // 
            resources.ApplyResources(this.Jmolrb, "Jmolrb");
            this.Jmolrb.Name = "Jmolrb";
            this.Jmolrb.UseVisualStyleBackColor = true;
            // 
            // Btulbmrb
            // 
            resources.ApplyResources(this.Btulbmrb, "Btulbmrb");
            this.Btulbmrb.Name = "Btulbmrb";
            this.Btulbmrb.TabStop = true;
            this.Btulbmrb.UseVisualStyleBackColor = true;
            // 
            // Entropygb
            // 
            this.Entropygb.Controls.Add(this.kcalkgKrb);
            this.Entropygb.Controls.Add(this.kJkgKrb);
            this.Entropygb.Controls.Add(this.JmolKrb);
            this.Entropygb.Controls.Add(this.BtulbmRrb);
            resources.ApplyResources(this.Entropygb, "Entropygb");
            this.Entropygb.Name = "Entropygb";
            this.Entropygb.TabStop = false;
            // 
            // kcalkgKrb
            // 
            resources.ApplyResources(this.kcalkgKrb, "kcalkgKrb");
            this.kcalkgKrb.Name = "kcalkgKrb";
            this.kcalkgKrb.UseVisualStyleBackColor = true;
            // 
            // kJkgKrb
            // 
            resources.ApplyResources(this.kJkgKrb, "kJkgKrb");
            this.kJkgKrb.Name = "kJkgKrb";
            this.kJkgKrb.UseVisualStyleBackColor = true;
            // 
            // JmolKrb
            // 
            resources.ApplyResources(this.JmolKrb, "JmolKrb");
            this.JmolKrb.Name = "JmolKrb";
            this.JmolKrb.UseVisualStyleBackColor = true;
            // 
            // BtulbmRrb
            // 
            resources.ApplyResources(this.BtulbmRrb, "BtulbmRrb");
            this.BtulbmRrb.Name = "BtulbmRrb";
            this.BtulbmRrb.TabStop = true;
            this.BtulbmRrb.UseVisualStyleBackColor = true;
            // 
            // Viscositygb
            // 
            this.Viscositygb.Controls.Add(this.cPrb);
            this.Viscositygb.Controls.Add(this.Pasrb);
            this.Viscositygb.Controls.Add(this.kgfscm2rb);
            this.Viscositygb.Controls.Add(this.lbmhftrb);
            this.Viscositygb.Controls.Add(this.lbfsft2rb);
            resources.ApplyResources(this.Viscositygb, "Viscositygb");
            this.Viscositygb.Name = "Viscositygb";
            this.Viscositygb.TabStop = false;
            // 
            // cPrb
            // 
            resources.ApplyResources(this.cPrb, "cPrb");
            this.cPrb.Name = "cPrb";
            this.cPrb.UseVisualStyleBackColor = true;
            // 
            // Pasrb
            // 
            resources.ApplyResources(this.Pasrb, "Pasrb");
            this.Pasrb.Name = "Pasrb";
            this.Pasrb.UseVisualStyleBackColor = true;
            // 
            // kgfscm2rb
            // 
            resources.ApplyResources(this.kgfscm2rb, "kgfscm2rb");
            this.kgfscm2rb.Name = "kgfscm2rb";
            this.kgfscm2rb.UseVisualStyleBackColor = true;
            // 
            // lbmhftrb
            // 
            resources.ApplyResources(this.lbmhftrb, "lbmhftrb");
            this.lbmhftrb.Name = "lbmhftrb";
            this.lbmhftrb.UseVisualStyleBackColor = true;
            // 
            // lbfsft2rb
            // 
            resources.ApplyResources(this.lbfsft2rb, "lbfsft2rb");
            this.lbfsft2rb.Name = "lbfsft2rb";
            this.lbfsft2rb.TabStop = true;
            this.lbfsft2rb.UseVisualStyleBackColor = true;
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
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // TEVTypeSelectionsgb
            // 
            this.TEVTypeSelectionsgb.Controls.Add(this.TEVTypePrefbutton);
            this.TEVTypeSelectionsgb.Controls.Add(this.AllowPgmSelcb);
            resources.ApplyResources(this.TEVTypeSelectionsgb, "TEVTypeSelectionsgb");
            this.TEVTypeSelectionsgb.Name = "TEVTypeSelectionsgb";
            this.TEVTypeSelectionsgb.TabStop = false;
            // 
            // TEVTypePrefbutton
            // 
            resources.ApplyResources(this.TEVTypePrefbutton, "TEVTypePrefbutton");
            this.TEVTypePrefbutton.Name = "TEVTypePrefbutton";
            this.TEVTypePrefbutton.UseVisualStyleBackColor = true;
            this.TEVTypePrefbutton.Click += new System.EventHandler(this.TEVTypePrefbutton_Click);
            // 
            // AllowPgmSelcb
            // 
            resources.ApplyResources(this.AllowPgmSelcb, "AllowPgmSelcb");
            this.AllowPgmSelcb.Name = "AllowPgmSelcb";
            this.AllowPgmSelcb.UseVisualStyleBackColor = true;
            this.AllowPgmSelcb.Click += new System.EventHandler(this.AllowPgmSelcb_Click);
            // 
            // UseNISTcb
            // 
            resources.ApplyResources(this.UseNISTcb, "UseNISTcb");
            this.UseNISTcb.Name = "UseNISTcb";
            this.UseNISTcb.UseVisualStyleBackColor = true;
            this.UseNISTcb.Click += new System.EventHandler(this.UseNISTcb_Click);
            // 
            // SaveConfigcb
            // 
            resources.ApplyResources(this.SaveConfigcb, "SaveConfigcb");
            this.SaveConfigcb.Name = "SaveConfigcb";
            this.SaveConfigcb.UseVisualStyleBackColor = true;
            // 
            // Preferences
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UseNISTcb);
            this.Controls.Add(this.SaveConfigcb);
            this.Controls.Add(this.TEVTypeSelectionsgb);
            this.Controls.Add(this.Cancelbutton);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.Viscositygb);
            this.Controls.Add(this.Entropygb);
            this.Controls.Add(this.Enthalpygb);
            this.Controls.Add(this.Volumegb);
            this.Controls.Add(this.Lengthgb);
            this.Controls.Add(this.PressBasisgb);
            this.Controls.Add(this.Capacitygb);
            this.Controls.Add(this.Pressgb);
            this.Controls.Add(this.Tempgb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Preferences";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Preferences_Load);
            this.Tempgb.ResumeLayout(false);
            this.Tempgb.PerformLayout();
            this.Pressgb.ResumeLayout(false);
            this.Pressgb.PerformLayout();
            this.Capacitygb.ResumeLayout(false);
            this.Capacitygb.PerformLayout();
            this.PressBasisgb.ResumeLayout(false);
            this.PressBasisgb.PerformLayout();
            this.Lengthgb.ResumeLayout(false);
            this.Lengthgb.PerformLayout();
            this.Volumegb.ResumeLayout(false);
            this.Volumegb.PerformLayout();
            this.Enthalpygb.ResumeLayout(false);
            this.Enthalpygb.PerformLayout();
            this.Entropygb.ResumeLayout(false);
            this.Entropygb.PerformLayout();
            this.Viscositygb.ResumeLayout(false);
            this.Viscositygb.PerformLayout();
            this.TEVTypeSelectionsgb.ResumeLayout(false);
            this.TEVTypeSelectionsgb.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox Tempgb;
        private System.Windows.Forms.RadioButton Crb;
        private System.Windows.Forms.RadioButton Frb;
        private System.Windows.Forms.RadioButton Krb;
        private System.Windows.Forms.RadioButton Rrb;
        private System.Windows.Forms.GroupBox Pressgb;
        private System.Windows.Forms.RadioButton kgfcm2rb;
        private System.Windows.Forms.RadioButton MParb;
        private System.Windows.Forms.RadioButton kParb;
        private System.Windows.Forms.RadioButton psirb;
        private System.Windows.Forms.RadioButton barrb;
        private System.Windows.Forms.RadioButton atmrb;
        private System.Windows.Forms.GroupBox Capacitygb;
        private System.Windows.Forms.RadioButton kWrb;
        private System.Windows.Forms.RadioButton kcalhrb;
        private System.Windows.Forms.RadioButton kJhrb;
        private System.Windows.Forms.RadioButton Btuminrb;
        private System.Windows.Forms.RadioButton Btuhrb;
        private System.Windows.Forms.RadioButton tonsrb;
        private System.Windows.Forms.RadioButton lbmminrb;
        private System.Windows.Forms.GroupBox PressBasisgb;
        private System.Windows.Forms.RadioButton gaugerb;
        private System.Windows.Forms.RadioButton absoluterb;
        private System.Windows.Forms.GroupBox Lengthgb;
        private System.Windows.Forms.RadioButton metermmrb;
        private System.Windows.Forms.RadioButton ftinrb;
        private System.Windows.Forms.GroupBox Volumegb;
        private System.Windows.Forms.RadioButton cm3grb;
        private System.Windows.Forms.RadioButton m3kgrb;
        private System.Windows.Forms.RadioButton Lmolrb;
        private System.Windows.Forms.RadioButton ft3lbmrb;
        private System.Windows.Forms.GroupBox Enthalpygb;
        private System.Windows.Forms.RadioButton kcalkgrb;
        private System.Windows.Forms.RadioButton kJkgrb;
        private System.Windows.Forms.RadioButton Jmolrb;
        private System.Windows.Forms.RadioButton Btulbmrb;
        private System.Windows.Forms.GroupBox Entropygb;
        private System.Windows.Forms.RadioButton kcalkgKrb;
        private System.Windows.Forms.RadioButton kJkgKrb;
        private System.Windows.Forms.RadioButton JmolKrb;
        private System.Windows.Forms.RadioButton BtulbmRrb;
        private System.Windows.Forms.GroupBox Viscositygb;
        private System.Windows.Forms.RadioButton Pasrb;
        private System.Windows.Forms.RadioButton kgfscm2rb;
        private System.Windows.Forms.RadioButton lbmhftrb;
        private System.Windows.Forms.RadioButton lbfsft2rb;
        private System.Windows.Forms.RadioButton cPrb;
        private System.Windows.Forms.Button Cancelbutton;
        private System.Windows.Forms.Button OKbutton;
        private System.Windows.Forms.GroupBox TEVTypeSelectionsgb;
        private System.Windows.Forms.Button TEVTypePrefbutton;
        private System.Windows.Forms.CheckBox AllowPgmSelcb;
        private System.Windows.Forms.CheckBox UseNISTcb;
        private System.Windows.Forms.CheckBox SaveConfigcb;
    }
}
