/*
 * Edits values kept as strings on the shared program object: reference fluid, three temperatures,
 * size, load and capacity. Each entry box has a Leave handler that copies its text into the
 * matching field and parses or checks it. On failure the handler shows a message, sets errflag and
 * returns focus to the box. The ts and tl handlers fall back to defaults on unparsable text
 * instead of failing. FormClosing reruns the handlers in a fixed order and keeps the dialog open
 * while errflag is set; fields handled before a failure are already written to the shared object.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Torlalia
{
    /// <summary>
    /// Summary description for SFCDialog.
    /// </summary>
 
    public partial class SFCDialog : System.Windows.Forms.Form
    {   
     
      public System.Windows.Forms.TextBox eSfcts;
      private System.Windows.Forms.Label lSfcts;
      public System.Windows.Forms.TextBox eSfctl;
      private System.Windows.Forms.Label lSfctl;
      public System.Windows.Forms.TextBox eSfclcap;
      private System.Windows.Forms.Label lSfclcap;
      public System.Windows.Forms.TextBox eSfclod;
      private System.Windows.Forms.Label lSfclod;
      private System.Windows.Forms.Button Cancelbutton;
      private System.Windows.Forms.Button OKbutton;
      public System.Windows.Forms.TextBox eSfcfsize;
      private System.Windows.Forms.Label lSfcfsize;
      public System.Windows.Forms.TextBox eSfcte;
      private System.Windows.Forms.Label lSfcte;
      private System.Windows.Forms.Label lSfcref;
      private System.Windows.Forms.Label R;
      public System.Windows.Forms.TextBox eSfcref;
      /// <summary>
      /// Created in InitializeComponent but given its help file, navigators and keywords only in
      /// the Load handler.
      /// </summary>
      private System.Windows.Forms.HelpProvider helpProvider1;
    
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// Declared as CAproc, yet the handlers cast it to TORLALIAData for the string and value
      /// fields while calling fmtstr, ti_uc, casinp and the other checks through CAproc.
      /// </summary>
      private CAproc PgmData;
      /// <summary>
      /// Shared between the handlers: each checking handler clears it on entry and sets it on
      /// failure, and FormClosing reads it after each call. eSfctl_Leave never touches it, so the
      /// value left by the handler before it stands.
      /// </summary>
      private bool errflag;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
        if( disposing )
        {
          if( components != null )
            components.Dispose();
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SFCDialog));
        this.eSfcts = new System.Windows.Forms.TextBox();
        this.lSfcts = new System.Windows.Forms.Label();
        this.eSfctl = new System.Windows.Forms.TextBox();
        this.lSfctl = new System.Windows.Forms.Label();
        this.eSfclcap = new System.Windows.Forms.TextBox();
        this.lSfclcap = new System.Windows.Forms.Label();
        this.eSfclod = new System.Windows.Forms.TextBox();
        this.lSfclod = new System.Windows.Forms.Label();
        this.Cancelbutton = new System.Windows.Forms.Button();
        this.OKbutton = new System.Windows.Forms.Button();
        this.eSfcfsize = new System.Windows.Forms.TextBox();
        this.lSfcfsize = new System.Windows.Forms.Label();
        this.eSfcte = new System.Windows.Forms.TextBox();
        this.lSfcte = new System.Windows.Forms.Label();
        this.lSfcref = new System.Windows.Forms.Label();
        this.R = new System.Windows.Forms.Label();
        this.eSfcref = new System.Windows.Forms.TextBox();
        this.helpProvider1 = new System.Windows.Forms.HelpProvider();
        this.SuspendLayout();
        // 
        // eSfcts
        // 
        this.eSfcts.BackColor = System.Drawing.SystemColors.Control;
        this.eSfcts.BorderStyle = System.Windows.Forms.BorderStyle.None;
        resources.ApplyResources(this.eSfcts, "eSfcts");
        this.eSfcts.Name = "eSfcts";
        this.eSfcts.Leave += new System.EventHandler(this.eSfcts_Leave);
        // 
        // lSfcts
        // 
        resources.ApplyResources(this.lSfcts, "lSfcts");
        this.lSfcts.Name = "lSfcts";
        // 
        // eSfctl
        // 
        this.eSfctl.BackColor = System.Drawing.SystemColors.Control;
        this.eSfctl.BorderStyle = System.Windows.Forms.BorderStyle.None;
        resources.ApplyResources(this.eSfctl, "eSfctl");
        this.eSfctl.Name = "eSfctl";
        this.eSfctl.Leave += new System.EventHandler(this.eSfctl_Leave);
        // 
        // lSfctl
        // 
        resources.ApplyResources(this.lSfctl, "lSfctl");
        this.lSfctl.Name = "lSfctl";
        // 
        // eSfclcap
        // 
        this.eSfclcap.BackColor = System.Drawing.SystemColors.Control;
        this.eSfclcap.BorderStyle = System.Windows.Forms.BorderStyle.None;
        resources.ApplyResources(this.eSfclcap, "eSfclcap");
        this.eSfclcap.Name = "eSfclcap";
        this.eSfclcap.Leave += new System.EventHandler(this.eSfclcap_Leave);
        // 
        // lSfclcap
        // 
        resources.ApplyResources(this.lSfclcap, "lSfclcap");
        this.lSfclcap.Name = "lSfclcap";
        // 
        // eSfclod
        // 
        this.eSfclod.BackColor = System.Drawing.SystemColors.Control;
        this.eSfclod.BorderStyle = System.Windows.Forms.BorderStyle.None;
        resources.ApplyResources(this.eSfclod, "eSfclod");
        this.eSfclod.Name = "eSfclod";
        this.eSfclod.Leave += new System.EventHandler(this.eSfclod_Leave);
        // 
        // lSfclod
        // 
        resources.ApplyResources(this.lSfclod, "lSfclod");
        this.lSfclod.Name = "lSfclod";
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
        // eSfcfsize
        // 
        this.eSfcfsize.BackColor = System.Drawing.SystemColors.Control;
        this.eSfcfsize.BorderStyle = System.Windows.Forms.BorderStyle.None;
        resources.ApplyResources(this.eSfcfsize, "eSfcfsize");
        this.eSfcfsize.Name = "eSfcfsize";
        this.eSfcfsize.Leave += new System.EventHandler(this.eSfcfsize_Leave);
        // 
        // lSfcfsize
        // 
        resources.ApplyResources(this.lSfcfsize, "lSfcfsize");
        this.lSfcfsize.Name = "lSfcfsize";
        // 
        // eSfcte
        // 
        this.eSfcte.BackColor = System.Drawing.SystemColors.Control;
        this.eSfcte.BorderStyle = System.Windows.Forms.BorderStyle.None;
        resources.ApplyResources(this.eSfcte, "eSfcte");
        this.eSfcte.Name = "eSfcte";
        this.eSfcte.Leave += new System.EventHandler(this.eSfcte_Leave);
        // 
        // lSfcte
        // 
        resources.ApplyResources(this.lSfcte, "lSfcte");
        this.lSfcte.Name = "lSfcte";
        // 
        // lSfcref
        // 
        resources.ApplyResources(this.lSfcref, "lSfcref");
        this.lSfcref.Name = "lSfcref";
        // 
        // R
        // 
        resources.ApplyResources(this.R, "R");
        this.R.Name = "R";
        // 
        // eSfcref
        // 
        this.eSfcref.BackColor = System.Drawing.SystemColors.Control;
        this.eSfcref.BorderStyle = System.Windows.Forms.BorderStyle.None;
        resources.ApplyResources(this.eSfcref, "eSfcref");
        this.eSfcref.Name = "eSfcref";
        this.eSfcref.Leave += new System.EventHandler(this.eSfcref_Leave);
        // 
        // SFCDialog
        // 
        this.AcceptButton = this.OKbutton;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.Cancelbutton;
        this.Controls.Add(this.eSfcts);
        this.Controls.Add(this.lSfcts);
        this.Controls.Add(this.eSfctl);
        this.Controls.Add(this.lSfctl);
        this.Controls.Add(this.eSfclcap);
        this.Controls.Add(this.lSfclcap);
        this.Controls.Add(this.eSfclod);
        this.Controls.Add(this.lSfclod);
        this.Controls.Add(this.Cancelbutton);
        this.Controls.Add(this.OKbutton);
        this.Controls.Add(this.eSfcfsize);
        this.Controls.Add(this.lSfcfsize);
        this.Controls.Add(this.eSfcte);
        this.Controls.Add(this.lSfcte);
        this.Controls.Add(this.lSfcref);
        this.Controls.Add(this.R);
        this.Controls.Add(this.eSfcref);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SFCDialog";
        this.Load += new System.EventHandler(this.SFCDialog_Load);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SFCDialog_FormClosing);
        this.ResumeLayout(false);
        this.PerformLayout();

      }
      #endregion
        
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="PgmData">Torlalia data</param>
      public SFCDialog(CAproc PgmData)
        {
            InitializeComponent();
            // The handlers cast PgmData to TORLALIAData, so the object passed in must be an TORLALIAData or
            // they throw InvalidCastException.
            this.PgmData = PgmData;
        }

      #region Event Handlers

        /// <summary>
        /// Handler for dialog's Load event
        /// </summary>
        private void SFCDialog_Load(object sender, System.EventArgs e)
        {

            // The three temperature labels pass through fmtstr with 't' and the capacity label
            // with 'e'; the reference, size and load labels keep their resource text.
            this.lSfcte.Text  = PgmData.fmtstr(this.lSfcte.Text,'t');
            this.lSfcts.Text  = PgmData.fmtstr(this.lSfcts.Text,'t');
            this.lSfctl.Text  = PgmData.fmtstr(this.lSfctl.Text,'t');
            this.lSfclcap.Text  = PgmData.fmtstr(this.lSfclcap.Text,'e');
                         
            // Boxes are filled from the stored strings, not the parsed values, so they show what
            // was last entered, including default strings written back by the ts and tl handlers.
            eSfcref.Text = ((TORLALIAData)PgmData).refr;
            eSfcte.Text  = ((TORLALIAData)PgmData).etempstr;
            eSfcts.Text = ((TORLALIAData)PgmData).casvtempstr;
            eSfctl.Text = ((TORLALIAData)PgmData).ltempstr;

            eSfcfsize.Text = ((TORLALIAData)PgmData).casstr;
            eSfclod.Text = ((TORLALIAData)PgmData).lsstr;
            eSfclcap.Text = ((TORLALIAData)PgmData).scapstr;

            // The help file is expected beside the executable. Because of the TopicId navigator,
            // each keyword below is read as a topic ID in Torlalia.chm.
            this.helpProvider1.HelpNamespace = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\Torlalia.chm";
            this.helpProvider1.SetHelpNavigator(eSfcref, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(eSfcte, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(eSfcts, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(eSfctl, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(eSfcfsize, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(eSfclod, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpNavigator(eSfclcap, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpKeyword(eSfcref, "101");
            this.helpProvider1.SetHelpKeyword(eSfcte, "102");
            this.helpProvider1.SetHelpKeyword(eSfcts, "118");
            this.helpProvider1.SetHelpKeyword(eSfctl, "104");
            this.helpProvider1.SetHelpKeyword(eSfcfsize, "131");
            this.helpProvider1.SetHelpKeyword(eSfclod, "132");
            this.helpProvider1.SetHelpKeyword(eSfclcap, "130");

        }
        
        /// <summary>
        /// Handler for dialog's FormClosing event
        /// </summary>
        private void SFCDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is allowed only when the OK button holds focus or the result is Cancel.
            // Otherwise, for example when Enter inside a text box triggers the accept button, the
            // close is refused and focus moves to the next control in tab order, which fires the
            // current box's Leave handler.
            if(!(OKbutton.ContainsFocus || (DialogResult == DialogResult.Cancel)))
            {
                e.Cancel = true;
                this.GetNextControl(this.ActiveControl,true).Focus();
                return;
            }

            // For OK, every handler is rerun so each box's text is copied into the shared object
            // and checked even if the box was never left after editing; the chain stops at the
            // first handler that leaves errflag set.
            if(DialogResult != DialogResult.Cancel)    
                {
                    // The handlers ignore their sender and event arguments, so the closing
                    // arguments can be passed straight through.
                    eSfcref_Leave(sender,e);  
                    if(!errflag)
                    {
                        eSfcte_Leave(sender,e);
                        if(!errflag)
                        {
                            // Runs after eSfcte_Leave because it compares against svar.te, which
                            // eSfcte_Leave has just stored.
                            eSfcts_Leave(sender,e);
                            if(!errflag)
                            {
                                eSfctl_Leave(sender,e);
                                // eSfctl_Leave cannot fail, so errflag is only tested again after
                                // eSfcfsize_Leave.
                                eSfcfsize_Leave(sender,e);
                                if(!errflag)
                                {
                                    eSfclod_Leave(sender,e);
                                    if(!errflag)
                                    {
                                        eSfclcap_Leave(sender,e);
                                    }
                                }
                            }
                        }
                    }
                // The failing handler has already shown its message and focused its box, so
                // cancelling the close leaves the user on that box.
                if(errflag) e.Cancel = true;
                }
        }
        
        #endregion

      #region Private Functions
    
    
      /// <summary>
      /// Check validity of input reference fluid
      /// </summary>
      private void eSfcref_Leave(object sender, System.EventArgs e)
      {
        // Each handler skips its work while Cancel holds focus, so clicking Cancel away from an
        // invalid box shows no error; errflag then keeps its earlier value.
        if(!Cancelbutton.ContainsFocus)
        {
          errflag = false;
          ((TORLALIAData)PgmData).refr = eSfcref.Text;
          // The stored name goes through rpin.allref, and sfsref accepts or rejects the result
          // under the current NISTcalcs setting; the error message appends sfsrefstr's text for
          // that same setting.
          if(!
              RefProp.sfsref(((TORLALIAData)PgmData).rpin.allref(((TORLALIAData)PgmData).refr),((TORLALIAData)PgmData).NISTcalcs)
            )
          {
            MessageBox.Show(this,Properties.Resources.ERR_VALIDREF + RefProp.sfsrefstr(((TORLALIAData)PgmData).NISTcalcs),Properties.Resources.ERR_CAPTION,
              MessageBoxButtons.OK,MessageBoxIcon.Error);
            errflag = true;
            eSfcref.Focus();
          }
        }
      }

      /// <summary>
      /// Check validity of saturation temperature input
      /// </summary>
      private void eSfcte_Leave(object sender, System.EventArgs e)
      {
        if(!Cancelbutton.ContainsFocus)
        {
          // etempstr is stored before parsing, so unparsable text is still kept as the string
          // while svar.te keeps its previous value.
          errflag = false;
          ((TORLALIAData)PgmData).etempstr = eSfcte.Text;
          try
          {
            ((TORLALIAData)PgmData).svar.te = PgmData.ti_uc(System.Convert.ToDouble(((TORLALIAData)PgmData).etempstr));
          }
          catch
          {
            MessageBox.Show(this,Properties.Resources.ERR_TE,Properties.Resources.ERR_CAPTION,
              MessageBoxButtons.OK,MessageBoxIcon.Error);
            errflag = true;
            eSfcte.Focus();
          }
        }
      }


      private void eSfcts_Leave(object sender, System.EventArgs e)
      {
        if (!Cancelbutton.ContainsFocus)
        {
            errflag = false;
            ((TORLALIAData)PgmData).casvtempstr = eSfcts.Text;
            try
            {
                ((TORLALIAData)PgmData).svar.ts = PgmData.ti_uc(System.Convert.ToDouble(((TORLALIAData)PgmData).casvtempstr));
            // Equal values pass; only ts strictly below te, both after ti_uc, is an error, and ts
            // stays stored at the rejected value.
            if(((TORLALIAData)PgmData).svar.ts < ((TORLALIAData)PgmData).svar.te)
            {
                MessageBox.Show(this,Properties.Resources.ERR_TSLTTE,Properties.Resources.ERR_CAPTION,
                  MessageBoxButtons.OK,MessageBoxIcon.Error);
                errflag = true;
                eSfcts.Focus();
            }
            }
            catch
            {
                // Unparsable text, including an empty box, is not an error here: vtempdef receives
                // te and writes ts and casvtempstr, the box shows the new string and errflag stays
                // false.
                PgmData.vtempdef(out ((TORLALIAData)PgmData).svar.ts,out ((TORLALIAData)PgmData).casvtempstr,((TORLALIAData)PgmData).svar.te);
                eSfcts.Text = ((TORLALIAData)PgmData).casvtempstr; 
            }
        }
      }


      private void eSfctl_Leave(object sender, System.EventArgs e)
      {
       if(!Cancelbutton.ContainsFocus)
        {
            ((TORLALIAData)PgmData).ltempstr = eSfctl.Text;
            try
            {
                ((TORLALIAData)PgmData).svar.tl = PgmData.ti_uc(System.Convert.ToDouble(((TORLALIAData)PgmData).ltempstr));
            }
            catch
            {
            
                // Unparsable text falls back to ltempdef, which gets tl and ltempstr by ref;
                // whatever it leaves in ltempstr is shown in the box.
                PgmData.ltempdef(ref((TORLALIAData)PgmData).svar.tl,ref((TORLALIAData)PgmData).ltempstr);
                eSfctl.Text = ((TORLALIAData)PgmData).ltempstr; 

            }
        }
     }

      /// <summary>
      /// Check validity of cycle size input
      /// </summary>
      private void eSfcfsize_Leave(object sender, System.EventArgs e)
      {
        if(!Cancelbutton.ContainsFocus)
        {
          // An empty box becomes "?" before it is stored; casinp then judges casstr using catype,
          // and the text from cass() is appended to the error message.
          if(string.IsNullOrEmpty(eSfcfsize.Text))eSfcfsize.Text = "?";
          errflag = false;
          ((TORLALIAData)PgmData).casstr = eSfcfsize.Text;
          if(!PgmData.casinp(PgmData.catype))
          {
            MessageBox.Show(this, Properties.Resources.ERR_CASIZE + PgmData.cass(),
                Properties.Resources.ERR_CAPTION,MessageBoxButtons.OK,MessageBoxIcon.Error);
            errflag = true;
            eSfcfsize.Focus();
          }
        }
      }
      
      /// <summary>
      /// Check validity of load input
      /// </summary>
      private void eSfclod_Leave(object sender, System.EventArgs e)
      {
        if(!Cancelbutton.ContainsFocus)
        {
          // Same pattern as the size box: empty becomes "?", calsinp judges lsstr and rlcas()
          // supplies the text appended to the error.
          if(string.IsNullOrEmpty(eSfclod.Text))eSfclod.Text = "?";
          errflag = false;
          ((TORLALIAData)PgmData).lsstr = eSfclod.Text;
          if(!PgmData.calsinp())
          {
            MessageBox.Show(this,Properties.Resources.ERR_CALS_RLOD + PgmData.rlcas(),Properties.Resources.ERR_CAPTION,
              MessageBoxButtons.OK,MessageBoxIcon.Error);
            errflag = true;
            eSfclod.Focus();
          }
        }
      }

      /// <summary>
      /// Check validity of capcity input
      /// </summary>
      private void eSfclcap_Leave(object sender, System.EventArgs e)
      {
        if(!Cancelbutton.ContainsFocus)
        {
          errflag = false;
          ((TORLALIAData)PgmData).scapstr = eSfclcap.Text;
          try
          {
            ((TORLALIAData)PgmData).scap = PgmData.ei_uc(System.Convert.ToDouble(((TORLALIAData)PgmData).scapstr));
            // scap is assigned before this test, so a zero or negative capacity stays stored even
            // though it is rejected; a parse failure gives the separate ERR_SYSCAP message below.
            if(((TORLALIAData)PgmData).scap <= 0)
            {
              MessageBox.Show(this,Properties.Resources.ERR_SYSCAPN,Properties.Resources.ERR_CAPTION,
                MessageBoxButtons.OK,MessageBoxIcon.Error);
              errflag = true;
              eSfclcap.Focus();
            }
          }
          catch 
          {
              MessageBox.Show(this,Properties.Resources.ERR_SYSCAP,Properties.Resources.ERR_CAPTION,
                MessageBoxButtons.OK,MessageBoxIcon.Error);
            errflag = true;
            eSfclcap.Focus();
          }
        }
      }
    
    
      #endregion
   }
}
