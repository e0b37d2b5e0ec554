/*
 * Lets the user edit the expansion-valve inputs held in a TEVproc object. On load it rewrites the
 * unit labels through fmtstr, fills each text box from PgmData's stored strings and attaches help
 * topics. Each box's Leave handler copies its text into PgmData, converts it to internal units and
 * checks it. A failure shows a message, sets errflag and puts focus back in the box. On closing
 * with OK, FormClosing reruns every handler in field order, stops at the first error and keeps the
 * dialog open while errflag is set.
 */
using System;
using System.Windows.Forms;

namespace Torlalia
{
  public partial class TEVpDialog : Form
  {
    #region Methods

    /// <summary>
    /// PgmData is stored only after InitializeComponent, so the handlers and Load work on the
    /// caller's object directly. Values a Leave handler has already written stay in that object
    /// even if the dialog is later cancelled.
    /// </summary>
    public TEVpDialog( TEVproc PgmData )
    {
      InitializeComponent();
      this.PgmData = PgmData;
    }

    #region Event Handlers

    /// <summary>
    /// invoke Dispose 
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if (disposing && (components != null))
      {
	components.Dispose();
      }
      base.Dispose(disposing);
    }

    void TEVpDialog_Load( object sender, EventArgs e )
    {
      lTEVpte.Text = PgmData.fmtstr( lTEVpte.Text, 't' );    // update text with proper temperature label
      lTEVpos.Text = PgmData.fmtstr( lTEVpos.Text, 't' );    // update text with proper temperature label
      lTEVptc.Text = PgmData.fmtstr( lTEVptc.Text, 't' );    // update text with proper temperature label
      lTEVptl.Text = PgmData.fmtstr( lTEVptl.Text, 't' );    // update text with proper temperature label
      lTEVpdpd.Text = PgmData.fmtstr( lTEVpdpd.Text, 'p' );  // update text with proper pressure label
      lTEVphspd.Text = PgmData.fmtstr( lTEVphspd.Text, 'p' );// update text with proper pressure label
      lTEVpecap.Text = PgmData.fmtstr( lTEVpecap.Text, 'e' );// update text with proper heat flow label

      // initialize display
      eTEVpref.Text = PgmData.refr;
      eTEVpte.Text = PgmData.etempstr;
      eTEVpos.Text = PgmData.opsuperstr;
      eTEVptc.Text = PgmData.ctempstr;
      eTEVptl.Text = PgmData.ltempstr;
      eTEVpdpd.Text = PgmData.dpdstr;
      eTEVphspd.Text = PgmData.llpdstr;
      eTEVpvtype.Text = PgmData.tevtype;
      eTEVpncap.Text = PgmData.vncstr;
      eTEVpecap.Text = PgmData.scapstr;

      // Help
      helpProvider1.HelpNamespace = System.IO.Path.GetDirectoryName( Application.ExecutablePath ) + "\\Torlalia.chm";
      // Each box's help keyword is read as a topic ID inside Torlalia.chm, which is expected in
      // the executable's folder.
      helpProvider1.SetHelpNavigator( eTEVpref, HelpNavigator.TopicId );
      helpProvider1.SetHelpNavigator( eTEVpte, HelpNavigator.TopicId );
      helpProvider1.SetHelpNavigator( eTEVpos, HelpNavigator.TopicId );
      helpProvider1.SetHelpNavigator( eTEVptc, HelpNavigator.TopicId );
      helpProvider1.SetHelpNavigator( eTEVptl, HelpNavigator.TopicId );
      helpProvider1.SetHelpNavigator( eTEVpdpd, HelpNavigator.TopicId );
      helpProvider1.SetHelpNavigator( eTEVphspd, HelpNavigator.TopicId );
      helpProvider1.SetHelpNavigator( eTEVpvtype, HelpNavigator.TopicId );
      helpProvider1.SetHelpNavigator( eTEVpncap, HelpNavigator.TopicId );
      helpProvider1.SetHelpNavigator( eTEVpecap, HelpNavigator.TopicId );
      helpProvider1.SetHelpKeyword( eTEVpref, Convert.ToString( 101 ) );
      helpProvider1.SetHelpKeyword( eTEVpte, Convert.ToString( 102 ) );
      helpProvider1.SetHelpKeyword( eTEVptc, Convert.ToString( 103 ) );
      helpProvider1.SetHelpKeyword( eTEVptl, Convert.ToString( 104 ) );
      helpProvider1.SetHelpKeyword( eTEVpdpd, Convert.ToString( 107 ) );
      helpProvider1.SetHelpKeyword( eTEVphspd, Convert.ToString( 108 ) );
      helpProvider1.SetHelpKeyword( eTEVpvtype, Convert.ToString( 109 ) );
      helpProvider1.SetHelpKeyword( eTEVpncap, Convert.ToString( 110 ) );
      helpProvider1.SetHelpKeyword( eTEVpecap, Convert.ToString( 111 ) );
    }

