/*
 * A fixed dialog with four drop-down lists that reads four TEV type codes from the shared TEVproc
 * on Load and writes them back only from the OK handler, so Cancel leaves them unchanged.
 */
using System;
using System.Windows.Forms;

namespace Torlalia
{
	/// <summary>
	/// TEV type preferences: the connection, application, features and valve family that the
	/// program selection (TEVlvtDialog, tevidfnvt) and the TEV dialogs use. Preferences opens it
	/// and saves the values with its own OK.
	/// </summary>
	public class TEVTypeDialog : Form
	{
		private System.ComponentModel.IContainer components;
		private TEVproc PgmData;
		private Label lTEVconn;
		private ComboBox cTEVconn;
		private Label lTEVapp;
		private ComboBox cTEVapp;
		private Label lTEVfeatures;
		private ComboBox cTEVfeatures;
		private Label lTEVrefn;
		private ComboBox cTEVrefn;
		private Button OKbutton;
		private Button Cancelbutton;

		public TEVTypeDialog(TEVproc PgmData)
		{
			InitializeComponent();
			this.PgmData = PgmData;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Each list holds the codes 1..n in order, so the code is the selected index + 1.
		private void TEVTypeDialog_Load(object sender, EventArgs e)
		{
			// Out-of-range codes are clamped: 0 or less selects the first item, and a code above
			// the count selects the last. For example, TEVconn 7 with five items gives min(7,5)-1
			// = index 4.
			cTEVconn.SelectedIndex = Math.Max(0, Math.Min(PgmData.TEVconn, cTEVconn.Items.Count) - 1);
			cTEVapp.SelectedIndex = Math.Max(0, Math.Min(PgmData.TEVapp, cTEVapp.Items.Count) - 1);
			cTEVfeatures.SelectedIndex = Math.Max(0, Math.Min(PgmData.TEVfeatures, cTEVfeatures.Items.Count) - 1);
			cTEVrefn.SelectedIndex = Math.Max(0, Math.Min(PgmData.TEVrefn, cTEVrefn.Items.Count) - 1);
		}

		private void OKbutton_Click(object sender, EventArgs e)
		{
			// The DropDownList lists keep the selection set on Load, so each stored code falls in
			// 1..n.
			PgmData.TEVconn = cTEVconn.SelectedIndex + 1;
			PgmData.TEVapp = cTEVapp.SelectedIndex + 1;
			PgmData.TEVfeatures = cTEVfeatures.SelectedIndex + 1;
			PgmData.TEVrefn = cTEVrefn.SelectedIndex + 1;
		}

		private void InitializeComponent()
		{
			this.lTEVconn = new Label();
			this.cTEVconn = new ComboBox();
			this.lTEVapp = new Label();
			this.cTEVapp = new ComboBox();
			this.lTEVfeatures = new Label();
			this.cTEVfeatures = new ComboBox();
			this.lTEVrefn = new Label();
			this.cTEVrefn = new ComboBox();
			this.OKbutton = new Button();
			this.Cancelbutton = new Button();
			this.SuspendLayout();
			// 
			// labels and lists, one row each
			// 
			this.lTEVconn.Name = "lTEVconn";
			this.lTEVconn.Text = "Connection";
			this.cTEVconn.Items.AddRange(new object[] { "OEM", "ODF", "ODFS", "SAE", "FLG" });
			this.lTEVapp.Name = "lTEVapp";
			this.lTEVapp.Text = "Application";
			this.cTEVapp.Items.AddRange(new object[] { "AC", "Q", "REF", "G" });
			this.lTEVfeatures.Name = "lTEVfeatures";
			this.lTEVfeatures.Text = "Features";
			this.cTEVfeatures.Items.AddRange(new object[] { "-", "BP", "F", "BP F", "CV", "BP CV", "MC" });
			this.lTEVrefn.Name = "lTEVrefn";
			this.lTEVrefn.Text = "Valve family";
			this.cTEVrefn.Items.AddRange(new object[] { "Standard", "Platform", "Other" });
			Label[] labels = { this.lTEVconn, this.lTEVapp, this.lTEVfeatures, this.lTEVrefn };
			ComboBox[] lists = { this.cTEVconn, this.cTEVapp, this.cTEVfeatures, this.cTEVrefn };
			for (int i = 0; i < lists.Length; i++)
			{
				labels[i].SetBounds(12, 15 + 30 * i, 100, 20);
				lists[i].SetBounds(120, 12 + 30 * i, 120, 21);
				lists[i].DropDownStyle = ComboBoxStyle.DropDownList;
				lists[i].Name = "c" + labels[i].Name.Substring(1);
				lists[i].TabIndex = i;
				this.Controls.Add(labels[i]);
				this.Controls.Add(lists[i]);
			}
			// 
			// OKbutton
			// 
			this.OKbutton.Name = "OKbutton";
			this.OKbutton.SetBounds(84, 135, 75, 23);
			this.OKbutton.Text = "OK";
			this.OKbutton.TabIndex = 4;
			this.OKbutton.DialogResult = DialogResult.OK;
			this.OKbutton.Click += new EventHandler(this.OKbutton_Click);
			// 
			// Cancelbutton
			// 
			this.Cancelbutton.Name = "Cancelbutton";
			this.Cancelbutton.SetBounds(165, 135, 75, 23);
			this.Cancelbutton.Text = "Cancel";
			this.Cancelbutton.TabIndex = 5;
			this.Cancelbutton.DialogResult = DialogResult.Cancel;
			// 
			// TEVTypeDialog
			// 
			this.AcceptButton = this.OKbutton;
			this.CancelButton = this.Cancelbutton;
			this.ClientSize = new System.Drawing.Size(254, 170);
			this.Controls.Add(this.OKbutton);
			this.Controls.Add(this.Cancelbutton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TEVTypeDialog";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "TEV Type";
			this.Load += new EventHandler(this.TEVTypeDialog_Load);
			this.ResumeLayout(false);
		}
	}
}
