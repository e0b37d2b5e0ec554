/*
 * Edits a reference name plus temperature and pressure range strings held in a shared Tpcproc. The
 * caller's ptype letter selects the caption and is passed to tprangeinp. Only the reference box is
 * checked on Leave. The ranges are checked only when OK closes the dialog, and they are written
 * back to PgmData only if tprangeinp accepts them. A rejected input cancels the close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Torlalia.Properties;

namespace Torlalia
{
	/// <summary>
	/// Summary description for RefTDPDialog.
	/// </summary>
	public partial class RefTDPDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button Cancelbutton;
		private System.Windows.Forms.Button OKbutton;
		private System.Windows.Forms.Label lTDPinstr3;
		private System.Windows.Forms.Label lTDPinstr2;
		private System.Windows.Forms.Label lTDPinstr1;
		public System.Windows.Forms.TextBox eTDPprange;
		private System.Windows.Forms.Label lTDPprange;
		public System.Windows.Forms.TextBox eTDPtrange;
		private System.Windows.Forms.Label lTDPtrange;
		private System.Windows.Forms.Label lTDPref;
		private System.Windows.Forms.Label R;
		public System.Windows.Forms.TextBox eTDPref;

		private System.ComponentModel.IContainer components;
		private Tpcproc PgmData;

		private bool errflag;
		/// <summary>
		/// 'B' and 'b' each select their own caption and are passed to tprangeinp; any other letter
		/// leaves the caption empty.
		/// </summary>
		private char ptype;

		public RefTDPDialog(Tpcproc PgmData , char ptype)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.PgmData = PgmData;
			this.ptype = ptype;
		}

		private void RefTDPDialog_Load(object sender, System.EventArgs e)
		{
			if (ptype == 'B')
				Text = Resources.IDTDP_TDPCAPTION;
			else if (ptype == 'b')
				Text = Resources.IDTDP_TPPCAPTION;
			else
				Text = string.Empty;

			// Each label's designer text is the template passed to fmtstr, with 't' for the
			// temperature label and 'p' for the pressure label.
			lTDPtrange.Text = PgmData.fmtstr(lTDPtrange.Text, 't');
			lTDPprange.Text = PgmData.fmtstr(lTDPprange.Text, 'p');

			// initialize text boxes to data in PgmData
			eTDPref.Text = PgmData.refr;
			eTDPtrange.Text = PgmData.tdptrange;
			eTDPprange.Text = PgmData.tdpprange;
		
		}

		private void RefTDPDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// check text boxes for validity when close called from OK butn		// 17Mar2005
			// Keep calling the event handlers in order until all have been checked	// 17Mar2005
			if (OKbutton.ContainsFocus == false && this.DialogResult != DialogResult.Cancel)
			{
				// Enter pressed in a text box fires the AcceptButton without focusing OK. The
				// close is refused and focus moves on, which raises the reference box's Leave
				// check if that box is the one being left.
				e.Cancel = true;	// focus leave event causes problems, so prevent closing
				GetNextControl(ActiveControl, true).Focus();
			}
			else
			if (this.DialogResult != DialogResult.Cancel)
			{
				// The ranges are checked only if the reference name passes. tprangeinp gets the
				// raw box texts and ptype; on failure ERR_TPRANGE is shown and focus goes to the
				// temperature range box.
				eTDPref_Leave(sender, e);
				if (errflag == false)
				{
					// 'B'-> TDP , 'b' -> TPP used as an argument to tprangeinp

					if (!PgmData.tprangeinp(eTDPtrange.Text,eTDPprange.Text,ptype)) {
						MessageBox.Show(this, Resources.ERR_TPRANGE,
							Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						errflag = true;
						eTDPtrange.Focus();
					}
					else
					{		// these values are what is to be printed in the report
						// Because these are set only after tprangeinp accepts the texts, a
						// rejected range leaves the earlier strings in PgmData.
						PgmData.tdptrange = eTDPtrange.Text;							// 13Jul2016
						PgmData.tdpprange = eTDPprange.Text;
					}
				}
				
				if (errflag)
				{
					e.Cancel = true;
				}
			}
		}			// RefTDPDialog_FormClosing

		private void eTDPref_Leave(object sender, System.EventArgs e)
		{
			// Skipped while focus is on Cancel, so cancelling shows no error box.
			if (Cancelbutton.ContainsFocus == false)
			{
				errflag = false;
				// refr is updated before the check, so a rejected name still stays there; tpcref
				// and tpcrefstr both use the NISTcalcs setting.
				PgmData.refr = eTDPref.Text;
				if (!RefProp.tpcref(PgmData.rpin.allref(PgmData.refr),PgmData.NISTcalcs))
				{
					MessageBox.Show(this, Resources.ERR_VALIDREF + RefProp.tpcrefstr(PgmData.NISTcalcs),
												Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					errflag = true;
					eTDPref.Focus();
				}
			}
		}			// eTDPref_Leave

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RefTDPDialog));
			this.Cancelbutton = new System.Windows.Forms.Button();
			this.OKbutton = new System.Windows.Forms.Button();
			this.lTDPinstr3 = new System.Windows.Forms.Label();
			this.lTDPinstr2 = new System.Windows.Forms.Label();
			this.lTDPinstr1 = new System.Windows.Forms.Label();
			this.eTDPprange = new System.Windows.Forms.TextBox();
			this.lTDPprange = new System.Windows.Forms.Label();
			this.eTDPtrange = new System.Windows.Forms.TextBox();
			this.lTDPtrange = new System.Windows.Forms.Label();
			this.lTDPref = new System.Windows.Forms.Label();
			this.R = new System.Windows.Forms.Label();
			this.eTDPref = new System.Windows.Forms.TextBox();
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
			// lTDPinstr3
			// 
			this.lTDPinstr3.AccessibleDescription = null;
			this.lTDPinstr3.AccessibleName = null;
			resources.ApplyResources(this.lTDPinstr3, "lTDPinstr3");
			this.lTDPinstr3.Font = null;
			this.lTDPinstr3.Name = "lTDPinstr3";
			// 
			// lTDPinstr2
			// 
			this.lTDPinstr2.AccessibleDescription = null;
			this.lTDPinstr2.AccessibleName = null;
			resources.ApplyResources(this.lTDPinstr2, "lTDPinstr2");
			this.lTDPinstr2.Font = null;
			this.lTDPinstr2.Name = "lTDPinstr2";
			// 
			// lTDPinstr1
			// 
			this.lTDPinstr1.AccessibleDescription = null;
			this.lTDPinstr1.AccessibleName = null;
			resources.ApplyResources(this.lTDPinstr1, "lTDPinstr1");
			this.lTDPinstr1.Font = null;
			this.lTDPinstr1.Name = "lTDPinstr1";
			// 
			// eTDPprange
			// 
			this.eTDPprange.AccessibleDescription = null;
			this.eTDPprange.AccessibleName = null;
			resources.ApplyResources(this.eTDPprange, "eTDPprange");
			this.eTDPprange.BackColor = System.Drawing.SystemColors.Control;
			this.eTDPprange.BackgroundImage = null;
			this.eTDPprange.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.eTDPprange.Font = null;
			this.eTDPprange.Name = "eTDPprange";
			// 
			// lTDPprange
			// 
			this.lTDPprange.AccessibleDescription = null;
			this.lTDPprange.AccessibleName = null;
			resources.ApplyResources(this.lTDPprange, "lTDPprange");
			this.lTDPprange.Font = null;
			this.lTDPprange.Name = "lTDPprange";
			// 
			// eTDPtrange
			// 
			this.eTDPtrange.AccessibleDescription = null;
			this.eTDPtrange.AccessibleName = null;
			resources.ApplyResources(this.eTDPtrange, "eTDPtrange");
			this.eTDPtrange.BackColor = System.Drawing.SystemColors.Control;
			this.eTDPtrange.BackgroundImage = null;
			this.eTDPtrange.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.eTDPtrange.Font = null;
			this.eTDPtrange.Name = "eTDPtrange";
			// 
			// lTDPtrange
			// 
			this.lTDPtrange.AccessibleDescription = null;
			this.lTDPtrange.AccessibleName = null;
			resources.ApplyResources(this.lTDPtrange, "lTDPtrange");
			this.lTDPtrange.Font = null;
			this.lTDPtrange.Name = "lTDPtrange";
			// 
			// lTDPref
			// 
			this.lTDPref.AccessibleDescription = null;
			this.lTDPref.AccessibleName = null;
			resources.ApplyResources(this.lTDPref, "lTDPref");
			this.lTDPref.Font = null;
			this.lTDPref.Name = "lTDPref";
			// 
			// R
			// 
			this.R.AccessibleDescription = null;
			this.R.AccessibleName = null;
			resources.ApplyResources(this.R, "R");
			this.R.Font = null;
			this.R.Name = "R";
			// 
			// eTDPref
			// 
			this.eTDPref.AccessibleDescription = null;
			this.eTDPref.AccessibleName = null;
			resources.ApplyResources(this.eTDPref, "eTDPref");
			this.eTDPref.BackColor = System.Drawing.SystemColors.Control;
			this.eTDPref.BackgroundImage = null;
			this.eTDPref.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.eTDPref.Font = null;
			this.eTDPref.Name = "eTDPref";
			this.eTDPref.Leave += new System.EventHandler(this.eTDPref_Leave);
			// 
			// RefTDPDialog
			// 
			this.AcceptButton = this.OKbutton;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.Cancelbutton;
			this.Controls.Add(this.Cancelbutton);
			this.Controls.Add(this.OKbutton);
			this.Controls.Add(this.lTDPinstr3);
			this.Controls.Add(this.lTDPinstr2);
			this.Controls.Add(this.lTDPinstr1);
			this.Controls.Add(this.eTDPprange);
			this.Controls.Add(this.lTDPprange);
			this.Controls.Add(this.eTDPtrange);
			this.Controls.Add(this.lTDPtrange);
			this.Controls.Add(this.lTDPref);
			this.Controls.Add(this.R);
			this.Controls.Add(this.eTDPref);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RefTDPDialog";
			this.Load += new System.EventHandler(this.RefTDPDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RefTDPDialog_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}

}
