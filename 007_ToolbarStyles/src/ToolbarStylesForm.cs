/*
 * Shows a window with a toolbar of eight image buttons, all cut from one embedded bitmap strip,
 * and a Styles menu that restyles the toolbar. The constructor first calls InitializeComponent,
 * which creates tbMain and the menu, and then builds the ImageList and the buttons. The menu
 * handlers switch between normal and flat appearance, toggle the divider line, or add captions
 * placed under or to the right of the icons.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace ToolbarStyles
{
public class ToolbarStylesForm : Form
{
    private ToolBar tbMain;
    private MainMenu mainMenu1;
    private MenuItem mnuStyles;
    private MenuItem mnuAppearanceNormal;
    private MenuItem mnuAppearanceFlat;
    private MenuItem mnuTextAlignUnderneath;
    private MenuItem mnuTextAlignRight;
    private MenuItem mnuDivider;
    private Container components = null;

    /// <summary>
    /// Names in image-strip order: entry i supplies the tooltip, and later the caption, of the
    /// button that shows image i.
    /// </summary>
    private string [] astrTBarButtons = { "New", "Open", "Save", 
                                          "Cut", "Copy", "Paste", 
                                          "Print", "Help" };
    public ToolbarStylesForm()
    {
        // This call is required by the Windows Forms Designer.
        InitializeComponent();

        // Create an ImageList to use with ToolBar
        tbMain.ImageList = new ImageList();
        Bitmap bitmap = new Bitmap(GetType(), "Toolbar.bmp");
        // The color that is made transparent is the magenta in the background.
        bitmap.MakeTransparent(Color.FromArgb(255, 0, 255));
        // The size must be set before AddStrip, which slices the strip into 16x15 tiles; for
        // example, a 128-pixel-wide strip yields images 0 to 7.
        tbMain.ImageList.ImageSize = new Size(16, 15);
        tbMain.ImageList.Images.AddStrip(bitmap);

        // Add the ToolBarButtons
        for (int iButton = 0; iButton < astrTBarButtons.Length; iButton++)
        {
            ToolBarButton tbarButton = new ToolBarButton();
            // This relies on the strip holding one image per name, in the same order as the names.
            tbarButton.ImageIndex = iButton;
            tbarButton.ToolTipText = astrTBarButtons[iButton];
            tbMain.Buttons.Add(tbarButton);
        }
    }

    // Clean up any resources being used
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        tbMain = new ToolBar();
        mainMenu1 = new MainMenu();
        mnuStyles = new MenuItem();
        mnuAppearanceNormal = new MenuItem();
        mnuAppearanceFlat = new MenuItem();
        mnuTextAlignUnderneath = new MenuItem();
        mnuTextAlignRight = new MenuItem();
        mnuDivider = new MenuItem();
        
        SuspendLayout();
        
        tbMain.DropDownArrows = true;
        tbMain.Name = "tbMain";
        tbMain.ShowToolTips = true;
        tbMain.Size = new Size(292, 39);
        tbMain.TabIndex = 0;
        
        mainMenu1.MenuItems.AddRange(new MenuItem[] { mnuStyles });
        
        mnuStyles.Index = 0;
        mnuStyles.MenuItems.AddRange(new MenuItem[] { 
                                     mnuAppearanceNormal,
                                     mnuAppearanceFlat,
                                     mnuDivider,
                                     mnuTextAlignUnderneath,
                                     mnuTextAlignRight});
        mnuStyles.Text = "Styles";
        
        mnuAppearanceNormal.Index = 0;
        mnuAppearanceNormal.Text = "Normal";
        mnuAppearanceNormal.Click += new EventHandler(OnAppearanceNormal);
        
        mnuAppearanceFlat.Index = 1;
        mnuAppearanceFlat.Text = "Flat";
        mnuAppearanceFlat.Click += new EventHandler(OnAppearanceFlat);
        
        mnuTextAlignUnderneath.Index = 3;
        mnuTextAlignUnderneath.Text = "Text underneath";
        mnuTextAlignUnderneath.Click += new EventHandler(OnTextAlignUnderneath);
        
        mnuTextAlignRight.Index = 4;
        mnuTextAlignRight.Text = "Text right";
        mnuTextAlignRight.Click += new EventHandler(OnTextAlignRight);
        
        mnuDivider.Index = 2;
        mnuDivider.Text = "Divider";
        mnuDivider.Click += new EventHandler(OnDivider);
        
        AutoScaleBaseSize = new Size(5, 13);
        ClientSize = new Size(292, 273);
        Controls.AddRange(new Control[] { tbMain });
        Menu = mainMenu1;
        Name = "ToolbarStylesForm";
        Text = "Toolbar Styles";

        ResumeLayout(false);
    }

    //
    // The main entry point for the application.
    //

    [STAThread]
    static void Main() 
    {
        Application.Run(new ToolbarStylesForm());
    }

    void OnAppearanceNormal(Object sender, EventArgs e) 
    {
        tbMain.Appearance = ToolBarAppearance.Normal;
    }

    void OnAppearanceFlat(Object sender, EventArgs e) 
    {
        tbMain.Appearance = ToolBarAppearance.Flat;
    }

    void OnDivider(Object sender, EventArgs e) 
    {
        // Each click flips the divider line on or off.
        tbMain.Divider = !tbMain.Divider;
    }

    void OnTextAlignUnderneath(Object sender, EventArgs e) 
    {
        // Buttons start with tooltips only, so captions are filled in here before the alignment
        // takes visible effect.
        AddTextToToolBarButtons();
        tbMain.TextAlign = ToolBarTextAlign.Underneath;
    }

    void OnTextAlignRight(Object sender, EventArgs e) 
    {
        AddTextToToolBarButtons();
        tbMain.TextAlign = ToolBarTextAlign.Right;
    }

    private void AddTextToToolBarButtons() 
    {
        // Buttons are indexed by array position, which relies on the constructor having added one
        // button per name, in order.
        for (int i = 0; i < astrTBarButtons.Length; i++)
            tbMain.Buttons[i].Text = astrTBarButtons[i];
    }

    private void RemoveTextFromToolBarButtons() 
    {
        for (int i = 0; i < astrTBarButtons.Length; i++)
            tbMain.Buttons[i].Text = "";
        tbMain.Refresh();
    }
}
}
