/*
 * Runs an mbox export on a worker thread while this dialog shows its progress. The constructors
 * open a read stream for each selected tree node whose full path is in the mbox path list. Load
 * then starts one worker, which creates an ExportedMail folder under the destination and either
 * writes the messages into PST files (one shared PST, or one per mailbox) or saves each message as
 * its own file under a per-mailbox Inbox(n) folder. Every control update from the worker goes
 * through Invoke. A shared Failed flag, set by any caught exception, decides whether the dialog
 * ends with OK or Abort, and closing the form aborts the worker.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Aspose.Email.Formats;
using Aspose.Email.Formats.Mbox;
using Aspose.Email.Outlook.Pst;
using System.Threading;
using Aspose.Email.Mail;
using Aspose.Email.Outlook;
using System.Reflection;

namespace RalneVio
{
    public partial class ExportProgress : Form
    {
        /// <summary>
        /// Base folder chosen by the caller; ExportSelected derives ExportPath from it by appending
        /// "/ExportedMail", and every export method writes under that path.
        /// </summary>
        private string DestinationPath;
        /// <summary>
        /// "pst" selects the PST branch; any other value gives one file per message, where SaveAs
        /// picks msg, eml, html, mhtml or rtf and falls back to msg.
        /// </summary>
        private string Format;
        /// <summary>
        /// Compared against exact strings in ExportMessages; a value that matches no case names
        /// files by subject plus short date.
        /// </summary>
        private string NamingConvention;
        private List<TreeNode> SelectedNodes;
        /// <summary>
        /// One reader per selected node whose path is in MboxFilePaths, in SelectedNodes order;
        /// position plus one is the mailbox number shown in labels and used in folder and file
        /// names.
        /// </summary>
        private List<MboxrdStorageReader> MboxFiles =new List<MboxrdStorageReader>();
        /// <summary>
        /// Holds only the current mailbox's messages, because ExtractMailMessages clears it before
        /// each read; MapiMessages below works the same way for the PST branch.
        /// </summary>
        private List<MailMessage> MailMessages = new List<MailMessage>();
        private List<MapiMessage> MapiMessages = new List<MapiMessage>();
        private List<String> MboxFilePaths =new List<string>();
        private string ExportPath;
        /// <summary>
        /// "single" puts every mailbox into one PST; any other value, including the null left by
        /// the six-argument constructor, gives one PST per mailbox.
        /// </summary>
        private string ExportOption;
        /// <summary>
        /// Message count of the most recently read mailbox, used to size the progress bar.
        /// </summary>
        private int MessageCount;
        /// <summary>
        /// When true, at most 20 messages are read from each mailbox.
        /// </summary>
        private bool Demo;
        /// <summary>
        /// Written from the worker thread and never reset, so a single failure anywhere makes the
        /// dialog result Abort.
        /// </summary>
        private bool Failed;
        /// <summary>
        /// Each of these is replaced with '-' in subjects and sender addresses before they become
        /// part of a file name.
        /// </summary>
        char[] invalidChars = { '\\', '/', ':', '*', '?', '\"', '<', '>', '|','[',']','^','`','~' };
        private char[] c = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '(', ')', ' ' };
        /// <summary>
        /// Stays null until Load; FormClosing and the Abort button call Abort on it, so both rely
        /// on Load having run.
        /// </summary>
        private Thread ExportingThread = null;
        TLLInterface tlli = new TLLInterface();

        /// <summary>
        /// Opens every reader before the form is shown, so a missing or locked mbox file throws
        /// from this constructor. Selected nodes whose FullPath is not in the path list are
        /// skipped.
        /// </summary>
        public ExportProgress(List<string> mboxfilepaths, List<TreeNode> selectednodes, string nameconvention, string path, string format, string exportoption, bool demo)
        {
            InitializeComponent();
            SelectedNodes = selectednodes;
            NamingConvention = nameconvention;
            DestinationPath = path;
            Format = format;
            Demo = demo;
            MboxFilePaths = mboxfilepaths;
            ExportOption = exportoption;
            foreach (TreeNode node in SelectedNodes)
            {
                if (MboxFilePaths.Contains(node.FullPath))
                {
                    FileStream reader = new System.IO.FileStream(node.FullPath, FileMode.Open, FileAccess.Read);
                    MboxrdStorageReader mbox = new MboxrdStorageReader(reader, false);
                    MboxFiles.Add(mbox);
                }
            }
        }

        /// <summary>
        /// Same as the other constructor, but ExportOption stays null, so a PST export built this
        /// way always takes the one-PST-per-mailbox branch.
        /// </summary>
        public ExportProgress(List<string> mboxfilepaths, List<TreeNode> selectednodes, string nameconvention, string path, string format, bool demo)
        {
            InitializeComponent();
            SelectedNodes = selectednodes;
            NamingConvention = nameconvention;
            DestinationPath = path;
            Format = format;
            Demo = demo;
            MboxFilePaths = mboxfilepaths;
            foreach (TreeNode node in SelectedNodes)
            {
                if (MboxFilePaths.Contains(node.FullPath))
                {
                    FileStream reader = new System.IO.FileStream(node.FullPath, FileMode.Open, FileAccess.Read);
                    MboxrdStorageReader mbox = new MboxrdStorageReader(reader, false);
                    MboxFiles.Add(mbox);
                }
            }
        }

        private void ExportProgress_Load(object sender, EventArgs e)
        {
            // The null check keeps a repeated Load from starting a second worker on the same
            // fields.
            if (ExportingThread==null)
            {
                ExportingThread = new Thread(StartExportingThread);
                ExportingThread.Start();
            }
        }
        /// <summary>
        /// Worker entry point; the catch covers exceptions the export methods do not catch
        /// themselves, such as those from ExportSinglePst or from reading a mailbox in
        /// ExportMessages.
        /// </summary>
        private void StartExportingThread()
        {
            try
            {
                ExportSelected();
            }
            catch (Exception)
            {
                Failed = true;
            }
            // Runs after ExportSelected returns, marshalled to the UI thread, to show completion
            // and close the form with OK, or with Abort when any part of the export failed. It is
            // posted without waiting: closing aborts this thread, and under Mono an abort while it
            // waits in Invoke leaves the dialog open.
            this.BeginInvoke(new MethodInvoker(delegate()
            {
                labelProgress.Text = "[ Export Completed! ]";
                ProgressExport.Value = ProgressExport.Maximum;
                DialogResult = Failed ? DialogResult.Abort : DialogResult.OK;
                this.Close();
            }));
        }
        /// <summary>
        /// Invoke blocks the worker until the UI thread has reset the bar, so the reset always
        /// comes before any export step. CreateDirectory does nothing when the folder already
        /// exists.
        /// </summary>
        private void ExportSelected()
        {
            ExportPath = this.DestinationPath + "/ExportedMail";
            System.IO.Directory.CreateDirectory(this.DestinationPath + "/ExportedMail");
            this.Invoke(new MethodInvoker(delegate()
            {
                ProgressExport.Value = 0;
                labelProgress.Text = "[ Starting Export ....]";
            }));
            if (Format == "pst")
            {
                if (ExportOption == "single")
                {
                    // Colons and slashes are removed from the culture's long time string, so
                    // "14:05:09" gives "Outlook-140509.pst". Other characters in that string stay
                    // in the name. The using block disposes the PST after all mailboxes have been
                    // added.
                    using (PersonalStorage pst = PersonalStorage.Create(ExportPath + "/Outlook-" + DateTime.Now.ToLongTimeString().Replace(":", "").Replace("/", "") + ".pst", FileFormatVersion.Unicode))
                    {
                        ExportSinglePst(pst);
                    }
                }
                else
                {
                    ExportDifferentPst();
                }
            }
            else
            {
                // Mailboxes are numbered from 1 in MboxFiles order, which gives folders Inbox(1),
                // Inbox(2) and so on.
                int index = 1;
                foreach (MboxrdStorageReader mboxfile in MboxFiles)
                {
                    ExportMessages(mboxfile, index);
                    index++;
                }
            }
        }
        /// <summary>
        /// The path arrives without an extension; each case adds the extension for its format and
        /// passes the name through AppendFileNumberIfExists, so an existing file is never
        /// overwritten.
        /// </summary>
        private void SaveAs(MailMessage Msg, String path, String format)
        {
            // A failure saving one message marks the export failed, and the loop goes on with the
            // next message.
            try
            {
                switch (format)
                {
                    case "msg":
                        Msg.Save(AppendFileNumberIfExists(path + ".msg", ".msg"),Aspose.Email.Mail.SaveOptions.DefaultMsg);
                        break;

                    case "eml":
                        Msg.Save(AppendFileNumberIfExists(path + ".eml", ".eml"), Aspose.Email.Mail.SaveOptions.DefaultEml);
                        break;

                    case "html":
                        Msg.Save(AppendFileNumberIfExists(path + ".html", ".html"), Aspose.Email.Mail.SaveOptions.DefaultHtml);
                        break;

                    case "mhtml":
                        Msg.Save(AppendFileNumberIfExists(path + ".mhtml", ".mhtml"), Aspose.Email.Mail.SaveOptions.DefaultMhtml);
                        break;

                    case "rtf":
                        // Writes Msg.Body as text through a StreamWriter with its default
                        // encoding; FileMode.Create is applied to a name already made unique.
                        using (System.IO.FileStream fileStream = new System.IO.FileStream(AppendFileNumberIfExists(path + ".rtf", ".rtf"), System.IO.FileMode.Create))
                        using (System.IO.TextWriter textWriter = new System.IO.StreamWriter(fileStream))
                        {
                            textWriter.Write(Msg.Body);
                            textWriter.Flush();
                        }
                        break;

                    default:
                        Msg.Save(AppendFileNumberIfExists(path + ".msg", ".msg"), Aspose.Email.Mail.SaveOptions.DefaultMsg);
                        break;
                }
            }
            catch (Exception)
            {
                Failed = true;
            }
        }
        /// <summary>
        /// Returns the path unchanged when no file exists there; otherwise it tries numbered names
        /// until one is free. Example: "a.eml" exists, so it tries "a (1).eml", then "a (2).eml".
        /// For "a (3).eml", the counter starts at 3 and "(3)" is removed, leaving "a ". The
        /// separator is then empty, which gives "a (4).eml". An empty ext takes the extension from
        /// the file path.
        /// </summary>
        private string AppendFileNumberIfExists(string file,string ext)
        {
            if (File.Exists(file))
            {
                string outputDirectory = Path.GetDirectoryName(file);
                string name = Path.GetFileNameWithoutExtension(file);
                string extension = string.Empty;
                if(ext==string.Empty)
                    extension = Path.GetExtension(file);
                else
                    extension=ext;
                int counter = 0;
                Regex regex =
                    new Regex(@"\(([0-9]+)\)$");

                Match match = regex.Match(name);
                string separator =" ";
                if (match.Success)
                    {
                        separator=string.Empty;
                        string value = match.Groups[1].Captures[0].Value;
                        // A digit run too large for int makes int.Parse throw; SaveAs catches this
                        // and counts the message as failed.
                        counter = int.Parse(value);
                        name = name.Replace("(" + value + ")", "");
                    }
                do
                {
                    counter++;
                    file = Path.Combine(outputDirectory, string.Format("{0}{3}({1}){2}", name,counter,extension,separator));
                }
                while (File.Exists(file));
            }
            return file;
        }
        /// <summary>
        /// Close raises FormClosing, which calls Abort again on the same thread. No DialogResult is
        /// set, so a caller using ShowDialog sees Cancel.
        /// </summary>
        private void btnAbort_Click(object sender, EventArgs e)
        {
            ExportingThread.Abort();
            this.Close();
        }
        /// <summary>
        /// Converts the whole mailbox to MapiMessage objects in memory before any is added, then
        /// sets the bar maximum to count plus 5. Example: 10 messages give a maximum of 15; the bar
        /// starts at 2 and ends at 12, and the increment guard stops it from passing the maximum.
        /// </summary>
        private void ExtractMapiMessages(MboxrdStorageReader mbox)
        {
            MapiMessages.Clear();
            MessageCount = 0;
            MailMessage m = mbox.ReadNextMessage();
            // The loop stops after 20 messages, and the rest of the mailbox is never read.
            if (Demo)
            {
                while (m != null && MessageCount < 20)
                {
                    MessageCount++;
                    MapiMessages.Add(MapiMessage.FromMailMessage(m));
                    m = mbox.ReadNextMessage();
                }
            }
            else
            {
                while (m != null)
                {
                    MessageCount++;
                    MapiMessages.Add(MapiMessage.FromMailMessage(m));
                    m = mbox.ReadNextMessage();
                }
            }
            // Invoke waits until the new Maximum is set, so every later increment is checked
            // against this mailbox's count.
            this.Invoke(new MethodInvoker(delegate()
            {
                ProgressExport.Maximum = MessageCount+5;
            }));
        }
        /// <summary>
        /// Same reading rule as ExtractMapiMessages but keeps the parsed MailMessage objects;
        /// ExportMessages starts the bar at 5, so 10 messages give a maximum of 15 and the bar ends
        /// exactly at 15.
        /// </summary>
        private void ExtractMailMessages(MboxrdStorageReader mbox)
        {
            MailMessages.Clear();
            MessageCount = 0;
            MailMessage m = mbox.ReadNextMessage();
            if (Demo)
            {
                while (m != null && MessageCount < 20)
                {
                    MessageCount++;
                    MailMessages.Add(m);
                    m = mbox.ReadNextMessage();
                }
            }
            else
            {
                while (m != null)
                {
                    MessageCount++;
                    MailMessages.Add(m);
                    m = mbox.ReadNextMessage();
                }
            }
            this.Invoke(new MethodInvoker(delegate()
            {
                ProgressExport.Maximum = MessageCount + 5;
            }));
        }
        /// <summary>
        /// Adds a root subfolder per mailbox (Inbox1, Inbox2, ...) to the shared PST and moves the
        /// bar once per added message.
        /// </summary>
        private void ExportSinglePst(PersonalStorage pst)
        {
            int index = 1;
            foreach (MboxrdStorageReader r in MboxFiles)
            {
                // The delegate reads the captured index, and Invoke runs it before index changes,
                // so the label shows the current mailbox.
                this.Invoke(new MethodInvoker(delegate()
                {
                    // Each mailbox starts its bar at 2, and it is reset to 0 after the mailbox is
                    // done.
                    ProgressExport.Value = 2;
                    labelProgress.Text = "[ Exporting : Mbox into PST ] " + (index) + " / " + MboxFiles.Count;
                }));
                FolderInfo fi = pst.RootFolder.AddSubFolder("Inbox" + index);
                ExtractMapiMessages(r);
                foreach (MapiMessage message in MapiMessages)
                {
                    fi.AddMessage(message);
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        if (ProgressExport.Value < ProgressExport.Maximum)
                            ProgressExport.Value++;
                    }));
                }
                index++;
                this.Invoke(new MethodInvoker(delegate()
                {
                    ProgressExport.Value = 0;
                }));
            }
            index = 1;
        }
        /// <summary>
        /// Each mailbox gets its own PST containing a single Inbox folder, disposed after its
        /// messages are added.
        /// </summary>
        private void ExportDifferentPst()
        {
            // An exception here ends the remaining mailboxes and marks the export failed.
            try
            {
                PersonalStorage pst;
                int i = 0;
                foreach (MboxrdStorageReader r in MboxFiles)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        ProgressExport.Value = 2;
                        labelProgress.Text = "[ Exporting : Mbox into PST ] " + (i + 1) + " / " + MboxFiles.Count;
                    }));
                    if (i <= MboxFiles.Count)
                    {
                        // Example: the second mailbox at "14:05:09" is written as "Mbox- (2)
                        // 140509.pst".
                        pst = PersonalStorage.Create(ExportPath + "/Mbox- (" + (i + 1) + ") " + DateTime.Now.ToLongTimeString().Replace(":", "").Replace("/", "") + ".pst", FileFormatVersion.Unicode);
                    }
                    else
                        return;
                    i++;
                    FolderInfo fi = pst.RootFolder.AddSubFolder("Inbox");
                    ExtractMapiMessages(r);
                    foreach (MapiMessage message in MapiMessages)
                    {
                        fi.AddMessage(message);
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            if (ProgressExport.Value < ProgressExport.Maximum)
                                ProgressExport.Value++;
                        }));
                    }
                    pst.Dispose();
                }
                i = 1;
                this.Invoke(new MethodInvoker(delegate()
                {
                    ProgressExport.Value = ProgressExport.Maximum;
                }));
            }
            catch (Exception)
            {
                Failed = true;
            }
        }
        /// <summary>
        /// Creates Inbox(index) and reads every message of the mailbox. For each message it builds
        /// a file name from the subject, sender and delivery time according to NamingConvention,
        /// then passes the original MailMessage to SaveAs.
        /// </summary>
        private void ExportMessages(MboxrdStorageReader mbox,int index)
        {
            this.Invoke(new MethodInvoker(delegate()
            {
                ProgressExport.Value = 5;
                labelProgress.Text = "[ Exporting Mbox to "+this.Format.ToUpper()+" ....]"+index+" / "+MboxFiles.Count;
            }));
            System.IO.Directory.CreateDirectory(ExportPath + "/Inbox(" + index+")");
            string folderPath = ExportPath + "/Inbox(" + index+")"+"/";
            ExtractMailMessages(mbox);
            foreach (MailMessage message in MailMessages)
            {
                // The conversion is used only to read Subject, SenderEmailAddress and
                // DeliveryTime; the saved object is still the MailMessage.
                MapiMessage m = MapiMessage.FromMailMessage(message);
                string sub = m.Subject;
                // Null or empty subjects get a fixed placeholder; its parentheses are not in
                // invalidChars and so are kept.
                if (sub == "" || sub == null)
                {
                    sub = "(no subject)";
                }
                else
                {
                    foreach (char c in invalidChars)
                    {
                        sub = sub.Replace(c, '-');
                    }
                }
                // Subjects longer than 200 characters keep their first 200; date and sender parts
                // are added after this cut.
                if (sub.Length > 200)
                {
                    sub = sub.Remove(200, sub.Length - 200);
                }
                // A null sender becomes empty, which gives "[]-" in conventions that include the
                // sender.
                string fromAddress = m.SenderEmailAddress ?? string.Empty;
                foreach (char ch in invalidChars)
                {
                    fromAddress = fromAddress.Replace(ch, '-');
                }
                // The "s" format is sortable "yyyy-MM-ddTHH:mm:ss", so Substring(0, 10) keeps
                // "yyyy-MM-dd". The "d" format is the culture's short date with '/' turned into
                // '-'. The closing Replace(":", "-") is applied to the whole assembled name.
                switch (NamingConvention)
                {
                    
                    case "Subject":
                        SaveAs(message, folderPath + "/" + sub, this.Format);
                        break;

                    case "Subject+Date(YYYY-MM-DD)":
                        SaveAs(message, folderPath + "/" + (sub + " (" + m.DeliveryTime.ToString("s").Substring(0, 10) + ")").Replace(":", "-"), this.Format);

                        break;
                    case "Subject+Date(DD-MM-YYYY)":
                        SaveAs(message, folderPath + "/" + (sub + " (" + m.DeliveryTime.ToString("d").Replace('/', '-') + ")").Replace(":", "-"), this.Format);
                        break;
                    case "Date(YYYY-MM-DD)+Subject":
                        // Date-first names begin with a space before the opening parenthesis.
                        SaveAs(message, folderPath + "/" + (" (" + m.DeliveryTime.ToString("s").Substring(0, 10) + ") " + sub).Replace(":", "-"), this.Format);
                        break;
                    case "From+Subject+Date(DD-MM-YYYY)":
                        SaveAs(message, folderPath + "/" + ("[" + fromAddress + "]-" + sub + " (" + m.DeliveryTime.ToString("d").Replace('/', '-') + ")").Replace(":", "-"), this.Format);
                        break;
                    case "From+Subject+Date(YYYY-MM-DD)":
                        SaveAs(message, folderPath + "/" + ("[" + fromAddress + "]-" + sub + " (" + m.DeliveryTime.ToString("s").Substring(0, 10) + ")").Replace(":", "-"), this.Format);
                        break;
                    case "Date(DD-MM-YYYY)+From+Subject":
                        SaveAs(message, folderPath + "/" + (" (" + m.DeliveryTime.ToString("d").Replace('/', '-') + ") [" + fromAddress + "]-" + sub).Replace(":", "-"), this.Format);
                        break;
                    case "Date(YYYY-MM-DD)+From+Subject":
                        // Unlike the DD-MM-YYYY variant, no '-' is put between the closing bracket
                        // and the subject.
                        SaveAs(message, folderPath + "/" + (" (" + m.DeliveryTime.ToString("s").Substring(0, 10) + ") [" + fromAddress + "]" + sub).Replace(":", "-"), this.Format);
                        break;
                    // Same name shape as "Subject+Date(DD-MM-YYYY)".
                    default:
                        SaveAs(message, folderPath + "/" + (sub + " (" + m.DeliveryTime.ToString("d").Replace('/', '-') + ")").Replace(":", "-"), this.Format);
                       
                        break;
                }
                this.Invoke(new MethodInvoker(delegate()
                {
                    // The guard keeps Value within Maximum even if more increments arrive than the
                    // count allowed for.
                    if (ProgressExport.Value < ProgressExport.Maximum)
                        ProgressExport.Value++;
                }));
            }
            // Forces the bar to full once every message of this mailbox has been handled.
            this.Invoke(new MethodInvoker(delegate()
            {
                ProgressExport.Value = ProgressExport.Maximum;
            }));
        }

        /// <summary>
        /// Hover swaps the button's blue and white colours.
        /// </summary>
        private void btnAbort_MouseEnter(object sender, EventArgs e)
        {
            btnAbort.BackColor = Color.FromArgb(67, 130, 197);
            btnAbort.ForeColor = Color.White;
        }

        /// <summary>
        /// Restores the colours set in the designer.
        /// </summary>
        private void btnAbort_MouseLeave(object sender, EventArgs e)
        {
            btnAbort.BackColor = Color.White;
            btnAbort.ForeColor = Color.FromArgb(67, 130, 197); 
        }

        /// <summary>
        /// Runs on every close, including the close posted by the worker when the export completes,
        /// and it relies on Load having created ExportingThread.
        /// </summary>
        private void ExportProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            ExportingThread.Abort();
        }
    }
}
