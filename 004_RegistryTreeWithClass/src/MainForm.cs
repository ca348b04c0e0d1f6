/*
 * Shows a window whose whole client area is one registry tree view, and starts the application's
 * message loop with that window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace RegistryTreeWithClass
{
	public class MainForm : System.Windows.Forms.Form
	{
		private RegistryTreeClass rtvRegistry;
		private System.ComponentModel.Container components = null;

		public MainForm()
		{
			InitializeComponent();
			// The tree reads the registry hives in its own constructor, so it is already filled
			// before it is docked and added here.
			rtvRegistry = new RegistryTreeClass();
			this.SuspendLayout();
			rtvRegistry.Dock = DockStyle.Fill;
			rtvRegistry.ImageIndex = -1;
			rtvRegistry.Name = "rtvRegistry";
			rtvRegistry.SelectedImageIndex = -1;
			rtvRegistry.Size = new System.Drawing.Size(292, 273);
			rtvRegistry.TabIndex = 0;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  rtvRegistry	});
			this.ResumeLayout(false);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{ 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Name = "MainForm";
			this.Text = "Registry with class";
			this.Load += new System.EventHandler(this.MainForm_Load);
		}
		/// <summary>
		/// Windows Forms needs the single-threaded apartment on its UI thread.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new MainForm());
		}
		private void MainForm_Load(object sender, System.EventArgs e)
		{
		}
	}
}
