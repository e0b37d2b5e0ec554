/*
 * Edits the inputs for an expansion valve selection, which are held in a TEVproc object. Load
 * copies that object's stored strings into the text boxes and fills in the unit text of the
 * labels. Each box's Leave handler stores the text, parses it and converts it to internal units,
 * then checks it and writes it back into PgmData; on failure it shows a message and returns focus
 * to the box. When the dialog is closed with OK, FormClosing reruns the handlers in dialog order
 * and refuses to close if any of them sets the shared errflag. Accepted edits therefore reach
 * PgmData as each box is left, before the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Torlalia
{
	public partial class TEVDialog : Form
	{
		/// <summary>
		/// Set by the Leave handlers and read by FormClosing to keep the dialog open after a failed
		/// check.
		/// </summary>
		private bool errflag;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Shared data object that each handler writes to, both the raw text and, where parsed, the
		/// converted value.
		/// </summary>
		private TEVproc PgmData;
		public System.Windows.Forms.TextBox eTEVvtype;
		private System.Windows.Forms.Label lTEVvtype;
		public System.Windows.Forms.TextBox eTEVtc;
		private System.Windows.Forms.Label lTEVtc;
		public System.Windows.Forms.TextBox eTEVtl;
		private System.Windows.Forms.Label lTEVtl;
		public System.Windows.Forms.TextBox eTEVecap;
		private System.Windows.Forms.Label lTEVecap;
		public System.Windows.Forms.TextBox eTEVhspd;
		private System.Windows.Forms.Label lTEVhspd;
		private System.Windows.Forms.Button Cancelbutton;
		private System.Windows.Forms.Button OKbutton;
		public System.Windows.Forms.TextBox eTEVdpd;
		private System.Windows.Forms.Label lTEVdpd;
		public System.Windows.Forms.TextBox eTEVte;
		private System.Windows.Forms.Label lTEVte;
		private System.Windows.Forms.Label lTEVref;
		private System.Windows.Forms.Label R;
		public System.Windows.Forms.TextBox eTEVref;
		public System.Windows.Forms.TextBox eTEVncap;
		private System.Windows.Forms.Label lTEVncap;
		private System.Windows.Forms.HelpProvider helpProvider1;

		/// <summary>
		/// PgmData supplies the initial texts in Load and receives every accepted value.
		/// </summary>
		public TEVDialog(TEVproc PgmData)
		{
			// This only builds the controls and wires their events; Load runs later, when the form
			// is shown, so PgmData is already set when Load reads it.
			InitializeComponent();
			this.PgmData = PgmData;
		}

		/// <summary>
		/// Each label's text from the resources serves as a template that fmtstr fills with unit
		/// text for the given kind.
		/// </summary>
		private void TEVDialog_Load(object sender, EventArgs e)
		{
			// Label templates are formatted with 't' for temperatures, 'p' for pressure drops and
			// 'e' for capacity.
			lTEVte.Text = PgmData.fmtstr(lTEVte.Text, 't');
			lTEVtc.Text = PgmData.fmtstr(lTEVtc.Text, 't');
			lTEVtl.Text = PgmData.fmtstr(lTEVtl.Text, 't');
			lTEVdpd.Text = PgmData.fmtstr(lTEVdpd.Text, 'p');
			lTEVhspd.Text = PgmData.fmtstr(lTEVhspd.Text, 'p');
			lTEVecap.Text = PgmData.fmtstr(lTEVecap.Text, 'e');

			// The boxes get the stored strings rather than the numbers, so text the user entered
			// earlier is shown as it was typed.
			eTEVref.Text = PgmData.refr;
			eTEVte.Text = PgmData.etempstr;
			eTEVtc.Text = PgmData.ctempstr;
			eTEVtl.Text = PgmData.ltempstr;
			eTEVdpd.Text = PgmData.dpdstr;
			eTEVhspd.Text = PgmData.llpdstr;
			eTEVvtype.Text = PgmData.tevtype;
			eTEVncap.Text = PgmData.vncstr;
			eTEVecap.Text = PgmData.scapstr;

			// The help file must sit beside the executable. Keywords below are topic IDs, as
			// TopicId navigation requires.
			helpProvider1.HelpNamespace = Path.GetDirectoryName(Application.ExecutablePath) + @"\Torlalia.chm";
			helpProvider1.SetHelpNavigator(eTEVref, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eTEVte, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eTEVtc, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eTEVtl, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eTEVdpd, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eTEVhspd, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eTEVvtype, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eTEVncap, HelpNavigator.TopicId);
			helpProvider1.SetHelpNavigator(eTEVecap, HelpNavigator.TopicId);

			helpProvider1.SetHelpKeyword(eTEVref, "101");
			helpProvider1.SetHelpKeyword(eTEVte, "102");
			helpProvider1.SetHelpKeyword(eTEVtc, "103");
			helpProvider1.SetHelpKeyword(eTEVtl, "104");
			helpProvider1.SetHelpKeyword(eTEVdpd, "107");
			helpProvider1.SetHelpKeyword(eTEVhspd, "108");
			helpProvider1.SetHelpKeyword(eTEVvtype, "109");
			helpProvider1.SetHelpKeyword(eTEVncap, "110");
			helpProvider1.SetHelpKeyword(eTEVecap, "111");
		}

		/// <summary>
		/// Closing with Cancel, through the button, Escape or the window's close box, skips every
		/// check, because all of them end with DialogResult set to Cancel.
		/// </summary>
		private void TEVDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Enter in a text box triggers the accept button with OK while focus is still in the
			// box. Closing is refused and focus moves on instead, which fires the box's Leave
			// check, so Enter behaves like Tab until OK itself has focus.
			if (!OKbutton.ContainsFocus && (DialogResult != DialogResult.Cancel))
			{
				e.Cancel = true;
				// GetNextControl follows the tab order, so leaving the current box fires its Leave
				// check before the user can press Enter again.
				GetNextControl(this.ActiveControl, true).Focus();
			}
			else
			{
				if (this.DialogResult != DialogResult.Cancel)
				{
					// Rerun every field check in dialog order, stopping at the first failure. Each
					// handler clears errflag on entry, so continuing would let a later valid field
					// hide an earlier error. Order also matters: tc is checked against te, and tl
					// against tc.
					eTEVref_Leave(sender, e);
					if (!errflag)
					{
						eTEVte_Leave(sender, e);
						if (!errflag)
						{
							eTEVtc_Leave(sender, e);
							if (!errflag)
							{
								eTEVtl_Leave(sender, e);
								if (!errflag)
								{
									eTEVdpd_Leave(sender, e);
									if (!errflag)
									{
										eTEVhspd_Leave(sender, e);
										if (!errflag)
										{
											eTEVvtype_Leave(sender, e);
											if (!errflag)
											{
												eTEVncap_Leave(sender, e);
												if (!errflag)
												{
													eTEVecap_Leave(sender, e);
												}
											}
										}
									}
								}
							}
						}
					}
					// errflag here is the value left by the last handler run, and that handler is
					// the one that stopped the chain if any check failed.
					if (errflag)
					{
						e.Cancel = true;
					}
				}
			}
		}

		#region методы-обработчики всех событий, связанные с контроллерами ввода
		/// <summary>
		/// The raw name is stored in refr before it is checked, so a rejected name stays in PgmData
		/// until a valid one replaces it; allref converts the name before the list check.
		/// </summary>
		private void eTEVref_Leave(object sender, System.EventArgs e)
		{
			// Clicking Cancel moves focus and fires Leave, so validation is skipped to let Cancel
			// close without error boxes.
			if (!Cancelbutton.ContainsFocus)
			{
				errflag = false;
				PgmData.refr = eTEVref.Text;
				// parkertev selects which refrigerant list is valid and which list the error
				// message shows.
				if (!PgmData.parkertev)
				{
					if (!RefProp.tevref(PgmData.rpin.allref(PgmData.refr), PgmData.NISTcalcs))
					{
						MessageBox.Show(this, Properties.Resources.ERR_VALIDREF +
							RefProp.tevrefstr(PgmData.NISTcalcs),
							Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eTEVref.Focus();
						return;
					}
					// Defaults are reapplied only after the refrigerant has been accepted.
					PgmData.tevdef();
				}
				else if (PgmData.parkertev)
				{
					if (!RefProp.TEVParkerref(PgmData.rpin.allref(PgmData.refr), PgmData.NISTcalcs))
					{
						MessageBox.Show(this, Properties.Resources.ERR_VALIDREF +
							RefProp.TEVSeldelioPstr(PgmData.NISTcalcs),
							Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eTEVref.Focus();
						return;
					}
					PgmData.tevdef();
				}
			}
		}

		private void eTEVte_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag = false;
				PgmData.etempstr = eTEVte.Text;
				try
				{
					// Converted to internal units before etempchk, so the range check works on
					// internal values.
					PgmData.svar.te = PgmData.ti_uc(Convert.ToDouble(PgmData.etempstr));
					// The message appends tevtemperr to ERR_TEV_TE.
					if (!PgmData.etempchk(PgmData.svar.te))
					{
						MessageBox.Show(this, Properties.Resources.ERR_TEV_TE +
							PgmData.tevtemperr,
							Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eTEVte.Focus();
					}
				}
				catch
				{
					MessageBox.Show(this, Properties.Resources.ERR_TE,
						Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eTEVte.Focus();
				}
			}
		}

		/// <summary>
		/// For example, with te = 5, a tc of 3 is rejected and a tc of 5 is accepted.
		/// </summary>
		private void eTEVtc_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag = false;
				PgmData.ctempstr = eTEVtc.Text;
				try
				{
					PgmData.svar.tc = PgmData.ti_uc(Convert.ToDouble(PgmData.ctempstr));
					// Equal condensing and evaporating temperatures are accepted; only tc below te
					// is rejected.
					if (PgmData.svar.tc < PgmData.svar.te)
					{
						MessageBox.Show(this, Properties.Resources.ERR_TCLTTE,
							Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eTEVtc.Focus();
					}
				}
				catch
				{
					// Non-numeric input is not an error here: tc is replaced by a default built
					// from te and tl, and the box shows it.
					PgmData.ctempdef(ref PgmData.svar.tc, ref PgmData.ctempstr, PgmData.svar.te, PgmData.svar.tl);
					// No errflag is set on this path, so a blank or garbled tc never blocks
					// closing; it is replaced instead.
					eTEVtc.Text = PgmData.ctempstr;
				}
			}
		}

		/// <summary>
		/// Depends on svar.tc, so it runs after the tc check. For example, with tc = 40, a tl of 45
		/// is rejected and a tl of 40 is accepted, which also sets hhxltemp to 40.
		/// </summary>
		private void eTEVtl_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag = false;
				PgmData.ltempstr = eTEVtl.Text;
				try
				{
					// svar.tl is assigned before the check, so a rejected value stays in svar.tl;
					// hhxltemp changes only when the value is accepted.
					PgmData.svar.tl = PgmData.ti_uc(Convert.ToDouble(PgmData.ltempstr));
					// Rejected when the liquid temperature is above condensing; equality passes.
					if (PgmData.svar.tc < PgmData.svar.tl)
					{
						MessageBox.Show(this, Properties.Resources.ERR_TCLTTL,
							Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eTEVtl.Focus();
					}
					else
					{
						PgmData.hhxltemp = PgmData.svar.tl;
					}
				}
				catch
				{
					// Non-numeric liquid temperature falls back to a default based on tc. hhxltemp
					// is kept equal to tl on both accepted paths.
					PgmData.ltempdef(ref PgmData.svar.tl, ref PgmData.ltempstr, PgmData.svar.tc);
					PgmData.hhxltemp = PgmData.svar.tl;
					eTEVtl.Text = PgmData.ltempstr;
				}
			}
		}

		/// <summary>
		/// pdi_uc converts to internal pressure-drop units before the sign test. For example, "-2"
		/// gives the ERR_TEV_DPD message, while "abc" silently becomes 0.
		/// </summary>
		private void eTEVdpd_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag = false;
				PgmData.dpdstr = eTEVdpd.Text;

				try
				{
					PgmData.dpd = PgmData.pdi_uc(Convert.ToDouble(PgmData.dpdstr));
					if (PgmData.dpd < 0.0)
					{
						MessageBox.Show(this, Properties.Resources.ERR_TEV_DPD,
							Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eTEVdpd.Focus();
					}
				}
				catch
				{
					// Unparseable pressure drop becomes zero without a message. Zero is valid, and
					// only negatives are rejected.
					PgmData.dpd = 0.0;
					// The chained assignment resets both the stored string and the visible box to
					// "0".
					PgmData.dpdstr = eTEVdpd.Text = "0";
				}
			}
		}

		/// <summary>
		/// Same rules as the dpd handler (negatives rejected, unparseable text becomes 0), applied
		/// to llpd and llpdstr.
		/// </summary>
		private void eTEVhspd_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag = false;
				PgmData.llpdstr = eTEVhspd.Text;

				try
				{
					PgmData.llpd = PgmData.pdi_uc(Convert.ToDouble(PgmData.llpdstr));
					if (PgmData.llpd < 0.0)
					{
						MessageBox.Show(this, Properties.Resources.ERR_TEV_LLPD,
							Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eTEVhspd.Focus();
					}
				}
				catch
				{
					PgmData.llpd = 0.0;
					PgmData.llpdstr = eTEVhspd.Text = "0";
				}
			}
		}

		/// <summary>
		/// The text is stored before vlvchk runs, which takes no argument and works on PgmData's
		/// state. On failure the message lists the types returned by tevtypes.
		/// </summary>
		private void eTEVvtype_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag = false;
				PgmData.tevtype = eTEVvtype.Text;

				if (!PgmData.vlvchk())
				{
					MessageBox.Show(this, Properties.Resources.ERR_TEV_VLV +
						PgmData.tevtypes(),
						Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eTEVvtype.Focus();
				}
			}
		}

		/// <summary>
		/// The text is normalized and stored before vncinp runs, which also takes no argument. On
		/// failure the message appends tevncap's text.
		/// </summary>
		private void eTEVncap_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				// An empty box is stored as "?" before vncinp runs, and a doubled backslash is
				// reduced to one.
				if (string.IsNullOrEmpty(eTEVncap.Text))
				{
					eTEVncap.Text = "?";
				}
				// This matches only a box holding exactly two backslashes and nothing else.
				if (eTEVncap.Text.Equals(@"\\"))
				{
					eTEVncap.Text = @"\";
				}
				errflag = false;
				PgmData.vncstr = eTEVncap.Text;

				if (!PgmData.vncinp())
				{
					MessageBox.Show(this, Properties.Resources.ERR_TEV_VNC +
					PgmData.tevncap(),
					Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eTEVncap.Focus();
				}
			}
			// Runs even when Cancel has focus, so vncstr always matches the box text.
			PgmData.vncstr = eTEVncap.Text;
		}

		/// <summary>
		/// ei_uc converts the value to internal capacity units before the test. For example, "0" or
		/// "-1" gives ERR_SYSCAPN, while "abc" gives ERR_SYSCAP.
		/// </summary>
		private void eTEVecap_Leave(object sender, System.EventArgs e)
		{
			if (!Cancelbutton.ContainsFocus)
			{
				errflag = false;
				PgmData.scapstr = eTEVecap.Text;

				try
				{
					PgmData.scap = PgmData.ei_uc(Convert.ToDouble(PgmData.scapstr));
					// Capacity must be strictly positive, and unlike the pressure drops,
					// unparseable text is an error rather than zero.
					if (PgmData.scap <= 0.0f)
					{
						MessageBox.Show(this, Properties.Resources.ERR_SYSCAPN,
							Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
						errflag = true;
						eTEVecap.Focus();
					}
				}
				catch
				{
					MessageBox.Show(this, Properties.Resources.ERR_SYSCAP,
						Properties.Resources.ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
					errflag = true;
					eTEVecap.Focus();
				}
			}
		}
		#endregion

		#region инициализация компонентов
		/// <summary>
		/// components is disposed only on an explicit Dispose, never when called from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout and texts come from the resources. Each edit box is hooked to its Leave handler.
		/// AcceptButton and CancelButton map Enter and Escape to OK and Cancel, which is what
		/// FormClosing's focus logic relies on.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TEVDialog));
			this.eTEVvtype = new System.Windows.Forms.TextBox();
			this.lTEVvtype = new System.Windows.Forms.Label();
			this.eTEVtc = new System.Windows.Forms.TextBox();
			this.lTEVtc = new System.Windows.Forms.Label();
			this.eTEVtl = new System.Windows.Forms.TextBox();
			this.lTEVtl = new System.Windows.Forms.Label();
			this.eTEVecap = new System.Windows.Forms.TextBox();
			this.lTEVecap = new System.Windows.Forms.Label();
			this.eTEVhspd = new System.Windows.Forms.TextBox();
			this.lTEVhspd = new System.Windows.Forms.Label();
			this.Cancelbutton = new System.Windows.Forms.Button();
			this.OKbutton = new System.Windows.Forms.Button();
			this.eTEVdpd = new System.Windows.Forms.TextBox();
			this.lTEVdpd = new System.Windows.Forms.Label();
			this.eTEVte = new System.Windows.Forms.TextBox();
			this.lTEVte = new System.Windows.Forms.Label();
			this.lTEVref = new System.Windows.Forms.Label();
			this.R = new System.Windows.Forms.Label();
			this.eTEVref = new System.Windows.Forms.TextBox();
			this.eTEVncap = new System.Windows.Forms.TextBox();
			this.lTEVncap = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// eTEVvtype
			// 
			this.eTEVvtype.BackColor = SystemColors.Control;
			this.eTEVvtype.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eTEVvtype, "eTEVvtype");
			this.eTEVvtype.Name = "eTEVvtype";
			this.eTEVvtype.Leave += new System.EventHandler(this.eTEVvtype_Leave);
			// 
			// lTEVvtype
			// 
			resources.ApplyResources(this.lTEVvtype, "lTEVvtype");
			this.lTEVvtype.Name = "lTEVvtype";
			// 
			// eTEVtc
			// 
			this.eTEVtc.BackColor = SystemColors.Control;
			this.eTEVtc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eTEVtc, "eTEVtc");
			this.eTEVtc.Name = "eTEVtc";
			this.eTEVtc.Leave += new System.EventHandler(this.eTEVtc_Leave);
			// 
			// lTEVtc
			// 
			resources.ApplyResources(this.lTEVtc, "lTEVtc");
			this.lTEVtc.Name = "lTEVtc";
			// 
			// eTEVtl
			// 
			this.eTEVtl.BackColor = SystemColors.Control;
			this.eTEVtl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eTEVtl, "eTEVtl");
			this.eTEVtl.Name = "eTEVtl";
			this.eTEVtl.Leave += new System.EventHandler(this.eTEVtl_Leave);
			// 
			// lTEVtl
			// 
			resources.ApplyResources(this.lTEVtl, "lTEVtl");
			this.lTEVtl.Name = "lTEVtl";
			// 
			// eTEVecap
			// 
			this.eTEVecap.BackColor = SystemColors.Control;
			this.eTEVecap.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eTEVecap, "eTEVecap");
			this.eTEVecap.Name = "eTEVecap";
			this.eTEVecap.Leave += new System.EventHandler(this.eTEVecap_Leave);
			// 
			// lTEVecap
			// 
			resources.ApplyResources(this.lTEVecap, "lTEVecap");
			this.lTEVecap.Name = "lTEVecap";
			// 
			// eTEVhspd
			// 
			this.eTEVhspd.BackColor = SystemColors.Control;
			this.eTEVhspd.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eTEVhspd, "eTEVhspd");
			this.eTEVhspd.Name = "eTEVhspd";
			this.eTEVhspd.Leave += new System.EventHandler(this.eTEVhspd_Leave);
			// 
			// lTEVhspd
			// 
			resources.ApplyResources(this.lTEVhspd, "lTEVhspd");
			this.lTEVhspd.Name = "lTEVhspd";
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
			// eTEVdpd
			// 
			this.eTEVdpd.BackColor = SystemColors.Control;
			this.eTEVdpd.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eTEVdpd, "eTEVdpd");
			this.eTEVdpd.Name = "eTEVdpd";
			this.eTEVdpd.Leave += new System.EventHandler(this.eTEVdpd_Leave);
			// 
			// lTEVdpd
			// 
			resources.ApplyResources(this.lTEVdpd, "lTEVdpd");
			this.lTEVdpd.Name = "lTEVdpd";
			// 
			// eTEVte
			// 
			this.eTEVte.BackColor = SystemColors.Control;
			this.eTEVte.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eTEVte, "eTEVte");
			this.eTEVte.Name = "eTEVte";
			this.eTEVte.Leave += new System.EventHandler(this.eTEVte_Leave);
			// 
			// lTEVte
			// 
			resources.ApplyResources(this.lTEVte, "lTEVte");
			this.lTEVte.Name = "lTEVte";
			// 
			// lTEVref
			// 
			resources.ApplyResources(this.lTEVref, "lTEVref");
			this.lTEVref.Name = "lTEVref";
			// 
			// R
			// 
			resources.ApplyResources(this.R, "R");
			this.R.Name = "R";
			// 
			// eTEVref
			// 
			this.eTEVref.BackColor = SystemColors.Control;
			this.eTEVref.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eTEVref, "eTEVref");
			this.eTEVref.Name = "eTEVref";
			this.eTEVref.Leave += new System.EventHandler(this.eTEVref_Leave);
			// 
			// eTEVncap
			// 
			this.eTEVncap.BackColor = SystemColors.Control;
			this.eTEVncap.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.eTEVncap, "eTEVncap");
			this.eTEVncap.Name = "eTEVncap";
			this.eTEVncap.Leave += new System.EventHandler(this.eTEVncap_Leave);
			// 
			// lTEVncap
			// 
			resources.ApplyResources(this.lTEVncap, "lTEVncap");
			this.lTEVncap.Name = "lTEVncap";
			// 
			// TEVDialog
			// 
			this.AcceptButton = this.OKbutton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancelbutton;
			this.Controls.Add(this.eTEVncap);
			this.Controls.Add(this.lTEVncap);
			this.Controls.Add(this.eTEVvtype);
			this.Controls.Add(this.lTEVvtype);
			this.Controls.Add(this.eTEVtc);
			this.Controls.Add(this.lTEVtc);
			this.Controls.Add(this.eTEVtl);
			this.Controls.Add(this.lTEVtl);
			this.Controls.Add(this.eTEVecap);
			this.Controls.Add(this.lTEVecap);
			this.Controls.Add(this.eTEVhspd);
			this.Controls.Add(this.lTEVhspd);
			this.Controls.Add(this.Cancelbutton);
			this.Controls.Add(this.OKbutton);
			this.Controls.Add(this.eTEVdpd);
			this.Controls.Add(this.lTEVdpd);
			this.Controls.Add(this.eTEVte);
			this.Controls.Add(this.lTEVte);
			this.Controls.Add(this.lTEVref);
			this.Controls.Add(this.R);
			this.Controls.Add(this.eTEVref);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TEVDialog";
			this.Load += new System.EventHandler(this.TEVDialog_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TEVDialog_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
