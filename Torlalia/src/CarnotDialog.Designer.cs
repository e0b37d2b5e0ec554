namespace Torlalia
{
	using System;
	using System.Windows.Forms;
	
	public partial class CarnotDialog : Form
	{
		// Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		private TORLALIAData PgmData;
		
		public TextBox eCarnotts;
		private Label lCarnotts;
		public TextBox eCarnotie;
		private Label lCarnotie;
		public TextBox eCarnottl;
		private Label lCarnottl;
		private Button Cancelbutton;
		private Button OKbutton;
		public TextBox eCarnottc;
		private Label lCarnottc;
		public TextBox eCarnotte;
		private Label lCarnotte;
		private Label lCarnotref;
		private Label R;
		public TextBox eCarnotref;
		
		private HelpProvider helpProvider1;
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarnotDialog));
			this.eCarnotts = new System.Windows.Forms.TextBox();
			this.lCarnotts = new System.Windows.Forms.Label();
			this.eCarnotie = new System.Windows.Forms.TextBox();
			this.lCarnotie = new System.Windows.Forms.Label();
			this.eCarnottl = new System.Windows.Forms.TextBox();
			this.lCarnottl = new System.Windows.Forms.Label();
			this.Cancelbutton = new System.Windows.Forms.Button();
			this.OKbutton = new System.Windows.Forms.Button();
			this.eCarnottc = new System.Windows.Forms.TextBox();
			this.lCarnottc = new System.Windows.Forms.Label();
			this.eCarnotte = new System.Windows.Forms.TextBox();
			this.lCarnotte = new System.Windows.Forms.Label();
			this.lCarnotref = new System.Windows.Forms.Label();
			this.R = new System.Windows.Forms.Label();
			this.eCarnotref = new System.Windows.Forms.TextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			//
			// eCarnotts
			//
			this.eCarnotts.BackColor = System.Drawing.SystemColors.Control;
			this.eCarnotts.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eCarnotts, "eCarnotts");
			this.eCarnotts.Name = "eCarnotts";
			this.eCarnotts.Leave += new System.EventHandler(this.eCarnotts_Leave);
			//
			// lCarnotts
			//
			resources.ApplyResources(this.lCarnotts, "lCarnotts");
			this.lCarnotts.Name = "lCarnotts";
			//
			// eCarnotie
			//
			this.eCarnotie.BackColor = System.Drawing.SystemColors.Control;
			this.eCarnotie.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eCarnotie, "eCarnotie");
			this.eCarnotie.Name = "eCarnotie";
			this.eCarnotie.Leave += new System.EventHandler(this.eCarnotie_Leave);
			//
			// lCarnotie
			//
			resources.ApplyResources(this.lCarnotie, "lCarnotie");
			this.lCarnotie.Name = "lCarnotie";
			//
			// eCarnottl
			//
			this.eCarnottl.BackColor = System.Drawing.SystemColors.Control;
			this.eCarnottl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eCarnottl, "eCarnottl");
			this.eCarnottl.Name = "eCarnottl";
			this.eCarnottl.Leave += new System.EventHandler(this.eCarnottl_Leave);
			//
			// lCarnottl
			//
			resources.ApplyResources(this.lCarnottl, "lCarnottl");
			this.lCarnottl.Name = "lCarnottl";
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
			// eCarnottc
			//
			this.eCarnottc.BackColor = System.Drawing.SystemColors.Control;
			this.eCarnottc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eCarnottc, "eCarnottc");
			this.eCarnottc.Name = "eCarnottc";
			this.eCarnottc.Leave += new System.EventHandler(this.eCarnottc_Leave);
			//
			// lCarnottc
			//
			resources.ApplyResources(this.lCarnottc, "lCarnottc");
			this.lCarnottc.Name = "lCarnottc";
			//
			// eCarnotte
			//
			this.eCarnotte.BackColor = System.Drawing.SystemColors.Control;
			this.eCarnotte.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eCarnotte, "eCarnotte");
			this.eCarnotte.Name = "eCarnotte";
			this.eCarnotte.Leave += new System.EventHandler(this.eCarnotte_Leave);
			//
			// lCarnotte
			//
			resources.ApplyResources(this.lCarnotte, "lCarnotte");
			this.lCarnotte.Name = "lCarnotte";
			//
			// lCarnotref
			//
			resources.ApplyResources(this.lCarnotref, "lCarnotref");
			this.lCarnotref.Name = "lCarnotref";
			//
			// R
			//
			resources.ApplyResources(this.R, "R");
			this.R.Name = "R";
			//
			// eCarnotref
			//
			this.eCarnotref.BackColor = System.Drawing.SystemColors.Control;
			this.eCarnotref.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eCarnotref, "eCarnotref");
			this.eCarnotref.Name = "eCarnotref";
			this.eCarnotref.Leave += new System.EventHandler(this.eCarnotref_Leave);
			//
			// CarnotDialog
			//
			this.AcceptButton = this.OKbutton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancelbutton;
			this.Controls.Add(this.eCarnotts);
			this.Controls.Add(this.lCarnotts);
			this.Controls.Add(this.eCarnotie);
			this.Controls.Add(this.lCarnotie);
			this.Controls.Add(this.eCarnottl);
			this.Controls.Add(this.lCarnottl);
			this.Controls.Add(this.Cancelbutton);
			this.Controls.Add(this.OKbutton);
			this.Controls.Add(this.eCarnottc);
			this.Controls.Add(this.lCarnottc);
			this.Controls.Add(this.eCarnotte);
			this.Controls.Add(this.lCarnotte);
			this.Controls.Add(this.lCarnotref);
			this.Controls.Add(this.R);
			this.Controls.Add(this.eCarnotref);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CarnotDialog";
			this.Load += new System.EventHandler(this.CarnotDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CarnotDialog_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
