/*
 * Lets the user edit a refrigerant name, four temperatures and an efficiency, writing each box's
 * text and its parsed value into the shared TORLALIAData object as focus leaves the box. Load
 * fills the boxes from that object's stored strings. Each Leave handler stores the text and
 * converts it; a bad value shows a message, sets errflag and returns focus to the box. FormClosing
 * reruns the handlers in order: refrigerant, evaporator, saturated condensing, condenser, liquid,
 * efficiency. Later temperature checks compare against values set by earlier handlers, so the
 * order matters.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
namespace Torlalia
{
	/// <summary>
	/// CARNOT PARAMETER INPUT FORM
	/// </summary>
	public partial class CarnotDialog : Form
	{
		/// <summary>
		/// Each handler that runs clears this on entry and sets it when it rejects a value;
		/// FormClosing reads it after every call.
		/// </summary>
		private bool errflag;

		/// <summary>
		/// Constructor.
		/// </summary>
        public CarnotDialog(TORLALIAData PgmData)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Edits go straight into the caller's object, so values stored by Leave handlers
			// remain there even if the dialog is then cancelled.
			this.PgmData=PgmData;
		}

		/// <summary>
		/// Load event handler.
		/// </summary>
		private void CarnotDialog_Load(object sender, System.EventArgs e)
		{
			// The four temperature labels are rebuilt from their designer text through fmtstr with
			// 't'.
			lCarnotte.Text=PgmData.fmtstr(lCarnotte.Text,'t');
			lCarnotts.Text=PgmData.fmtstr(lCarnotts.Text,'t');
			lCarnottc.Text=PgmData.fmtstr(lCarnottc.Text,'t');
			lCarnottl.Text=PgmData.fmtstr(lCarnottl.Text,'t');
			eCarnotref.Text=PgmData.refr;
			eCarnotte.Text=PgmData.etempstr;
			eCarnotts.Text=PgmData.carvtempstr;
			eCarnottc.Text=PgmData.ctempstr;
			eCarnottl.Text=PgmData.ltempstr;
			eCarnotie.Text=PgmData.iestr;

			// The help file is expected beside the executable. The keywords below are topic ids;
			// eCarnotie gets a navigator but no keyword.
			helpProvider1.HelpNamespace=System.IO.Path.GetDirectoryName(
				Application.ExecutablePath)+"\\Torlalia.chm";
			helpProvider1.SetHelpNavigator(eCarnotref,HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eCarnotte,HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eCarnotts,HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eCarnottc,HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eCarnottl,HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eCarnotie,HelpNavigator.TopicId);
			helpProvider1.SetHelpKeyword(eCarnotref,"101");
			helpProvider1.SetHelpKeyword(eCarnotte,"102");
			helpProvider1.SetHelpKeyword(eCarnotts,"118");
			helpProvider1.SetHelpKeyword(eCarnottc,"103");
			helpProvider1.SetHelpKeyword(eCarnottl,"104");
		}

		/// <summary>
		/// This form won't close until all fields have been entered properly.
		/// </summary>
		private void CarnotDialog_FormClosing(object sender,
            System.Windows.Forms.FormClosingEventArgs e)
		{
			// Pressing Enter in a text box fires the AcceptButton, yet OK does not hold focus, so
			// closing is refused and focus moves on instead, making Enter act like Tab.
			if (!(OKbutton.ContainsFocus||DialogResult==DialogResult.Cancel))
			{
				e.Cancel=true;
                // Moving focus forward fires the Leave validation of the box being left.
                ContainerControl c = (ContainerControl)(this as Control);
                (c.GetNextControl(c.ActiveControl, true)).Focus();
				return;
			}

			if (DialogResult!=DialogResult.Cancel)
			{
				// Each handler resets errflag first, so testing it after each call stops the chain
				// at the first rejected field and keeps the form open.
				eCarnotref_Leave(sender,e);
				if (!errflag)
					eCarnotte_Leave(sender,e);
				if (!errflag)
					eCarnotts_Leave(sender,e);
				if (!errflag)
					eCarnottc_Leave(sender,e);
				if (!errflag)
					eCarnottl_Leave(sender,e);
				if (!errflag)
					eCarnotie_Leave(sender,e);
				if (errflag)
					e.Cancel=true;
			}
		}

		/// <summary>
		/// Validate CARNOT refrigerant.
		/// </summary>
		private void eCarnotref_Leave(object sender, System.EventArgs e)
		{
			// Skipped while Cancel has focus, so clicking Cancel does not raise an error for the
			// box just left.
			if (!Cancelbutton.ContainsFocus)
			{
				errflag=false;
				PgmData.refr=eCarnotref.Text;
				// On failure, the message is extended with the text from solrefstr.
				if (!RefProp.solref(PgmData.rpin.allref(PgmData.refr),PgmData.NISTcalcs))
				{
					MessageBox.Show(this,Properties.Resources.ERR_VALIDREF+
						RefProp.solrefstr(PgmData.NISTcalcs),Properties.Resources.ERR_CAPTION,
						MessageBoxButtons.OK,	MessageBoxIcon.Hand);
					errflag=true;
                    eCarnotref.Focus();
				}
			}
		}

		/// <summary>
		/// Validate evaporator carnot temperature.
		/// </summary>
		private void eCarnotte_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag=false;
				PgmData.etempstr=eCarnotte.Text;
				try
				{
					// An empty or non-numeric entry has no default here; it is rejected.
					PgmData.svar.te=PgmData.ti_uc(Convert.ToDouble(PgmData.etempstr));
				}
				catch
				{
					MessageBox.Show(this,Properties.Resources.ERR_TE,Properties.Resources.ERR_CAPTION,
						MessageBoxButtons.OK,	MessageBoxIcon.Hand);
					errflag=true;
                    eCarnotte.Focus();
				}
			}
		}

		/// <summary>
		/// Validate Carnot saturated condensing temperature.
		/// </summary>
		private void eCarnotts_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag=false;
				PgmData.carvtempstr=eCarnotts.Text;
				try
				{
					PgmData.svar.tsc=PgmData.ti_uc(Convert.ToDouble(PgmData.carvtempstr));
					// Relies on te already being set by the evaporator handler; a value equal to
					// te passes.
					if (PgmData.svar.tsc<PgmData.svar.te)
					{
						MessageBox.Show(this,Properties.Resources.ERR_TSLTTE,Properties.Resources.ERR_CAPTION,
							MessageBoxButtons.OK,MessageBoxIcon.Hand);
						errflag=true;
                        eCarnotts.Focus();
					}
				}
				catch
				{
					// Unparsable text is not an error: a default derived from te replaces both the
					// value and the box text.
					PgmData.vtempdef(out PgmData.svar.tsc,out PgmData.carvtempstr,PgmData.svar.te);
					eCarnotts.Text=PgmData.carvtempstr;
				}
			}
		}

		/// <summary>
		/// Validate Carnot Condenser Temperature.
		/// </summary>
		private void eCarnottc_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag=false;
				PgmData.ctempstr=eCarnottc.Text;
				try
				{
					PgmData.svar.tc=PgmData.ti_uc(Convert.ToDouble(PgmData.ctempstr));
					if (PgmData.svar.tc<PgmData.svar.te)
					{
						MessageBox.Show(this,Properties.Resources.ERR_TCLTTE,Properties.Resources.ERR_CAPTION,
							MessageBoxButtons.OK,MessageBoxIcon.Hand);
						errflag=true;
                        eCarnottc.Focus();
					}
				}
				catch
				{
					// The fallback default takes both te and tl.
					PgmData.ctempdef(ref PgmData.svar.tc,ref PgmData.ctempstr,PgmData.svar.te,PgmData.svar.tl);
					eCarnottc.Text=PgmData.ctempstr;
				}
			}
		}

		/// <summary>
		/// Validate Carnot liquid temperature.
		/// </summary>
		private void eCarnottl_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag=false;
				PgmData.ltempstr=eCarnottl.Text;
				try
				{
					PgmData.svar.tl=PgmData.ti_uc(Convert.ToDouble(PgmData.ltempstr));
					// Compares against tc, so the condenser handler must run first.
					if (PgmData.svar.tc<PgmData.svar.tl)
					{
						MessageBox.Show(this,Properties.Resources.ERR_TCLTTL,Properties.Resources.ERR_CAPTION,
							MessageBoxButtons.OK,MessageBoxIcon.Hand);
						errflag=true;
                        eCarnottl.Focus();
					}
				}
				catch
				{
					PgmData.ltempdef(ref PgmData.svar.tl,ref PgmData.ltempstr,PgmData.svar.tc);
					eCarnottl.Text=PgmData.ltempstr;
				}
			}
		}

		/// <summary>
		/// Validate Carnot efficiency.
		/// </summary>
		private void eCarnotie_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag=false;
				PgmData.iestr=eCarnotie.Text;
				try
				{
					PgmData.ie=Convert.ToDouble(PgmData.iestr);
					// Bounds are inclusive: 0.1 and 1.0 pass, 1.05 is rejected. Unparsable text
					// silently becomes 0.7.
					if((PgmData.ie<0.1) || (PgmData.ie>1.0))
					{
						MessageBox.Show(this,Properties.Resources.ERR_IE,Properties.Resources.ERR_CAPTION,
							MessageBoxButtons.OK,MessageBoxIcon.Hand);
						errflag=true;
                        eCarnotie.Focus();
					}
				}
				catch
				{
					PgmData.ie=0.7;
					PgmData.iestr=eCarnotie.Text="0.7";
				}
			}
		}
	}
}
