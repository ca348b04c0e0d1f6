/*
 * Runs a form whose status bar shows the current time and a short hint for the highlighted menu
 * item. Each Select handler writes its hint into helpPanel, MainForm_MenuComplete blanks it,
 * timer_Tick refreshes timePanel, and the status bar menu item toggles the bar.
 */
using System;
using System.Windows.Forms;

namespace StatusBars
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		public MainForm() { InitializeComponent(); }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not on the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		static void Main() { Application.Run(new MainForm()); }

		/// <summary>
		/// Uses the current culture's short time pattern.
		/// </summary>
		void timer_Tick(object sender, System.EventArgs e) { timePanel.Text = DateTime.Now.ToShortTimeString(); }
		void statusBarMenuItem_Click(object sender, System.EventArgs e) 
		{
			/* Toggle the status bar's visibility and keep the menu item's check mark in step */
			if(!this.statusBarMenuItem.Checked) { statusBar.Visible = true; statusBarMenuItem.Checked = true; }
			else { statusBar.Visible = false; statusBarMenuItem.Checked = false; }
		}
		void fileMenuItem_Select(object sender, System.EventArgs e) { helpPanel.Text = "File Menu"; }
		void openMenuItem_Select(object sender, System.EventArgs e) { helpPanel.Text = "Open file for editing"; }
		void closeMenuItem_Select(object sender, System.EventArgs e) { helpPanel.Text = "Close the current file"; }
		void exitMenuItem_Select(object sender, System.EventArgs e) { helpPanel.Text = "Exit the application"; }
		void statusBarMenuItem_Select(object sender, System.EventArgs e) { helpPanel.Text = "Toggle the status bar"; }
		void exitMenuItem_Click(object sender, System.EventArgs e) { this.Close(); }
		/// <summary>
		/// Clearing here stops the last Select hint lingering once the menu closes.
		/// </summary>
		void MainForm_MenuComplete(object sender, System.EventArgs e) { helpPanel.Text = ""; }
	}
}
