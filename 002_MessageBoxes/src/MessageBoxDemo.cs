using System;
using System.Windows.Forms;

namespace MessageBoxes
{
  /// <summary>
  /// Console entry point that shows a fixed sequence of modal dialogs, each blocking until closed,
  /// and reports the button pressed after every box that offers a choice.
  /// </summary>
  class MessageBoxDemo
  {
    /// <summary>
    /// MessageBox and other Windows Forms UI expect a single-threaded apartment; without this
    /// attribute the main thread runs as MTA.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {

      // Show a simple message box.
      MessageBox.Show("A simple message box");
    
      // Show a message box with a title bar text.
      MessageBox.Show("A simple message box", "MessageBox demo");
    
      // Show a message box with title bar text and 3 buttons.
      DialogResult result=MessageBox.Show("A message box with 3 buttons",
          "MessageBox demo",
          MessageBoxButtons.YesNoCancel);
          
      // Test to see which button was pressed.
      string msg="Nothing";
      // msg is overwritten in every branch, so its "Nothing" start value is never shown.
      switch(result)
      {
        case DialogResult.Yes:
          msg="Yes";
          break;
        case DialogResult.No:
          msg="No";
          break;
        case DialogResult.Cancel:
          msg="Cancel";
          break;
        // YesNoCancel can also return DialogResult.Cancel when the box is closed with Esc or the
        // close button, so this branch covers only values outside the three listed.
        default:
          msg="Unknown";
          break;
      }
      // Tell the user what he picked.
      MessageBox.Show("You clicked " + msg + ".");
      
      // Show a message box with 3 buttons, a title and an icon.
      result=MessageBox.Show("A message box with an icon", "MessageBox demo", 
          MessageBoxButtons.YesNoCancel,
          MessageBoxIcon.Information);
          
      // Check to see which button was pressed.
      switch(result)
      {
        case DialogResult.Yes:
          msg="Yes";
          break;
        case DialogResult.No:
          msg="No";
          break;
        case DialogResult.Cancel:
          msg="Cancel";
          break;
        default:
          msg="Unknown";
          break;
      }
      // Tell the user what he clicked.
      MessageBox.Show("You clicked " + msg + ".");
    
      // Show a message box with 3 buttons, a title,
      // an icon and with the third button
      // selected by default (this is the Ignore
      // button).
      result=MessageBox.Show("The default button is Ignore",
          "MessageBox demo", 
          MessageBoxButtons.AbortRetryIgnore,
          MessageBoxIcon.Information,MessageBoxDefaultButton.Button3);
      // AbortRetryIgnore offers no Cancel, so Esc and the close button are disabled; the result is
      // one of the three buttons.
      switch(result)
      {
        case DialogResult.Abort:
          msg="Abort";
          break;
        case DialogResult.Retry:
          msg="Retry";
          break;
        case DialogResult.Ignore:
          msg="Ignore";
          break;
        default:
          msg="Unknown";
          break;
      }
      // Tell the user what he picked.
      MessageBox.Show("You clicked " + msg + ".");

      // Show a right-aligned message box that displays on the default desktop
      // even if the program that is calling it is running as a service.
      result = MessageBox.Show(
          "The service has not\nstarted\n.", 
          "Service demo", 
          MessageBoxButtons.AbortRetryIgnore,
          MessageBoxIcon.Warning,
          MessageBoxDefaultButton.Button3,
          MessageBoxOptions.RightAlign | MessageBoxOptions.DefaultDesktopOnly);
      // DefaultDesktopOnly makes the box appear on the active desktop with no owner window, so it
      // can open behind other windows.
      switch(result)
      {
        case DialogResult.Abort:
          msg="Abort";
          break;
        case DialogResult.Retry:
          msg="Retry";
          break;
        case DialogResult.Ignore:
          msg="Ignore";
          break;
        default:
          msg="Unknown";
          break;
      }
      // Tell the user what he picked.
      MessageBox.Show("You clicked " + msg + ".");

    }
  }
}
