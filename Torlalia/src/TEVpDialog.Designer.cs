namespace Torlalia
{
  partial class TEVpDialog
  {
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( TEVpDialog ) );
      this.eTEVpncap = new System.Windows.Forms.TextBox();
      this.lTEVpncap = new System.Windows.Forms.Label();
      this.eTEVpvtype = new System.Windows.Forms.TextBox();
      this.lTEVpvtype = new System.Windows.Forms.Label();
      this.eTEVptc = new System.Windows.Forms.TextBox();
      this.lTEVptc = new System.Windows.Forms.Label();
      this.eTEVptl = new System.Windows.Forms.TextBox();
      this.lTEVptl = new System.Windows.Forms.Label();
      this.eTEVpecap = new System.Windows.Forms.TextBox();
      this.lTEVpecap = new System.Windows.Forms.Label();
      this.eTEVphspd = new System.Windows.Forms.TextBox();
      this.lTEVphspd = new System.Windows.Forms.Label();
      this.Cancelbutton = new System.Windows.Forms.Button();
      this.OKbutton = new System.Windows.Forms.Button();
      this.eTEVpdpd = new System.Windows.Forms.TextBox();
      this.lTEVpdpd = new System.Windows.Forms.Label();
      this.eTEVpte = new System.Windows.Forms.TextBox();
      this.lTEVpte = new System.Windows.Forms.Label();
      this.lTEVpref = new System.Windows.Forms.Label();
      this.R = new System.Windows.Forms.Label();
      this.eTEVpref = new System.Windows.Forms.TextBox();
      this.eTEVpos = new System.Windows.Forms.TextBox();
      this.lTEVpos = new System.Windows.Forms.Label();
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.SuspendLayout();
      // 
      // eTEVpncap
      // 
      this.eTEVpncap.BackColor = System.Drawing.SystemColors.Control;
      this.eTEVpncap.BorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources( this.eTEVpncap, "eTEVpncap" );
      this.eTEVpncap.Name = "eTEVpncap";
      this.eTEVpncap.Leave += new System.EventHandler( this.eTEVpncap_Leave );
      // 
      // lTEVpncap
      // 
      resources.ApplyResources( this.lTEVpncap, "lTEVpncap" );
      this.lTEVpncap.Name = "lTEVpncap";
      // 
      // eTEVpvtype
      // 
      this.eTEVpvtype.BackColor = System.Drawing.SystemColors.Control;
      this.eTEVpvtype.BorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources( this.eTEVpvtype, "eTEVpvtype" );
      this.eTEVpvtype.Name = "eTEVpvtype";
      this.eTEVpvtype.Leave += new System.EventHandler( this.eTEVpvtype_Leave );
      // 
      // lTEVpvtype
      // 
      resources.ApplyResources( this.lTEVpvtype, "lTEVpvtype" );
      this.lTEVpvtype.Name = "lTEVpvtype";
      // 
      // eTEVptc
      // 
      this.eTEVptc.BackColor = System.Drawing.SystemColors.Control;
      this.eTEVptc.BorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources( this.eTEVptc, "eTEVptc" );
      this.eTEVptc.Name = "eTEVptc";
      this.eTEVptc.Leave += new System.EventHandler( this.eTEVptc_Leave );
      // 
      // lTEVptc
      // 
      resources.ApplyResources( this.lTEVptc, "lTEVptc" );
      this.lTEVptc.Name = "lTEVptc";
      // 
      // eTEVptl
      // 
      this.eTEVptl.BackColor = System.Drawing.SystemColors.Control;
      this.eTEVptl.BorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources( this.eTEVptl, "eTEVptl" );
      this.eTEVptl.Name = "eTEVptl";
      this.eTEVptl.Leave += new System.EventHandler( this.eTEVptl_Leave );
      // 
      // lTEVptl
      // 
      resources.ApplyResources( this.lTEVptl, "lTEVptl" );
      this.lTEVptl.Name = "lTEVptl";
      // 
      // eTEVpecap
      // 
      this.eTEVpecap.BackColor = System.Drawing.SystemColors.Control;
      this.eTEVpecap.BorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources( this.eTEVpecap, "eTEVpecap" );
      this.eTEVpecap.Name = "eTEVpecap";
      this.eTEVpecap.Leave += new System.EventHandler( this.eTEVpecap_Leave );
      // 
      // lTEVpecap
      // 
      resources.ApplyResources( this.lTEVpecap, "lTEVpecap" );
      this.lTEVpecap.Name = "lTEVpecap";
      // 
      // eTEVphspd
      // 
      this.eTEVphspd.BackColor = System.Drawing.SystemColors.Control;
      this.eTEVphspd.BorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources( this.eTEVphspd, "eTEVphspd" );
      this.eTEVphspd.Name = "eTEVphspd";
      this.eTEVphspd.Leave += new System.EventHandler( this.eTEVphspd_Leave );
      // 
      // lTEVphspd
      // 
      resources.ApplyResources( this.lTEVphspd, "lTEVphspd" );
      this.lTEVphspd.Name = "lTEVphspd";
      // 
      // Cancelbutton
      // 
      resources.ApplyResources( this.Cancelbutton, "Cancelbutton" );
      this.Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Cancelbutton.Name = "Cancelbutton";
      // 
      // OKbutton
      // 
      resources.ApplyResources( this.OKbutton, "OKbutton" );
      this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.OKbutton.Name = "OKbutton";
      // 
      // eTEVpdpd
      // 
      this.eTEVpdpd.BackColor = System.Drawing.SystemColors.Control;
      this.eTEVpdpd.BorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources( this.eTEVpdpd, "eTEVpdpd" );
      this.eTEVpdpd.Name = "eTEVpdpd";
      this.eTEVpdpd.Leave += new System.EventHandler( this.eTEVpdpd_Leave );
      // 
      // lTEVpdpd
      // 
      resources.ApplyResources( this.lTEVpdpd, "lTEVpdpd" );
      this.lTEVpdpd.Name = "lTEVpdpd";
      // 
      // eTEVpte
      // 
      this.eTEVpte.BackColor = System.Drawing.SystemColors.Control;
      this.eTEVpte.BorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources( this.eTEVpte, "eTEVpte" );
      this.eTEVpte.Name = "eTEVpte";
      this.eTEVpte.Leave += new System.EventHandler( this.eTEVpte_Leave );
      // 
      // lTEVpte
      // 
      resources.ApplyResources( this.lTEVpte, "lTEVpte" );
      this.lTEVpte.Name = "lTEVpte";
      // 
      // lTEVpref
      // 
      resources.ApplyResources( this.lTEVpref, "lTEVpref" );
      this.lTEVpref.Name = "lTEVpref";
      // 
      // R
      // 
      resources.ApplyResources( this.R, "R" );
      this.R.Name = "R";
      // 
      // eTEVpref
      // 
      this.eTEVpref.BackColor = System.Drawing.SystemColors.Control;
      this.eTEVpref.BorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources( this.eTEVpref, "eTEVpref" );
      this.eTEVpref.Name = "eTEVpref";
      this.eTEVpref.Leave += new System.EventHandler( this.eTEVpref_Leave );
      // 
      // eTEVpos
      // 
      this.eTEVpos.BackColor = System.Drawing.SystemColors.Control;
      this.eTEVpos.BorderStyle = System.Windows.Forms.BorderStyle.None;
      resources.ApplyResources( this.eTEVpos, "eTEVpos" );
      this.eTEVpos.Name = "eTEVpos";
      this.eTEVpos.Leave += new System.EventHandler( this.eTEVpos_Leave );
      // 
      // lTEVpos
      // 
      resources.ApplyResources( this.lTEVpos, "lTEVpos" );
      this.lTEVpos.Name = "lTEVpos";
      // 
      // TEVpDialog
      // 
      this.AcceptButton = this.OKbutton;
      resources.ApplyResources( this, "$this" );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.Cancelbutton;
      this.Controls.Add( this.eTEVpos );
      this.Controls.Add( this.lTEVpos );
      this.Controls.Add( this.eTEVpncap );
      this.Controls.Add( this.lTEVpncap );
      this.Controls.Add( this.eTEVpvtype );
      this.Controls.Add( this.lTEVpvtype );
      this.Controls.Add( this.eTEVptc );
      this.Controls.Add( this.lTEVptc );
      this.Controls.Add( this.eTEVptl );
      this.Controls.Add( this.lTEVptl );
      this.Controls.Add( this.eTEVpecap );
      this.Controls.Add( this.lTEVpecap );
      this.Controls.Add( this.eTEVphspd );
      this.Controls.Add( this.lTEVphspd );
      this.Controls.Add( this.Cancelbutton );
      this.Controls.Add( this.OKbutton );
      this.Controls.Add( this.eTEVpdpd );
      this.Controls.Add( this.lTEVpdpd );
      this.Controls.Add( this.eTEVpte );
      this.Controls.Add( this.lTEVpte );
      this.Controls.Add( this.lTEVpref );
      this.Controls.Add( this.R );
      this.Controls.Add( this.eTEVpref );
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "TEVpDialog";
      this.Load += new System.EventHandler( this.TEVpDialog_Load );
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.TEVpDialog_FormClosing );
      this.ResumeLayout( false );
      this.PerformLayout();

    }
  }
}
