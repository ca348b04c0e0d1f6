/*
 * Starts three window programs on their own threads, finds the first visible form each one shows,
 * and works its controls through Invoke. Non-public designer fields are read by reflection, so
 * their names must match the form's. The registry test creates keys under the current user and
 * deletes them even when an assertion fails.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class WindowProgramsTests
    {
        /// <summary>
        /// Text is matched ignoring case, and Single fails when there is no match or more than one.
        /// </summary>
        static TreeNode Child(TreeNode node, string name) =>
            node.Nodes.Cast<TreeNode>().Single(n => string.Equals(n.Text, name, StringComparison.OrdinalIgnoreCase));

        [Fact]
        public void RegistryTreeLoadsOneLevelAheadOfEachExpand()
        {
            // Close releases each key handle right away; the keys stay until the finally block.
            Registry.CurrentUser.CreateSubKey(@"RegistryTreeTest\Branch\Twig").Close();
            Registry.CurrentUser.CreateSubKey(@"RegistryTreeTestLeaf").Close();
            Program program = Program.Start("RegistryTreeWithClass");
            try
            {
                Form form = program.WaitForForm();
                Assert.Equal("Registry with class", form.Text);
                TreeView tree = form.Controls.OfType<TreeView>().Single();
                Assert.Equal(new[] { "HKEY_CLASSES_ROOT", "HKEY_CURRENT_USER", "HKEY_LOCAL_MACHINE", "HKEY_USERS" },
                    tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                TreeNode user = tree.Nodes[1];
                TreeNode key = Child(user, "RegistryTreeTest");
                TreeNode leaf = Child(user, "RegistryTreeTestLeaf");
                // Before any expand, a grandchild of a root node has no children loaded yet.
                Assert.Empty(key.Nodes);

                // Expanding a node loads one level below its children, so the test key gains
                // Branch, while the leaf key (no subkeys) and Branch itself stay empty.
                Program.OnThread(form, user.Expand);
                TreeNode branch = Child(key, "Branch");
                Assert.Empty(leaf.Nodes);
                Assert.Empty(branch.Nodes);

                // Expanding twice must not add a second Branch node or replace it, which Single
                // and Same check.
                Program.OnThread(form, () => { key.Expand(); key.Collapse(); key.Expand(); });
                Assert.Same(branch, Assert.Single(key.Nodes));
                // Expanding the test key loads Branch's own subkey, Twig.
                Assert.Equal("Twig", ((TreeNode)Assert.Single(branch.Nodes)).Text, ignoreCase: true);
                Program.OnThread(form, form.Close);
                program.WaitForEnd();
            }
            finally
            {
                // DeleteSubKeyTree also removes Branch and Twig.
                Registry.CurrentUser.DeleteSubKeyTree("RegistryTreeTest");
                Registry.CurrentUser.DeleteSubKey("RegistryTreeTestLeaf");
            }
        }

        [Fact]
        public void StatusBarsShowsMenuHelpTimeAndToggle()
        {
            Program program = Program.Start("StatusBars");
            Form form = program.WaitForForm();
            StatusBar statusBar = Program.Field<StatusBar>(form, "statusBar");
            StatusBarPanel helpPanel = Program.Field<StatusBarPanel>(form, "helpPanel");
            StatusBarPanel timePanel = Program.Field<StatusBarPanel>(form, "timePanel");
            MenuItem statusBarMenuItem = Program.Field<MenuItem>(form, "statusBarMenuItem");
            // The help panel must come before the time panel.
            Assert.Equal(new[] { helpPanel, timePanel }, statusBar.Panels.Cast<StatusBarPanel>());

            var help = new[]
            {
                ("fileMenuItem", "File Menu"),
                ("openMenuItem", "Open file for editing"),
                ("closeMenuItem", "Close the current file"),
                ("statusBarMenuItem", "Toggle the status bar"),
                ("exitMenuItem", "Exit the application"),
            };
            foreach (var (entry, text) in help)
            {
                // PerformSelect raises each item's Select event, whose handler writes the help
                // panel text.
                Program.OnThread(form, Program.Field<MenuItem>(form, entry).PerformSelect);
                Assert.Equal(text, helpPanel.Text);
            }
            // OnMenuComplete is protected on Form, so it is called through reflection to raise
            // MenuComplete, which should clear the help text.
            Program.OnThread(form, () => typeof(Form).GetMethod("OnMenuComplete",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { EventArgs.Empty }));
            Assert.Equal("", helpPanel.Text);

            Assert.True(statusBar.Visible && statusBarMenuItem.Checked);
            // Each click flips both the bar's visibility and the item's check mark.
            Program.OnThread(form, statusBarMenuItem.PerformClick);
            Assert.False(statusBar.Visible || statusBarMenuItem.Checked);
            Program.OnThread(form, statusBarMenuItem.PerformClick);
            Assert.True(statusBar.Visible && statusBarMenuItem.Checked);

            // After clearing the panel, the loop waits up to 40 × 50 ms = 2 s, longer than the
            // 1000 ms timer interval.
            Program.OnThread(form, () => timePanel.Text = "");
            string before = DateTime.Now.ToShortTimeString();
            for (int i = 0; i < 40 && timePanel.Text == ""; i++)
                System.Threading.Thread.Sleep(50);
            // Either reading is accepted, in case the minute changes during the wait.
            Assert.Contains(timePanel.Text, new[] { before, DateTime.Now.ToShortTimeString() });

            Program.OnThread(form, Program.Field<MenuItem>(form, "exitMenuItem").PerformClick);
            program.WaitForEnd();
            // Exit must close the form and let Main return, leaving the form disposed.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ToolbarStylesMenuChangesTheToolbar()
        {
            string[] names = { "New", "Open", "Save", "Cut", "Copy", "Paste", "Print", "Help" };
            Program program = Program.Start("ToolbarStyles");
            Form form = program.WaitForForm();
            Assert.Equal("Toolbar Styles", form.Text);
            ToolBar toolBar = Program.Field<ToolBar>(form, "tbMain");
            // Eight images, and button i uses image i, for i from 0 to 7.
            Assert.Equal(8, toolBar.ImageList.Images.Count);
            Assert.Equal(Enumerable.Range(0, 8), toolBar.Buttons.Cast<ToolBarButton>().Select(b => b.ImageIndex));
            Assert.Equal(names, toolBar.Buttons.Cast<ToolBarButton>().Select(b => b.ToolTipText));

            // The item is looked up by text in the first top-level menu; Single fails on a missing
            // or repeated name.
            Action<string> choose = text => Program.OnThread(form,
                form.Menu.MenuItems[0].MenuItems.Cast<MenuItem>().Single(m => m.Text == text).PerformClick);
            choose("Flat");
            Assert.Equal(ToolBarAppearance.Flat, toolBar.Appearance);
            choose("Normal");
            Assert.Equal(ToolBarAppearance.Normal, toolBar.Appearance);
            // Divider is checked against its starting value, so two toggles must restore it.
            bool divider = toolBar.Divider;
            choose("Divider");
            Assert.Equal(!divider, toolBar.Divider);
            choose("Divider");
            Assert.Equal(divider, toolBar.Divider);
            choose("Text underneath");
            // Text underneath must also give each button its name as its text.
            Assert.Equal(names, toolBar.Buttons.Cast<ToolBarButton>().Select(b => b.Text));
            Assert.Equal(ToolBarTextAlign.Underneath, toolBar.TextAlign);
            choose("Text right");
            Assert.Equal(ToolBarTextAlign.Right, toolBar.TextAlign);
            Program.OnThread(form, form.Close);
            program.WaitForEnd();
        }
    }
}
