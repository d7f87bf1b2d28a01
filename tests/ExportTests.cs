using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Formats.Mbox;
using RalneVio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ExportTests
{
    internal static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    /// <summary>
    /// The Export window as Program opens it, on the sample mailboxes.
    /// </summary>
    static Export Open(out List<string> paths)
    {
        paths = new[] { "Inbox.mbox", "Sent.mbox" }.Select(Path.GetFullPath).ToList();
        List<MboxrdStorageReader> readers = paths.Select(p => new MboxrdStorageReader(File.OpenRead(p), false)).ToList();
        Export export = new Export(paths, readers);
        export.Show();
        return export;
    }

    [Fact]
    public void StartedOnTwoFiles_BothStandAtTheRootWithTheMailboxIcon()
    {
        List<string> paths;
        using (Export export = Open(out paths))
        {
            TreeNodeCollection roots = Find<TreeView>(export, "treeViewExport").Nodes;
            Assert.Equal(paths, roots.Cast<TreeNode>().Select(n => n.FullPath));
            Assert.All(roots.Cast<TreeNode>(), n => Assert.Equal(5, n.ImageIndex));
        }
    }

    [Fact]
    public void PstShowsItsOptions_OtherFormatsShowTheNamingBox()
    {
        List<string> paths;
        using (Export export = Open(out paths))
        {
            GroupBox pstOptions = Find<GroupBox>(export, "groupBoxConversionOption");
            GroupBox naming = Find<GroupBox>(export, "groupBoxNaming");
            Find<RadioButton>(export, "radioButtonHtml").Checked = true;
            Assert.False(pstOptions.Visible);
            Assert.True(naming.Visible);

            Find<RadioButton>(export, "radioButtonPst").Checked = true;
            Assert.True(pstOptions.Visible);
            Assert.False(naming.Visible);
        }
    }

    [Fact]
    public void CheckingANode_ChecksItsChildren()
    {
        List<string> paths;
        using (Export export = Open(out paths))
        {
            TreeNode root = Find<TreeView>(export, "treeViewExport").Nodes[0];
            TreeNode child = root.Nodes.Add("child");
            TreeNode grandchild = child.Nodes.Add("grandchild");
            root.Checked = true;
            Assert.True(child.Checked);
            Assert.True(grandchild.Checked);
        }
    }
}
