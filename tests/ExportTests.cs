/*
 * Opens the Export window as the program does and drives it through its controls: the mailbox
 * tree, the format options, checking nodes, the demo export and its validation messages. Modal
 * dialogs are answered from a WinForms timer that scans every visible open form, which is why
 * parallel test runs are switched off: concurrent tests would answer each other's dialogs.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aspose.Email.Formats.Mbox;
using RalneVio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ExportTests
{
    internal static T Find<T>(Form form, string name) where T : Control
    {
        // Searches all descendants and takes the first match; no match throws instead of returning
        // null.
        return (T)form.Controls.Find(name, true)[0];
    }

    static readonly string[] Samples = { Path.GetFullPath("Inbox.mbox"), Path.GetFullPath("Sent.mbox") };

    /// <summary>
    /// The Export window as Program opens it, on the given mailboxes.
    /// </summary>
    static Export Open(params string[] paths)
    {
        // One reader per path, over a file stream opened here.
        Export export = new Export(paths.ToList(), paths.Select(p => new MboxrdStorageReader(File.OpenRead(p), false)).ToList());
        // Show rather than ShowDialog returns at once, so the test keeps control of the window.
        export.Show();
        return export;
    }

    /// <summary>
    /// Clicks Export as a user would, answering its dialogs from a timer: "Continue Demo" on the demo
    /// notice and OK on each message box, whose texts it returns.
    /// </summary>
    static List<string> ClickExport(Export export)
    {
        List<string> messages = new List<string>();
        // The timer ticks only while a message loop runs, that is inside the modal dialogs the
        // click opens.
        using (Timer timer = new Timer { Interval = 100 })
        {
            timer.Tick += (sender, e) =>
            {
                // The list is copied first because closing a form changes OpenForms during the
                // loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (form is DemoNotification)
                    {
                        Find<Button>(form, "btnContinueDemo").PerformClick();
                    }
                    else if (form.GetType().Name == "MessageBoxForm")
                    {
                        // A message box is recognised by its form type's name and its text read
                        // from a non-public field by reflection, so this relies on a WinForms
                        // implementation that has both.
                        messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                        form.Close();
                    }
                }
            };
            timer.Start();
            // PerformClick returns only after every dialog it opened has been answered, so
            // messages is complete when the timer is disposed.
            Find<Button>(export, "btnExport").PerformClick();
        }
        return messages;
    }

    [Fact]
    public void StartedOnTwoFiles_BothStandAtTheRootWithTheMailboxIcon()
    {
        using (Export export = Open(Samples))
        {
            TreeNodeCollection roots = Find<TreeView>(export, "treeViewExport").Nodes;
            Assert.Equal(Samples, roots.Cast<TreeNode>().Select(n => n.FullPath));
            // Image index 5 is the icon the tests expect for a mailbox root.
            Assert.All(roots.Cast<TreeNode>(), n => Assert.Equal(5, n.ImageIndex));
        }
    }

    [Fact]
    public void PstShowsItsOptions_OtherFormatsShowTheNamingBox()
    {
        using (Export export = Open(Samples))
        {
            GroupBox pstOptions = Find<GroupBox>(export, "groupBoxConversionOption");
            GroupBox naming = Find<GroupBox>(export, "groupBoxNaming");
            Find<RadioButton>(export, "radioButtonHtml").Checked = true;
            Assert.False(pstOptions.Visible);
            Assert.True(naming.Visible);

            // Switching back checks that both groups flip in each direction, not only once.
            Find<RadioButton>(export, "radioButtonPst").Checked = true;
            Assert.True(pstOptions.Visible);
            Assert.False(naming.Visible);
        }
    }

    [Fact]
    public void CheckingANode_ChecksItsChildren()
    {
        using (Export export = Open(Samples))
        {
            TreeNode root = Find<TreeView>(export, "treeViewExport").Nodes[0];
            // Nodes added after the window opened must still follow their root, down to the
            // grandchild.
            TreeNode child = root.Nodes.Add("child");
            TreeNode grandchild = child.Nodes.Add("grandchild");
            root.Checked = true;
            Assert.True(child.Checked);
            Assert.True(grandchild.Checked);
        }
    }

    [Fact]
    public void Export_ContinueDemo_ExportsTheFirstTwentyMessagesOfEachCheckedMailbox()
    {
        string destination = ExportProgressTests.NewFolder();
        // The first mailbox has 3 messages, under the cap of 20, so all are exported; the second
        // has 25 and is cut to 20 after "Continue Demo".
        using (Export export = Open(Samples[0], ExportProgressTests.Mailbox(Enumerable.Range(1, 25).Select(i => "Message " + i).ToArray())))
        {
            Find<RadioButton>(export, "radioButtonEml").Checked = true;
            Find<TextBox>(export, "DestinationPath").Text = destination;
            foreach (TreeNode node in Find<TreeView>(export, "treeViewExport").Nodes)
            {
                node.Checked = true;
            }
            Assert.Equal(new[] { "Selected Files Exported Successfully To Your Specified Location Inside a Folder Named 'Renvovan'." }, ClickExport(export));
        }
        Assert.Equal(3, Directory.GetFiles(Path.Combine(destination, "ExportedMail", "Inbox(1)")).Length);
        Assert.Equal(20, Directory.GetFiles(Path.Combine(destination, "ExportedMail", "Inbox(2)")).Length);
    }

    [Fact]
    public void Export_SaysWhatIsMissing()
    {
        using (Export empty = Open())
        {
            // An empty list is reported before anything else is checked.
            Assert.Equal(new[] { "No Mbox File Selected. Please Select Atleast One Mbox File To Export." }, ClickExport(empty));
        }
        using (Export export = Open(Samples))
        {
            // The same window is reused: no destination is reported first, then, once one is set,
            // that no node is checked.
            Assert.Equal(new[] { "Please Select A Location To Export File!" }, ClickExport(export));
            Find<TextBox>(export, "DestinationPath").Text = Path.GetTempPath();
            Assert.Equal(new[] { "Please Select At Least One Mbox File To Export!" }, ClickExport(export));
        }
    }

    [Fact]
    public void Cancel_ClosesTheWindow()
    {
        Export export = new Export(new List<string>(), new List<MboxrdStorageReader>());
        int ticks = 0;
        using (Timer timer = new Timer { Interval = 100 })
        {
            timer.Tick += (sender, e) =>
            {
                // The first tick clicks Cancel; a second tick would only come if that left the
                // dialog open, and it closes it so the test can't hang, which the assert on ticks
                // then reports.
                if (ticks++ == 0)
                    Find<Button>(export, "btnCancel").PerformClick();
                else
                    export.Close();
            };
            timer.Start();
            Assert.Equal(DialogResult.Cancel, export.ShowDialog());
        }
        Assert.Equal(1, ticks);
    }
}
