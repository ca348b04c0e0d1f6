/*
 * Runs the MessageBoxes program on its own thread and answers each box it shows in turn. Every
 * step reads the box's message, checks it, then clicks the named button, so each answer is
 * reported in the box that follows.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class MessageBoxesTests
    {
        [Fact]
        public void EachChoiceIsReportedInTheBoxThatFollows()
        {
            // Each box's message, and the button the user presses in it.
            var boxes = new[]
            {
                ("A simple message box", "OK"),
                ("A simple message box", "OK"),
                ("A message box with 3 buttons", "No"),
                ("You clicked No.", "OK"),
                ("A message box with an icon", "Cancel"),
                ("You clicked Cancel.", "OK"),
                ("The default button is Ignore", "Ignore"),
                ("You clicked Ignore.", "OK"),
                ("The service has not\nstarted\n.", "Retry"),
                ("You clicked Retry.", "OK"),
            };
            // The table is walked in order, so its rows must match the sequence in which the
            // program shows boxes.
            Program program = Program.Start("MessageBoxes");
            Form box = null;
            foreach (var (message, answer) in boxes)
            {
                // Passing the last box makes the wait skip it while it is still closing.
                box = program.WaitForForm("MessageBoxForm", box);
                // The text is read from a non-public property of the box's type through
                // reflection.
                PropertyInfo shown = box.GetType().GetProperty("UIAMessage", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.Equal(message, (string)shown.GetValue(box));
                Button button = box.Controls.OfType<Button>().Single(b => b.Text == answer);
                // The click runs on the box's own thread through Invoke.
                Program.OnThread(box, button.PerformClick);
            }
            program.WaitForEnd();
        }
    }
}
