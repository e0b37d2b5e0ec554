using System.Windows.Forms;
using System.Drawing;
using System.Text;

namespace Torlalia
{
	// TORLALIA menu output display module uses a tab structure for screen output
	//
	// menu output uses adjunct data streams:
	// ScreenOut: menu lines
	// ListBoxOut: list-box lines
	// int lbSelIndex: recorded menu line selection
	// int tabindex: tabsheet sequential index

	// user-selection of a displayed menu line is recorded
	//	for replay of the saved state
	// each "execution" (run of a calculation path for a set of the 
	//	variables' current state values) is accumulative output
	// each successive execution continues tabsheet numbering
	// the tabsheet caption is the name of the executed calculation
	//
	// the tabsheets are displayed in a RichTextBox

	internal class ScrOutput
	{
		/// <summary>
		/// Each instance adds one tab. tabindex is incremented before use, so the first tab reads
		/// "1. ".
		/// </summary>
		public ScrOutput (TabControl tabControl1, TEVproc PgmData)
		{
			TabPage tabPage = new TabPage();
			PgmData.tabindex ++;
			tabPage.Text = PgmData.tabindex.ToString() + ". " + PgmData.tablabel;

			tabControl1.TabPages.Add (tabPage);
			tabControl1.SelectedTab = tabPage;
			TORLALIATabSheet svctab = new TORLALIATabSheet (tabControl1, PgmData);
			svctab.Dock = DockStyle.Fill;
			tabPage.Controls.Add (svctab);
			StringBuilder output = new StringBuilder();

			foreach (string line in PgmData.ScreenOut)
				output.AppendLine (line);
			// Relies on the tab sheet's first control being the RichTextBox.
			RichTextBox rtb = (RichTextBox)svctab.Controls[0];
			rtb.Text = output.ToString();
			setdelta (rtb);
			if (PgmData.ListBoxOut.Count > 0)
			{
				ListBox lb = new ListBox();
				rtb.Controls.Add (lb);
				lb.Font = new System.Drawing.Font ("Courier New", 8.25f);
				lb.Width = rtb.Width;
				// Places the list just below the text, one line of the text's font per ScreenOut
				// entry. For example, 12 lines at height 14 give Top 168.
				lb.Top = PgmData.ScreenOut.Count * rtb.Font.Height;
				lb.Height = rtb.Height - lb.Top;
				lb.Cursor = Cursors.Default;
				svctab.setClickEvents();
				foreach (string s in PgmData.ListBoxOut)
					lb.Items.Add (s);
				// lbSelIndex is the zero-based row the routine preselected. -1 leaves the list
				// unselected.
				if (PgmData.lbSelIndex >= 0)
					lb.SelectedIndex = PgmData.lbSelIndex;
			}
		}

		//set Symbol font for the delta labels
		public static void setdelta(RichTextBox rtb)
		{
			// Only the first character of each match is switched to Symbol. The trailing space in
			// the pattern limits matches to two-letter tokens followed by a space.
			string find = "DP ";
			int start = rtb.Find (find, 0, RichTextBoxFinds.MatchCase);
			while (start >= 0)
			{
				rtb.Select (start, 1);
				rtb.SelectionFont = new Font ("Symbol", 8.25f); start = rtb.Find (find, start + 1, RichTextBoxFinds.MatchCase);
			}
			find = "DT ";
			start = rtb.Find (find, 0, RichTextBoxFinds.MatchCase);
			while (start >= 0)
			{
				rtb.Select (start, 1);
				rtb.SelectionFont = new Font ("Symbol", 8.25f); start = rtb.Find (find, start + 1, RichTextBoxFinds.MatchCase);
			}
			find = "Ds ";
			start = rtb.Find (find, 0, RichTextBoxFinds.MatchCase);
			while (start >= 0)
			{
				rtb.Select (start, 1);
				rtb.SelectionFont = new Font ("Symbol", 8.25f); start = rtb.Find (find, start + 1, RichTextBoxFinds.MatchCase);
			}
			find = "Di ";
			start = rtb.Find (find, 0, RichTextBoxFinds.MatchCase);
			while (start >= 0)
			{
				rtb.Select (start, 1);
				rtb.SelectionFont = new Font ("Symbol", 8.25f); start = rtb.Find (find, start + 1, RichTextBoxFinds.MatchCase);
			}
		}
	}
}
