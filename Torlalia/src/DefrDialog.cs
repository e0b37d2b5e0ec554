/*
 * Edits a set of inputs held in a shared Solproc: a reference name, three temperatures, a size
 * string and a capacity. Load formats the labels with fmtstr, copies PgmData's strings into the
 * boxes and attaches help topics. Each box's Leave handler writes its text back into PgmData,
 * parses or checks it, and on a rejected input shows a message, sets errflag and puts focus back
 * on that box. When OK closes the dialog, FormClosing runs the handlers again in a fixed order and
 * cancels the close if errflag is set. A Leave handler does nothing while focus is on Cancel.
 */
namespace Torlalia
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
using Torlalia.Properties;
	
	/// <summary>
	/// Summary description for DEFRDialog.
	/// </summary>
	public partial class DefrDialog : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox eDefrts;
		private System.Windows.Forms.Label lDefrts;
		public System.Windows.Forms.TextBox eDefrecap;
		private System.Windows.Forms.Label lDefrecap;
		public System.Windows.Forms.TextBox eDefrvsize;
		private System.Windows.Forms.Label lDefrvsize;
		private System.Windows.Forms.Button Cancelbutton;
		private System.Windows.Forms.Button OKbutton;
		public System.Windows.Forms.TextBox eDefrtl;
		private System.Windows.Forms.Label lDefrtl;
		public System.Windows.Forms.TextBox eDefrte;
		private System.Windows.Forms.Label lDefrte;
		private System.Windows.Forms.Label lDefrref;
		private System.Windows.Forms.Label R;
		public System.Windows.Forms.TextBox eDefrref;
		private System.Windows.Forms.HelpProvider helpProvider1;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Shared data object: read at Load and written by every Leave handler, so it must be
		/// passed in before the form is shown.
		/// </summary>
		private Solproc PgmData;
		/// <summary>
		/// Cleared at the start of each validating handler and set when that handler rejects its
		/// input; FormClosing reads it after each call to decide whether to go on and whether to
		/// cancel the close.
		/// </summary>
		private bool errflag;
		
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefrDialog));
			this.eDefrts = new System.Windows.Forms.TextBox();
			this.lDefrts = new System.Windows.Forms.Label();
			this.eDefrecap = new System.Windows.Forms.TextBox();
			this.lDefrecap = new System.Windows.Forms.Label();
			this.eDefrvsize = new System.Windows.Forms.TextBox();
			this.lDefrvsize = new System.Windows.Forms.Label();
			this.Cancelbutton = new System.Windows.Forms.Button();
			this.OKbutton = new System.Windows.Forms.Button();
			this.eDefrtl = new System.Windows.Forms.TextBox();
			this.lDefrtl = new System.Windows.Forms.Label();
			this.eDefrte = new System.Windows.Forms.TextBox();
			this.lDefrte = new System.Windows.Forms.Label();
			this.lDefrref = new System.Windows.Forms.Label();
			this.R = new System.Windows.Forms.Label();
			this.eDefrref = new System.Windows.Forms.TextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// eDefrts
			// 
			this.eDefrts.BackColor = System.Drawing.SystemColors.Control;
			this.eDefrts.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eDefrts, "eDefrts");
			this.eDefrts.Name = "eDefrts";
			this.eDefrts.Leave += new System.EventHandler(this.eDefrts_Leave);
			// 
			// lDefrts
			// 
			resources.ApplyResources(this.lDefrts, "lDefrts");
			this.lDefrts.Name = "lDefrts";
			// 
			// eDefrecap
			// 
			this.eDefrecap.BackColor = System.Drawing.SystemColors.Control;
			this.eDefrecap.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eDefrecap, "eDefrecap");
			this.eDefrecap.Name = "eDefrecap";
			this.eDefrecap.Leave += new System.EventHandler(this.eDefrecap_Leave);
			// 
			// lDefrecap
			// 
			resources.ApplyResources(this.lDefrecap, "lDefrecap");
			this.lDefrecap.Name = "lDefrecap";
			// 
			// eDefrvsize
			// 
			this.eDefrvsize.BackColor = System.Drawing.SystemColors.Control;
			this.eDefrvsize.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eDefrvsize, "eDefrvsize");
			this.eDefrvsize.Name = "eDefrvsize";
			this.eDefrvsize.Leave += new System.EventHandler(this.eDefrvsize_Leave);
			// 
			// lDefrvsize
			// 
			resources.ApplyResources(this.lDefrvsize, "lDefrvsize");
			this.lDefrvsize.Name = "lDefrvsize";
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
			// eDefrtl
			// 
			this.eDefrtl.BackColor = System.Drawing.SystemColors.Control;
			this.eDefrtl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eDefrtl, "eDefrtl");
			this.eDefrtl.Name = "eDefrtl";
			this.eDefrtl.Leave += new System.EventHandler(this.eDefrtl_Leave);
			// 
			// lDefrtl
			// 
			resources.ApplyResources(this.lDefrtl, "lDefrtl");
			this.lDefrtl.Name = "lDefrtl";
			// 
			// eDefrte
			// 
			this.eDefrte.BackColor = System.Drawing.SystemColors.Control;
			this.eDefrte.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eDefrte, "eDefrte");
			this.eDefrte.Name = "eDefrte";
			this.eDefrte.Leave += new System.EventHandler(this.eDefrte_Leave);
			// 
			// lDefrte
			// 
			resources.ApplyResources(this.lDefrte, "lDefrte");
			this.lDefrte.Name = "lDefrte";
			// 
			// lDefrref
			// 
			resources.ApplyResources(this.lDefrref, "lDefrref");
			this.lDefrref.Name = "lDefrref";
			// 
			// R
			// 
			resources.ApplyResources(this.R, "R");
			this.R.Name = "R";
			// 
			// eDefrref
			// 
			this.eDefrref.BackColor = System.Drawing.SystemColors.Control;
			this.eDefrref.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eDefrref, "eDefrref");
			this.eDefrref.Name = "eDefrref";
			this.eDefrref.Leave += new System.EventHandler(this.eDefrref_Leave);
			// 
			// DefrDialog
			// 
			this.AcceptButton = this.OKbutton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancelbutton;
			this.Controls.Add(this.eDefrts);
			this.Controls.Add(this.lDefrts);
			this.Controls.Add(this.eDefrecap);
			this.Controls.Add(this.lDefrecap);
			this.Controls.Add(this.eDefrvsize);
			this.Controls.Add(this.lDefrvsize);
			this.Controls.Add(this.Cancelbutton);
			this.Controls.Add(this.OKbutton);
			this.Controls.Add(this.eDefrtl);
			this.Controls.Add(this.lDefrtl);
			this.Controls.Add(this.eDefrte);
			this.Controls.Add(this.lDefrte);
			this.Controls.Add(this.lDefrref);
			this.Controls.Add(this.R);
			this.Controls.Add(this.eDefrref);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DefrDialog";
			this.Load += new System.EventHandler(this.DefrDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DefrDialog_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// InitializeComponent only wires handlers that fire later, so storing PgmData after it is
		/// enough for Load and the Leave handlers to use it.
		/// </summary>
		public DefrDialog(Solproc PgmData)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.PgmData = PgmData;
		}

		private void DefrDialog_Load(object sender, System.EventArgs e)
		{
			// Each label's designer text is the template passed to fmtstr along with a kind
			// letter, and the result replaces the label text.
			lDefrte.Text = PgmData.fmtstr(lDefrte.Text, 't');
			lDefrtl.Text = PgmData.fmtstr(lDefrtl.Text, 't');		// limit temperature label
			lDefrts.Text = PgmData.fmtstr(lDefrts.Text, 't');				// solution temperature label
			lDefrecap.Text = PgmData.fmtstr(lDefrecap.Text, 'e');			// capacity label

			// initialize text boxes to data in PgmData
			eDefrref.Text = PgmData.refr;
			eDefrte.Text = PgmData.etempstr;
			eDefrts.Text = PgmData.solvtempstr;
			eDefrtl.Text = PgmData.ltempstr;
			eDefrvsize.Text = PgmData.solstr;
			eDefrecap.Text = PgmData.scapstr;
		
			// The help file is looked for beside the executable; each box gets a TopicId navigator
			// and a keyword holding its topic number, so F1 on a box opens that topic.
			helpProvider1.HelpNamespace = System.IO.Path.GetDirectoryName(Application.ExecutablePath)+"\\Torlalia.chm";
			helpProvider1.SetHelpNavigator(eDefrref, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eDefrte, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eDefrts, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eDefrtl, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eDefrvsize, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eDefrecap, HelpNavigator.TopicId);
			helpProvider1.SetHelpKeyword(eDefrref, "101");
			helpProvider1.SetHelpKeyword(eDefrte, "102");
			helpProvider1.SetHelpKeyword(eDefrts, "118");
			helpProvider1.SetHelpKeyword(eDefrtl, "104");
			helpProvider1.SetHelpKeyword(eDefrvsize, "128");
			helpProvider1.SetHelpKeyword(eDefrecap, "130");
		}

		private void DefrDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// check text boxes for validity when close called from OK butn		// 17Mar2005
			// Keep calling the event handlers in order until all have been checked	// 17Mar2005
			if (OKbutton.ContainsFocus == false && this.DialogResult != DialogResult.Cancel)
			{
				// Reached when Enter fires the AcceptButton while a text box has focus. The close
				// is refused and focus moves to the next control in tab order, which raises the
				// Leave validation of the box being left.
				e.Cancel = true;	// focus leave event causes problems, so prevent closing
				GetNextControl(ActiveControl, true).Focus();
			}
			else
			if (this.DialogResult != DialogResult.Cancel)
			{
				// The chain stops at the first rejected input, so only one message is shown. The
				// evaporator temperature must be parsed before the solution temperature, because
				// the solution check compares against svar.te.
				eDefrref_Leave(sender,e);								// Validate reference name
				if (errflag==false)	
				{
					eDefrte_Leave(sender,e);							// Validate evaporator temperature
					if (errflag==false)
					{
						eDefrts_Leave(sender, e);						// Validate solution temperature
						if (errflag==false)
						{
							// This handler never touches errflag and falls back to a default on
							// bad input, so the check after eDefrvsize_Leave reflects only the
							// size input.
							eDefrtl_Leave(sender, e);						// Validate limit temperature
							eDefrvsize_Leave(sender, e);
							if (errflag==false)
							{
								eDefrecap_Leave(sender, e);				// Validate evaporator capacity
							}
						}
					}
				}
				if (errflag)
				{
					e.Cancel = true;
				}
			}
		}			// DefrDialog_FormClosing


		private void eDefrref_Leave(object sender, System.EventArgs e)
		{
			// Leave also fires when focus moves onto Cancel, and skipping the check then lets the
			// user cancel without an error box.
			if (Cancelbutton.ContainsFocus == false)
			{
				errflag = false;
				// The text goes into PgmData before it is checked, so a rejected name still stays
				// in refr.
				PgmData.refr = eDefrref.Text;
				// The name is expanded by allref and checked by reclref under the NISTcalcs
				// setting; on failure the message appends the text from reclrefstr for the same
				// setting.
				if (!RefProp.reclref(PgmData.rpin.allref(PgmData.refr), PgmData.NISTcalcs))
				{
					MessageBox.Show(this, Resources.ERR_VALIDREF + RefProp.reclrefstr(PgmData.NISTcalcs),
												Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					errflag = true;
					eDefrref.Focus();
				}
			}
		}			// eDefrref_Leave
		

		private void eDefrte_Leave(object sender, System.EventArgs e)
		{
			if (Cancelbutton.ContainsFocus == false)
			{
				errflag = false;
				PgmData.etempstr = eDefrte.Text;
				try
				{
					PgmData.svar.te = PgmData.ti_uc(Convert.ToDouble(PgmData.etempstr));
				}
				catch
				{
					MessageBox.Show(this, Resources.ERR_TE,
												Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					errflag = true;
					eDefrte.Focus();
				}
			}
		}			// eDefrte_Leave


		private void eDefrts_Leave(object sender, System.EventArgs e)
		{
			if (Cancelbutton.ContainsFocus == false)
			{
				errflag = false;
				PgmData.solvtempstr = eDefrts.Text;
				try
				{
					PgmData.svar.ts = PgmData.ti_uc(Convert.ToDouble(PgmData.solvtempstr));
					// After conversion by ti_uc, te = 5 and ts = 3 is rejected, while ts = 5
					// passes because equal values are allowed.
					if (PgmData.svar.ts < PgmData.svar.te)
					{
						MessageBox.Show(this, Resources.ERR_TSLTTE,
													Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						errflag = true;
						eDefrts.Focus();
					}
				}
				catch
				{
					// Unparseable text is not an error: vtempdef fills svar.ts and solvtempstr
					// from svar.te, the box shows that default, and errflag stays false.
					PgmData.vtempdef(out PgmData.svar.ts , out PgmData.solvtempstr , PgmData.svar.te);	// use default
					eDefrts.Text = PgmData.solvtempstr;
				}
			}
		}			// eDefrts_Leave


		private void eDefrtl_Leave(object sender, System.EventArgs e)
		{
			if (Cancelbutton.ContainsFocus == false)
			{
				PgmData.ltempstr = eDefrtl.Text;
				try
				{
					PgmData.svar.tl = PgmData.ti_uc(Convert.ToDouble(PgmData.ltempstr));
				}
				catch
				{
					// As with the solution temperature, bad text gives a default from ltempdef,
					// here called with 0.0, and no message.
					PgmData.ltempdef(ref PgmData.svar.tl, ref PgmData.ltempstr, 0.0);
					eDefrtl.Text = PgmData.ltempstr;
				}
			}
		}			// eDefrtl_Leave


		private void eDefrvsize_Leave(object sender, System.EventArgs e)
		{
			if (Cancelbutton.ContainsFocus == false)
			{
				// An empty box becomes "?" before it is stored in solstr; only defrinp's boolean
				// result decides the error, and the message appends the text from defrs().
				if (string.IsNullOrEmpty(eDefrvsize.Text) )
				{
					eDefrvsize.Text = "?";
				}
				errflag = false;
				PgmData.solstr = eDefrvsize.Text;
				if (!PgmData.defrinp())
				{
					MessageBox.Show(this, Resources.ERR_PRV_SOL + PgmData.defrs(),
												Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					errflag = true;
					eDefrvsize.Focus();
				}
			}
		}			// eDefrvsize_Leave

		private void eDefrecap_Leave(object sender, System.EventArgs e)
		{
			if (Cancelbutton.ContainsFocus == false)
			{
				errflag = false;
				PgmData.scapstr = eDefrecap.Text;
				try
				{
					// A value that converts to zero or less, such as 0, shows ERR_SYSCAPN; text
					// that fails to parse shows ERR_SYSCAP instead.
					PgmData.scap = PgmData.ei_uc(Convert.ToDouble(PgmData.scapstr));
					if (PgmData.scap <= 0.0)
					{
						MessageBox.Show(this, Resources.ERR_SYSCAPN,
													Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						errflag = true;
						eDefrecap.Focus();
					}
				}
				catch
				{
					MessageBox.Show(this, Resources.ERR_SYSCAP,
												Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					errflag = true;
					eDefrecap.Focus();
				}
			}
		}			// eDefrecap_Leave
	}
}