    void TEVpDialog_FormClosing( object sender, FormClosingEventArgs e )
    {
      // This branch runs when OK is the AcceptButton but does not hold focus, for example after
      // Enter is pressed in a text box. The close is cancelled and focus moves to the next
      // control. That fires the current box's Leave validation, so Enter behaves like Tab.
      if (!OKbutton.ContainsFocus && DialogResult != DialogResult.Cancel)
      {
	e.Cancel = true;
	GetNextControl( ActiveControl, true ).Focus();
      }
      else
      {
	// With OK focused, every field is validated again in display order, and the chain stops at the
	// first failure. The order matters: tc is compared against te and tl against tc, so te must be
	// parsed before tc and tc before tl.
	if (DialogResult != DialogResult.Cancel)
	{
	  eTEVpref_Leave( sender, e );
	  if (!errflag)
	  {
	    eTEVpte_Leave( sender, e );
	    if (!errflag)
	    {
	      eTEVpos_Leave( sender, e );
	      if (!errflag)
	      {
		eTEVptc_Leave( sender, e );
		if (!errflag)
		{
		  eTEVptl_Leave( sender, e );
		  if (!errflag)
		  {
		    eTEVpdpd_Leave( sender, e );
		    if (!errflag)
		    {
		      eTEVphspd_Leave( sender, e );
		      if (!errflag)
		      {
			eTEVpvtype_Leave( sender, e );
			if (!errflag)
			{
			  eTEVpncap_Leave( sender, e );
			  if (!errflag)
			  {
			    eTEVpecap_Leave( sender, e );
			  }
			}
		      }
		    }
		  }
		}
	      }
	    }
	  }
	  // The failing handler has already shown its message and focused its box, so cancelling the
	  // close is all that is left to do.
	  if (errflag)
	  {
	    e.Cancel = true;
	  }
	}
      }
    }

