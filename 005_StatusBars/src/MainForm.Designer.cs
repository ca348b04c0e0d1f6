namespace StatusBars
{
	public partial class MainForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.StatusBarPanel helpPanel;
		private System.Windows.Forms.StatusBarPanel timePanel;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem openMenuItem;
		private System.Windows.Forms.MenuItem closeMenuItem;
		private System.Windows.Forms.MenuItem statusBarMenuItem;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.Timer timer;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.helpPanel = new System.Windows.Forms.StatusBarPanel();
			this.timePanel = new System.Windows.Forms.StatusBarPanel();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.openMenuItem = new System.Windows.Forms.MenuItem();
			this.closeMenuItem = new System.Windows.Forms.MenuItem();
			this.statusBarMenuItem = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.timer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.helpPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timePanel)).BeginInit();
			this.SuspendLayout();
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 251);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						this.helpPanel,
																						this.timePanel});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(292, 22);
			this.statusBar.TabIndex = 0;
			// 
			// helpPanel
			// 
			this.helpPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.fileMenuItem});
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.Index = 0;
			this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.openMenuItem,
																						 this.closeMenuItem,
																						 this.statusBarMenuItem,
																						 this.exitMenuItem});
			this.fileMenuItem.Text = "&File";
			this.fileMenuItem.Select += new System.EventHandler(this.fileMenuItem_Select);
			// 
			// openMenuItem
			// 
			this.openMenuItem.Index = 0;
			this.openMenuItem.Text = "&Open";
			this.openMenuItem.Select += new System.EventHandler(this.openMenuItem_Select);
			// 
			// closeMenuItem
			// 
			this.closeMenuItem.Index = 1;
			this.closeMenuItem.Text = "&Close";
			this.closeMenuItem.Select += new System.EventHandler(this.closeMenuItem_Select);
			// 
			// statusBarMenuItem
			// 
			this.statusBarMenuItem.Checked = true;
			this.statusBarMenuItem.Index = 2;
			this.statusBarMenuItem.Text = "&Status Bar";
			this.statusBarMenuItem.Click += new System.EventHandler(this.statusBarMenuItem_Click);
			this.statusBarMenuItem.Select += new System.EventHandler(this.statusBarMenuItem_Select);
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Index = 3;
			this.exitMenuItem.Text = "E&xit";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			this.exitMenuItem.Select += new System.EventHandler(this.exitMenuItem_Select);
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Interval = 1000;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.statusBar});
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.Text = "Status Bars";
			this.MenuComplete += new System.EventHandler(this.MainForm_MenuComplete);
			((System.ComponentModel.ISupportInitialize)(this.helpPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timePanel)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
