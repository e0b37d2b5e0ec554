/*
 * Turns a pressure typed into ePressure into a saturation temperature string stored in
 * PgmData.ptstr, which is the dialog's only output. Load reformats the label with fmtstr and
 * clears ptstr. FormClosing parses the text and passes it through pi_uc, then looks it up through
 * rpin with NISTtvsp or tvsp as NISTcalcs selects. It passes the result through to_uc and formats
 * it. After Cancel or a failed conversion ptstr is left empty.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

namespace Torlalia
{
	/// <summary>
	/// Summary description for PTConvDialog.
	/// </summary>
	public partial class PTConvDialog : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button Cancelbutton;
        private System.Windows.Forms.Button OKbutton;
        private System.Windows.Forms.Label lPressure;
        public TextBox ePressure;
        


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Shared program object: both handlers read settings and conversions from it, and the
		/// closing handler writes ptstr back into it.
		/// </summary>
		private PRVproc PgmData;
        
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="PgmData">Torlalia data</param>        
        public PTConvDialog(PRVproc PgmData)
        {
				InitializeComponent();
                // Assigned before the form can load; the Load handler dereferences it, so a null
                // argument fails there.
                this.PgmData = PgmData;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PTConvDialog));
         this.Cancelbutton = new System.Windows.Forms.Button();
         this.OKbutton = new System.Windows.Forms.Button();
         this.lPressure = new System.Windows.Forms.Label();
         this.ePressure = new System.Windows.Forms.TextBox();
         this.SuspendLayout();
         // 
         // Cancelbutton
         // 
         this.Cancelbutton.AccessibleDescription = null;
         this.Cancelbutton.AccessibleName = null;
         resources.ApplyResources(this.Cancelbutton, "Cancelbutton");
         this.Cancelbutton.BackgroundImage = null;
         this.Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.Cancelbutton.Font = null;
         this.Cancelbutton.Name = "Cancelbutton";
         // 
         // OKbutton
         // 
         this.OKbutton.AccessibleDescription = null;
         this.OKbutton.AccessibleName = null;
         resources.ApplyResources(this.OKbutton, "OKbutton");
         this.OKbutton.BackgroundImage = null;
         this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.OKbutton.Font = null;
         this.OKbutton.Name = "OKbutton";
         // 
         // lPressure
         // 
         this.lPressure.AccessibleDescription = null;
         this.lPressure.AccessibleName = null;
         resources.ApplyResources(this.lPressure, "lPressure");
         this.lPressure.Font = null;
         this.lPressure.Name = "lPressure";
         // 
         // ePressure
         // 
         this.ePressure.AccessibleDescription = null;
         this.ePressure.AccessibleName = null;
         resources.ApplyResources(this.ePressure, "ePressure");
         this.ePressure.BackColor = System.Drawing.SystemColors.Control;
         this.ePressure.BackgroundImage = null;
         this.ePressure.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.ePressure.Font = null;
         this.ePressure.Name = "ePressure";
         // 
         // PTConvDialog
         // 
         this.AcceptButton = this.OKbutton;
         this.AccessibleDescription = null;
         this.AccessibleName = null;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackgroundImage = null;
         this.CancelButton = this.Cancelbutton;
         this.Controls.Add(this.ePressure);
         this.Controls.Add(this.lPressure);
         this.Controls.Add(this.Cancelbutton);
         this.Controls.Add(this.OKbutton);
         this.Font = null;
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.Icon = null;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "PTConvDialog";
         this.Load += new System.EventHandler(this.PTConvDialog_Load);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PTConvDialog_FormClosing);
         this.ResumeLayout(false);
         this.PerformLayout();

		}
		#endregion


		#region Event handlers
        /// <summary>
        /// Handler for the dialog's Load event
        /// </summary>
        private void PTConvDialog_Load(object sender, System.EventArgs e)
        {
      
            // Clearing ptstr on every load keeps a value from an earlier showing of the dialog
            // from surviving a cancelled or failed conversion.
            lPressure.Text  = PgmData.fmtstr(lPressure.Text,'q');
            ((PRVproc)PgmData).ptstr = string.Empty;

        }
        
        
        /// <summary>
        /// Handler for dialogs FormClosing event
        /// </summary>
        private void PTConvDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
         
            // Assigned only inside the try; the formatting below is reached only when both the
            // parse and the lookup succeed.
            double sattemp;
            
            // Every close other than Cancel produces a result unless the conversion fails, and the
            // dialog never refuses to close. The temperature is written with no decimals, so 12.6
            // becomes "13".
            if (DialogResult != DialogResult.Cancel)    
            {
                try 
            	{
            		double pressure = PgmData.pi_uc(System.Convert.ToDouble(ePressure.Text));

                    if(((PRVproc)PgmData).NISTcalcs)
                        sattemp = ((PRVproc)PgmData).rpin.NISTtvsp(pressure);
                    else
            		    sattemp = ((PRVproc)PgmData).rpin.tvsp(pressure);
                }
               catch (Exception ex) 
               { 
                   // Unparsable pressure or a failed lookup yields no result: ptstr stays empty.
                   MessageBox.Show(this, ex.Message, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                   return;
               }
                
                ((PRVproc)PgmData).ptstr = string.Format("{0 :f0}",
                  PgmData.to_uc(sattemp));
            }
            else ((PRVproc)PgmData).ptstr = string.Empty;
            
        }
		#endregion

	}
}