    /// <summary>
    /// Every Leave handler does nothing while Cancel has focus, so clicking Cancel does not raise
    /// validation errors. The refrigerant name must pass two checks, RefProp.tevref on the allref
    /// lookup and then p1chk. Only after both pass is tevdef called.
    /// </summary>
    private void eTEVpref_Leave( object sender, EventArgs e )
    {
      if (!Cancelbutton.ContainsFocus )
      {
	errflag = false;
	PgmData.refr = eTEVpref.Text;
	if (!RefProp.tevref( PgmData.rpin.allref( PgmData.refr ), PgmData.NISTcalcs ))
	{
	  MessageBox.Show( this, Properties.Resources.ERR_VALIDREF + RefProp.TEVPrefstr( PgmData.NISTcalcs ), Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
	  errflag = true;
	  eTEVpref.Focus();
	}
	else
	{
	  if (!PgmData.p1chk())
	  {
	    MessageBox.Show( this, Properties.Resources.ERR_VALIDREF + RefProp.TEVPrefstr( PgmData.NISTcalcs ), Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
	    errflag = true;
	    eTEVpref.Focus();
	  }
	  else
	  {
	    PgmData.tevdef();
	  }
	}
      }
    }

    private void eTEVpte_Leave( object sender, EventArgs e )
    {
      if (!Cancelbutton.ContainsFocus)
      {
	errflag = false;
	PgmData.etempstr = eTEVpte.Text;
	try
	{
	  PgmData.svar.te = PgmData.ti_uc( Convert.ToDouble( PgmData.etempstr ) );
	}
	catch
	{
	  MessageBox.Show( this, Properties.Resources.ERR_TE, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
	  errflag = true;
	  eTEVpte.Focus();
	}
      }
    }

    private void eTEVpos_Leave( object sender, EventArgs e )
    {
      if (!Cancelbutton.ContainsFocus)
      {
	errflag = false;
	PgmData.opsuperstr = eTEVpos.Text;
	try
	{
	  // The value is converted with tdi_uc, a difference conversion, rather than ti_uc. Zero is
	  // allowed and a negative value is rejected. Unparseable text is replaced by the default from
	  // postempdef, which is written back into the box.
	  PgmData.opsuper = PgmData.tdi_uc( Convert.ToDouble( PgmData.opsuperstr ) );
	  if (PgmData.opsuper < 0.0)
	  {
	    MessageBox.Show( this, Properties.Resources.ERR_TEV_POS, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
	    errflag = true;
	    eTEVpos.Focus();
	  }
	}
	catch
	{
	  PgmData.postempdef( ref PgmData.opsuper, ref PgmData.opsuperstr );
	  eTEVpos.Text = PgmData.opsuperstr;
	}
      }
    }

    private void eTEVptc_Leave( object sender, EventArgs e )
    {
      if (!Cancelbutton.ContainsFocus)
      {
	errflag = false;
	PgmData.ctempstr = eTEVptc.Text;
	try
	{
	  PgmData.svar.tc = PgmData.ti_uc( Convert.ToDouble( PgmData.ctempstr ) );
	  // Only tc strictly below te is rejected, so equal values pass. For example, with te = 5 a tc
	  // of 40 is accepted and a tc of 0 is refused.
	  if (PgmData.svar.tc < PgmData.svar.te)
	  {
	    MessageBox.Show( this, Properties.Resources.ERR_TCLTTE, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
	    errflag = true;
	    eTEVptc.Focus();
	  }
	}
	catch
	{
	  // If the text cannot be parsed, ctempdef picks a default from the current te and tl, and the
	  // box is updated to show it.
	  PgmData.ctempdef( ref PgmData.svar.tc, ref PgmData.ctempstr, PgmData.svar.te, PgmData.svar.tl );
	  eTEVptc.Text = PgmData.ctempstr;
	}
      }
    }

    private void eTEVptl_Leave( object sender, EventArgs e )
    {
      if (!Cancelbutton.ContainsFocus)
      {
	errflag = false;
	PgmData.ltempstr = eTEVptl.Text;
	try
	{
	  PgmData.svar.tl = PgmData.ti_uc( Convert.ToDouble( PgmData.ltempstr ) );
	  // tl may equal tc but not exceed it. An accepted or defaulted tl is also copied into
	  // hhxltemp.
	  if (PgmData.svar.tc < PgmData.svar.tl)
	  {
	    MessageBox.Show( this, Properties.Resources.ERR_TCLTTL, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
	    errflag = true;
	    eTEVptl.Focus();
	  }
	  else
	  {
	    PgmData.hhxltemp = PgmData.svar.tl;
	  }
	}
	catch
	{
	  PgmData.ltempdef( ref PgmData.svar.tl, ref PgmData.ltempstr, PgmData.svar.tc );
	  PgmData.hhxltemp = PgmData.svar.tl;
	  eTEVptl.Text = PgmData.ltempstr;
	}
      }
    }

    private void eTEVpdpd_Leave( object sender, EventArgs e )
    {
      if (!Cancelbutton.ContainsFocus)
      {
	errflag = false;
	PgmData.dpdstr = eTEVpdpd.Text;
	try
	{
	  PgmData.dpd = PgmData.pdi_uc( Convert.ToDouble( PgmData.dpdstr ) );
	  if (PgmData.dpd < 0.0)
	  {
	    MessageBox.Show( this, Properties.Resources.ERR_TEV_DPD, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
	    errflag = true;
	    eTEVpdpd.Focus();
	  }
	}
	catch
	{
	  // An unparseable pressure drop silently becomes 0 instead of raising an error. Only a
	  // negative value is rejected.
	  PgmData.dpd = 0.0;
	  PgmData.dpdstr = eTEVpdpd.Text = "0";
	}
      }
    }

    private void eTEVphspd_Leave( object sender, EventArgs e )
    {
      if (!Cancelbutton.ContainsFocus)
      {
	errflag = false;
	PgmData.llpdstr = eTEVphspd.Text;
	try
	{
	  // The same rules as the drop handled by eTEVpdpd_Leave apply here: a negative value is an
	  // error and unparseable text defaults to 0.
	  PgmData.llpd = PgmData.pdi_uc( Convert.ToDouble( PgmData.llpdstr ) );
	  if (PgmData.llpd < 0.0)
	  {
	    MessageBox.Show( this, Properties.Resources.ERR_TEV_LLPD, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
	    errflag = true;
	    eTEVphspd.Focus();
	  }
	}
	catch
	{
	  PgmData.llpd = 0.0;
	  PgmData.llpdstr = eTEVphspd.Text = "0";
	}
      }
    }

    private void eTEVpvtype_Leave( object sender, EventArgs e )
    {
      if (!Cancelbutton.ContainsFocus)
      {
	errflag = false;
	PgmData.tevtype = eTEVpvtype.Text;
	// The valve type is checked only by vlvchk. The error message appends the text returned by
	// tevtypes.
	if (!PgmData.vlvchk())
	{
	  MessageBox.Show( this, Properties.Resources.ERR_TEV_VLV + PgmData.tevtypes(), Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
	  errflag = true;
	  eTEVpvtype.Focus();
	}
      }
    }

    private void eTEVpncap_Leave( object sender, EventArgs e )
    {
      if (!Cancelbutton.ContainsFocus )
      {
	// An empty box is passed on as "?" rather than as an empty string, and vncinp then decides
	// whether that is accepted.
	if (String.IsNullOrEmpty( eTEVpncap.Text ))
	{
	  eTEVpncap.Text = "?";
	}

	errflag = false;
	PgmData.vncstr = eTEVpncap.Text;
	if (!PgmData.vncinp())
	{
	  MessageBox.Show( this, Properties.Resources.ERR_TEV_VNC + PgmData.tevncap(), Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
	  errflag = true;
	  eTEVpncap.Focus();
	}
      }
    }

    private void eTEVpecap_Leave( object sender, EventArgs e )
    {
      if (!Cancelbutton.ContainsFocus)
      {
	errflag = false;
	PgmData.scapstr = eTEVpecap.Text;
	try
	{
	  PgmData.scap = PgmData.ei_uc( Convert.ToDouble( PgmData.scapstr ) );
	  // Unlike the pressure drops, zero is rejected here, and unparseable text is an error rather
	  // than a default.
	  if (PgmData.scap <= 0.0)
	  {
	    MessageBox.Show( this, Properties.Resources.ERR_SYSCAPN, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
	    errflag = true;
	    eTEVpecap.Focus();
	  }
	}
	catch
	{
	  MessageBox.Show( this, Properties.Resources.ERR_SYSCAP, Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error );
	  errflag = true;
	  eTEVpecap.Focus();
	}
      }
    }
    #endregion

    #endregion

    #region Private Members

    private System.ComponentModel.IContainer components;
    private TEVproc PgmData;
    public TextBox eTEVpncap;
    private Label lTEVpncap;
    public TextBox eTEVpvtype;
    private Label lTEVpvtype;
    public TextBox eTEVptc;
    private Label lTEVptc;
    public TextBox eTEVptl;
    private Label lTEVptl;
    public TextBox eTEVpecap;
    private Label lTEVpecap;
    public TextBox eTEVphspd;
    private Label lTEVphspd;
    private Button Cancelbutton;
    private Button OKbutton;
    public TextBox eTEVpdpd;
    private Label lTEVpdpd;
    public TextBox eTEVpte;
    private Label lTEVpte;
    private Label lTEVpref;
    private Label R;
    public TextBox eTEVpref;
    public TextBox eTEVpos;
    private Label lTEVpos;
    private HelpProvider helpProvider1;

    /// <summary>
    /// errflag is shared by all handlers and FormClosing. Each handler clears it on entry, so it
    /// only reflects the most recent handler that ran.
    /// </summary>
    private bool errflag = false;
    #endregion
  }
}
