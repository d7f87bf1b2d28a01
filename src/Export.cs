/*
 * Shows the export dialog for a set of MBOX files. On load it turns the caller's file paths into a
 * checkable folder tree, and the right panel lets the user pick an output format, a PST option or
 * mail naming rule, and a destination folder. Tree check events collect nodes into CheckedNodes
 * and a counter, which StartExport reads later. Clicking Export first runs the license check in
 * btnExport_Click, which may set the Demo flag. StartExport then checks the inputs and hands the
 * paths, checked nodes, naming text, destination, format and Demo flag to an ExportProgress
 * dialog, whose result decides the message shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Formats.Mbox;
using Aspose.Email.Mail;

namespace RalneVio
{
    public partial class Export : Form
    {
        /// <summary>
        /// The designer layout is built before the lists are stored. The arguments replace the
        /// empty lists from the field initializers, so a null argument leaves that field null.
        /// </summary>
        public Export(List<string> mboxfilepaths, List<MboxrdStorageReader> mboxfiles)
        {
            InitializeComponent();
            MboxFilePaths = mboxfilepaths;
            MboxFiles = mboxfiles;
        }
        /// <summary>
        /// Readers supplied by the caller. StartExport only checks that there is at least one, and
        /// LoadMails reads from the first.
        /// </summary>
        List<MboxrdStorageReader> MboxFiles = new List<MboxrdStorageReader>();
        /// <summary>
        /// Filled by LoadMails with the messages of the first reader.
        /// </summary>
        List<MailMessage> Messages = new List<MailMessage>();
        ExportProgress ExProgress;
        /// <summary>
        /// Set by btnExport_Click from the demo prompt and passed to each ExportProgress.
        /// </summary>
        bool Demo = false;
        /// <summary>
        /// Every node reported by AfterCheck is appended here in event order, and the whole list
        /// goes to ExportProgress.
        /// </summary>
        List<TreeNode> CheckedNodes = new List<TreeNode>();
        List<string> MboxFilePaths = new List<string>();
        List<int> SelectedNodes = new List<int>();
        /// <summary>
        /// Builds the tree from the stored paths split on backslashes, then expands every node so
        /// each file is visible.
        /// </summary>
        private void Export_Load(object sender, EventArgs e)
        {
            PopulateTreeView(treeViewExport, this.MboxFilePaths, '\\');
            treeViewExport.ExpandAll();
        }

        /// <summary>
        /// Each path is split into segments and walked from the root, building a cumulative key
        /// with a trailing separator. For C:\a\b.mbox the keys are C:\, C:\a\ and C:\a\b.mbox\, and
        /// the texts are C:, a and b.mbox. A node whose key already exists anywhere in the tree is
        /// reused, so paths that share a folder share its nodes.
        /// </summary>
        private static void PopulateTreeView(TreeView treeView, IEnumerable<string> paths, char pathSeparator)
        {
            treeView.Nodes.Clear();
            TreeNode lastNode = null;
            string subPathAgg;
            foreach (string path in paths)
            {
                subPathAgg = string.Empty;
                // Each path starts again at the root level.
                lastNode = null;
                foreach (string subPath in path.Split(pathSeparator))
                {
                    subPathAgg += subPath + pathSeparator;
                    // Find searches all levels by key, so Add must use the same cumulative key for
                    // later paths to match it.
                    TreeNode[] nodes = treeView.Nodes.Find(subPathAgg, true);
                    if (nodes.Length == 0)
                        if (lastNode == null)
                            lastNode = treeView.Nodes.Add(subPathAgg, subPath);
                        else
                            lastNode = lastNode.Nodes.Add(subPathAgg, subPath);
                    else
                        lastNode = nodes[0];

                    // The trailing separator is trimmed so the key is a real file system path, and
                    // only entries that are not directories can get the mailbox icon.
                    // GetAttributes throws if the path does not exist.
                    if (!File.GetAttributes(subPathAgg.TrimEnd('\\')).HasFlag(FileAttributes.Directory))
                    {
                        // A segment counts as a mailbox if it is named mbox or one of the listed
                        // mail folder names, or if it contains one of the listed extensions.
                        if (subPath == "mbox" || subPath.Contains(".Mbox") || subPath.Contains(".MBOX") || subPath.Contains(".mbox")
                            || subPath.Contains(".mbx") || subPath.Contains(".mbs") || subPath == "Inbox" || subPath == "Draft"
                            || subPath == "Deleted Items" || subPath == "inbox" || subPath == "Outbox" || subPath == "outbox" || subPath == "Sent"
                            || subPath == "sent" || subPath == "Spam" || subPath == "spam")
                        {
                            // Index 5 is the image list entry keyed mbox-icon.png. Other nodes
                            // keep the tree's default index 2.
                            lastNode.ImageIndex = 5;
                        }
                    }
                }
            }
        }
       
        /// <summary>
        /// Reads the first reader one message at a time until ReadNextMessage returns null,
        /// replacing any messages loaded before.
        /// </summary>
        private void LoadMails()
        {
            int i = 0;
            Messages.Clear();
           

            // The first read happens before the loop, so an empty mailbox leaves Messages empty.
            MailMessage m = MboxFiles[0].ReadNextMessage();

            while (m != null)
            {
                Messages.Add(m);
                m = MboxFiles[0].ReadNextMessage();
                i++;
            }
        }
        /// <summary>
        /// Swaps the browse icon while the pointer is over it. MouseLeave restores the original.
        /// </summary>
        private void Browse_MouseEnter(object sender, EventArgs e)
        {
            Browse.Image = Properties.Resources.Folder_1;
        }

        private void Browse_MouseLeave(object sender, EventArgs e)
        {
            Browse.Image = Properties.Resources.Folder;
        }

        /// <summary>
        /// Only an OK result changes the path. The text box is read-only, so in this form the
        /// dialog is the only way to set it.
        /// </summary>
        private void Browse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                DestinationPath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Inverts the button's colors on hover. MouseLeave restores the designer's white
        /// background and blue text.
        /// </summary>
        private void btnExport_MouseEnter(object sender, EventArgs e)
        {
            btnExport.BackColor = Color.FromArgb(67, 130, 197);
            btnExport.ForeColor = Color.White;
        }

        private void btnExport_MouseLeave(object sender, EventArgs e)
        {
            btnExport.BackColor = Color.White;
            btnExport.ForeColor = Color.FromArgb(67, 130, 197);
        }

        /// <summary>
        /// Holds the license state across clicks. MyLicense is loaded on a click while it is still
        /// null.
        /// </summary>
        TLLInterface tlli = new TLLInterface();
        /// <summary>
        /// A missing license, or one with TRIAL restrictions, shows the demo prompt. Its Demo
        /// property sets the flag, and declining the demo opens the activation dialog. Both
        /// branches then start the export.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (tlli.MyLicense == null)
            {
                string Path = "";
                // The call is made for its effect on MyLicense, which the next test reads. An
                // empty path is passed by reference.
                bool result = tlli.IsLicenseValid(ref Path);
            }
            if (tlli.MyLicense == null || tlli.MyLicense.Restrictions == "TRIAL")
            {
                DemoNotification Dn = new DemoNotification();
                Dn.ShowDialog();
                if (Dn.Demo)
                {
                    this.Demo = true;
                }
                else
                {
                    this.Demo = false;
                    ActivateNow act = new ActivateNow();
                    act.ShowDialog();
                }
                this.StartExport();
            }
            else
            {
                this.StartExport();
            }
        }

        /// <summary>
        /// Incremented by every AfterCheck event. StartExport only requires it to be above zero.
        /// </summary>
        int checkedNodeCount = 0;
        /// <summary>
        /// The checks run in this order: readers present, destination chosen, then at least one
        /// tree check event recorded. The Export button stays disabled from the first check until
        /// the progress dialog or an exception finishes, and each exit inside the try enables it
        /// again.
        /// </summary>
        private void StartExport()
        {
            if (this.MboxFiles.Count > 0)
            {
                try
                {
                    btnExport.Enabled = false;
                    if (this.DestinationPath.Text == "")
                    {
                        MessageBox.Show("Please Select A Location To Export File!");
                        btnExport.Enabled = true;
                        return;
                    }
                    if (!(checkedNodeCount > 0))
                    {
                        MessageBox.Show("Please Select At Least One Mbox File To Export!");
                        btnExport.Enabled = true;
                        return;
                    }

                    // Only PST uses the constructor with the extra single or different mode, taken
                    // from the conversion option buttons. The naming text is passed for every
                    // format, even though its box is hidden for PST.
                    if (this.radioButtonPst.Checked)
                    {
                        if (this.rbtnSingle.Checked)
                        {
                            ExProgress = new ExportProgress(this.MboxFilePaths, CheckedNodes, this.comboBoxNaming.Text, this.DestinationPath.Text, "pst", "single", this.Demo);
                        }
                        else
                        {
                            ExProgress = new ExportProgress(this.MboxFilePaths, CheckedNodes, this.comboBoxNaming.Text, this.DestinationPath.Text, "pst", "different", this.Demo);
                        }
                    }
                    else if (this.radioButtonMsg.Checked)
                    {
                        ExProgress = new ExportProgress(this.MboxFilePaths, CheckedNodes, this.comboBoxNaming.Text, this.DestinationPath.Text, "msg", Demo);
                    }
                    else if (this.radioButtonEml.Checked)
                    {
                        ExProgress = new ExportProgress(this.MboxFilePaths, CheckedNodes, this.comboBoxNaming.Text, this.DestinationPath.Text, "eml", Demo);
                    }
                    else if (this.radioButtonRtf.Checked)
                    {
                        ExProgress = new ExportProgress(this.MboxFilePaths, CheckedNodes, this.comboBoxNaming.Text, this.DestinationPath.Text, "rtf", Demo);
                    }
                    else if (this.radioButtonHtml.Checked)
                    {
                        ExProgress = new ExportProgress(this.MboxFilePaths, CheckedNodes, this.comboBoxNaming.Text, this.DestinationPath.Text, "html", Demo);
                    }
                    else if (this.radioButtonMhtml.Checked)
                    {
                        ExProgress = new ExportProgress(this.MboxFilePaths, CheckedNodes, this.comboBoxNaming.Text, this.DestinationPath.Text, "mhtml", Demo);
                    }
                    else if (this.radioButtonPdf.Checked)
                    {
                        ExProgress = new ExportProgress(this.MboxFilePaths, CheckedNodes, this.comboBoxNaming.Text, this.DestinationPath.Text, "pdf", Demo);
                    }
                    else
                    {
                        // When no format button is checked, the PST settings are used.
                        if (this.rbtnSingle.Checked)
                        {
                            ExProgress = new ExportProgress(this.MboxFilePaths, CheckedNodes, this.comboBoxNaming.Text, this.DestinationPath.Text, "pst", "single", this.Demo);
                        }
                        else
                        {
                            ExProgress = new ExportProgress(this.MboxFilePaths, CheckedNodes, this.comboBoxNaming.Text, this.DestinationPath.Text, "pst", "different", this.Demo);
                        }
                    }


                    // The modal dialog's result alone decides between the success message and the
                    // error message.
                    if (ExProgress.ShowDialog() == DialogResult.OK)
                    {
                        MessageBox.Show("Selected Files Exported Successfully To Your Specified Location Inside a Folder Named 'Renvovan'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Error Occured While Exporting!");
                    }
                    btnExport.Enabled = true;
                }
                catch (Exception)
                {                    
                    // Any exception from building or showing the progress dialog lands here.
                    MessageBox.Show("Error Occured While Exporting!");
                    btnExport.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("No Mbox File Selected. Please Select Atleast One Mbox File To Export.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            btnCancel.BackColor = Color.FromArgb(67, 130, 197);
            btnCancel.ForeColor = Color.White;
        }

        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackColor = Color.White;
            btnCancel.ForeColor = Color.FromArgb(67, 130, 197);
        }

        /// <summary>
        /// Setting DialogResult closes the form when it was opened with ShowDialog.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {            
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The naming box and the PST option box sit at almost the same spot, so toggling their
        /// visibility swaps one for the other. PST shows the conversion options, and every other
        /// format shows the naming box. The designer checks PST before attaching this handler, so
        /// the handler does not run during setup.
        /// </summary>
        private void radioButtonPst_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxNaming.Enabled = !radioButtonPst.Checked;
            groupBoxNaming.Visible = !radioButtonPst.Checked;

            groupBoxConversionOption.Visible = radioButtonPst.Checked;
            groupBoxConversionOption.Enabled = radioButtonPst.Checked;

        }

        /// <summary>
        /// Each format handler reads radioButtonPst rather than its own button, so the layout comes
        /// out the same whichever button fires. Switching formats raises CheckedChanged on both the
        /// old button and the new one.
        /// </summary>
        private void radioButtonMsg_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxNaming.Enabled = !radioButtonPst.Checked;
            groupBoxNaming.Visible = !radioButtonPst.Checked;

            groupBoxConversionOption.Visible = radioButtonPst.Checked;
            groupBoxConversionOption.Enabled = radioButtonPst.Checked;
        }

        private void radioButtonEml_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxNaming.Enabled = !radioButtonPst.Checked;
            groupBoxNaming.Visible = !radioButtonPst.Checked;

            groupBoxConversionOption.Visible = radioButtonPst.Checked;
            groupBoxConversionOption.Enabled = radioButtonPst.Checked;
        }

        private void radioButtonRtf_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxNaming.Enabled = !radioButtonPst.Checked;
            groupBoxNaming.Visible = !radioButtonPst.Checked;

            groupBoxConversionOption.Visible = radioButtonPst.Checked;
            groupBoxConversionOption.Enabled = radioButtonPst.Checked;
        }

        private void radioButtonMhtml_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxNaming.Enabled = !radioButtonPst.Checked;
            groupBoxNaming.Visible = !radioButtonPst.Checked;

            groupBoxConversionOption.Visible = radioButtonPst.Checked;
            groupBoxConversionOption.Enabled = radioButtonPst.Checked;
        }

        private void radioButtonHtml_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxNaming.Enabled = !radioButtonPst.Checked;
            groupBoxNaming.Visible = !radioButtonPst.Checked;

            groupBoxConversionOption.Visible = radioButtonPst.Checked;
            groupBoxConversionOption.Enabled = radioButtonPst.Checked;
        }

        /// <summary>
        /// Counts and records the node on every check change, checked or unchecked, then copies its
        /// state to each child. Setting a child's Checked can raise AfterCheck again, which carries
        /// the state down the subtree and records those nodes too.
        /// </summary>
        private void treeViewExport_AfterCheck(object sender, TreeViewEventArgs e)
        {
            checkedNodeCount++;
            CheckedNodes.Add(e.Node);
            foreach (TreeNode node in e.Node.Nodes)
            {
                node.Checked = e.Node.Checked;
            }
        }

        /// <summary>
        /// Picks the highlighted icon from the node's own text or its full path, which is built
        /// from node texts joined with the tree's separator. Names that look like mailboxes get
        /// index 5, and everything else gets index 2.
        /// </summary>
        private void treeViewExport_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Text == "mbox" || e.Node.FullPath.EndsWith(".Mbox") || e.Node.FullPath.EndsWith(".MBOX") || e.Node.FullPath.EndsWith(".mbs") || e.Node.FullPath.EndsWith(".mbx") ||
                 e.Node.FullPath.EndsWith(".mbox") || e.Node.Text == "Inbox" || e.Node.Text == "Draft" || e.Node.Text == "Deleted Items" || e.Node.Text == "inbox" || e.Node.Text == "Outbox" || e.Node.Text == "outbox" || e.Node.Text == "Sent" || e.Node.Text == "sent" || e.Node.Text == "Spam" || e.Node.Text == "spam")
            {
                e.Node.SelectedImageIndex = 5;
            }
            else
            {
                e.Node.SelectedImageIndex = 2;
            }
        }
    }
}
