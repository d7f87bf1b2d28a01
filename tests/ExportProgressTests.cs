/*
 * Runs ExportProgress dialogs to completion on sample and generated mbox files and checks what
 * they leave on disk: the two store layouts, one file per message for the other formats, names by
 * convention and by collision, the demo cap, and the dialog result when a write fails or the user
 * aborts. Create builds one tree node per mailbox path, Mailbox writes small mboxes with chosen
 * subjects, and Run shows the dialog modally in a fresh temp destination, then hands back the
 * ExportedMail folder the assertions read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MimeKit;
using RalneVio;
using Xunit;

public class ExportProgressTests
{
    /// <summary>
    /// Paths resolve against the working directory; the assertions below expect Inbox to hold three
    /// messages and Sent one, the reply "Re: Lunch on Friday".
    /// </summary>
    static readonly string Inbox = Path.GetFullPath("Inbox.mbox");
    static readonly string Sent = Path.GetFullPath("Sent.mbox");

    /// <summary>
    /// The progress dialog as Export creates it, with the mailboxes' tree nodes as the checked nodes.
    /// </summary>
    static ExportProgress Create(string destination, string format, string option, string naming, bool demo, string[] mailboxes)
    {
        TreeView tree = new TreeView();
        // Each node's key and text are the full path, so node i stands for mailbox i.
        List<TreeNode> nodes = mailboxes.Select(p => tree.Nodes.Add(p, p)).ToList();
        // A null option picks the constructor without a store option, used for the per-message
        // formats.
        return option == null
            ? new ExportProgress(mailboxes.ToList(), nodes, naming, destination, format, demo)
            : new ExportProgress(mailboxes.ToList(), nodes, naming, destination, format, option, demo);
    }

    internal static string NewFolder()
    {
        // A random name gives every export an empty destination, so no run sees files from
        // another.
        return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
    }

    /// <summary>
    /// Runs an export to the end and returns its ExportedMail folder.
    /// </summary>
    static string Run(string format, string option, string naming, bool demo, params string[] mailboxes)
    {
        string destination = NewFolder();
        // ShowDialog returns only when the dialog closes itself; OK is its success result.
        Assert.Equal(DialogResult.OK, Create(destination, format, option, naming, demo, mailboxes).ShowDialog());
        return Path.Combine(destination, "ExportedMail");
    }

    internal static string Mailbox(params string[] subjects)
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".mbox");
        // Each subject becomes one message: a separator line, headers, a blank line and a body
        // numbered from 0, so Mailbox("A", "B") has bodies "Body 0" and "Body 1" and Mailbox()
        // writes an empty file, a mailbox with no messages.
        File.WriteAllText(path, string.Concat(subjects.Select((s, i) => "From a@example.com Mon Jun  1 09:00:00 2026\nFrom: a@example.com\nSubject: "
            + s + "\nDate: Mon, 1 Jun 2026 09:00:00 +0000\n\nBody " + i + "\n\n")));
        return path;
    }

    static string[] Names(string folder)
    {
        // Ordinal order keeps expected arrays independent of culture and file system; "(no
        // subject).eml" comes first because '(' sorts before letters.
        return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
    }

    static int Count(string text, string part)
    {
        // Escaping makes slashes, parentheses and the CRLF match literally; matches don't overlap.
        return Regex.Matches(text, Regex.Escape(part)).Count;
    }

    [Fact]
    public void PstSingleStore_HoldsAFolderForEachMailbox()
    {
        // The third mailbox is empty, yet the single store still gets a folder for it; folders are
        // numbered by mailbox position.
        string store = File.ReadAllText(Directory.GetFiles(Run("pst", "single", "Subject", false, Inbox, Sent, Mailbox()), "Outlook-*.pst").Single());
        Assert.Equal(3, Count(store, "Message: /Inbox1\r\n"));
        Assert.Equal(1, Count(store, "Message: /Inbox2\r\n"));
        // With Multiline, ^ and $ bound each line and the trailing \r is left outside the captured
        // name.
        Assert.Equal(new[] { "/Inbox1", "/Inbox2", "/Inbox3" }, Regex.Matches(store, "^Folder: (.*)\r$", RegexOptions.Multiline).Cast<Match>().Select(m => m.Groups[1].Value));
        Assert.Equal(0, Count(store, "Message: /Inbox3"));
        Assert.Contains("Subject: Re: Lunch on Friday", store);
    }

    [Fact]
    public void PstStorePerMailbox_HoldsItsMailboxInInbox()
    {
        // With "different" each mailbox gets its own store, numbered by position, whose messages
        // sit in an unnumbered /Inbox.
        string exported = Run("pst", "different", "Subject", false, Inbox, Sent);
        Assert.Equal(3, Count(File.ReadAllText(Directory.GetFiles(exported, "Mbox- (1) *.pst").Single()), "Message: /Inbox\r\n"));
        Assert.Equal(1, Count(File.ReadAllText(Directory.GetFiles(exported, "Mbox- (2) *.pst").Single()), "Message: /Inbox\r\n"));
    }

    [Theory]
    [InlineData("eml")]
    [InlineData("msg")]
    [InlineData("html")]
    [InlineData("mhtml")]
    [InlineData("rtf")]
    public void EachFormat_WritesOneFileAMessageUnderItsMailboxFolder(string format)
    {
        // Mailbox folders are named Inbox(n) by position, and the colon in "Re:" becomes a hyphen
        // in the file name.
        string exported = Run(format, null, "Subject", false, Inbox, Sent);
        Assert.Equal(3, Directory.GetFiles(Path.Combine(exported, "Inbox(1)")).Length);
        string file = Path.Combine(exported, "Inbox(2)", "Re- Lunch on Friday." + format);
        byte[] bytes = File.ReadAllBytes(file);
        string text = Encoding.UTF8.GetString(bytes);
        // eml and mhtml are parsed with MimeKit, msg is checked by its leading bytes and a UTF-16
        // decoding, and html and rtf only need the body text in their UTF-8 decoding.
        switch (format)
        {
            case "eml":
                Assert.Equal("Re: Lunch on Friday", MimeMessage.Load(file).Subject);
                break;
            case "msg":
                Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 }, bytes.Take(8));
                Assert.Contains("Re: Lunch on Friday", Encoding.Unicode.GetString(bytes));
                break;
            case "mhtml":
                Assert.Contains("Yes, see you there.", MimeMessage.Load(file).HtmlBody);
                break;
            default:
                Assert.Contains("Yes, see you there.", text);
                break;
        }
    }

    /// <summary>
    /// Separators differ by convention: only Date(YYYY-MM-DD)+From+Subject has no hyphen after the
    /// sender bracket, and Autoincrement expects the same name as Subject+Date(DD-MM-YYYY).
    /// </summary>
    [Theory]
    [InlineData("Subject", "Re- Lunch on Friday.eml")]
    [InlineData("Subject+Date(YYYY-MM-DD)", "Re- Lunch on Friday (2026-06-01).eml")]
    [InlineData("Subject+Date(DD-MM-YYYY)", "Re- Lunch on Friday ({d}).eml")]
    [InlineData("Date(YYYY-MM-DD)+Subject", " (2026-06-01) Re- Lunch on Friday.eml")]
    [InlineData("From+Subject+Date(DD-MM-YYYY)", "[bob@example.com]-Re- Lunch on Friday ({d}).eml")]
    [InlineData("From+Subject+Date(YYYY-MM-DD)", "[bob@example.com]-Re- Lunch on Friday (2026-06-01).eml")]
    [InlineData("Date(DD-MM-YYYY)+From+Subject", " ({d}) [bob@example.com]-Re- Lunch on Friday.eml")]
    [InlineData("Date(YYYY-MM-DD)+From+Subject", " (2026-06-01) [bob@example.com]Re- Lunch on Friday.eml")]
    [InlineData("Autoincrement", "Re- Lunch on Friday ({d}).eml")]
    public void NamingConventions_NameTheFiles(string naming, string name)
    {
        // The culture's short date with '/' and ':' turned into '-', so a culture that writes
        // d/m/yyyy yields d-m-yyyy in the expected name.
        string shortDate = new DateTime(2026, 6, 1, 9, 5, 0).ToString("d").Replace('/', '-').Replace(':', '-');
        Assert.Equal(new[] { name.Replace("{d}", shortDate) }, Names(Path.Combine(Run("eml", null, naming, false, Sent), "Inbox(1)")));
    }

    [Fact]
    public void TakenNames_GetTheNextNumber()
    {
        // Three "Report" subjects become Report, Report (1) and Report (2); the second "Plan (3)"
        // becomes "Plan (4)", the number in the taken name raised by one; the empty subject
        // becomes "(no subject)".
        string mailbox = Mailbox("Report", "Report", "Report", "Plan (3)", "Plan (3)", "");
        Assert.Equal(new[] { "(no subject).eml", "Plan (3).eml", "Plan (4).eml", "Report (1).eml", "Report (2).eml", "Report.eml" },
            Names(Path.Combine(Run("eml", null, "Subject", false, mailbox), "Inbox(1)")));
    }

    [Fact]
    public void Demo_StopsAtTwentyMessagesForPst_AFullExportTakesAll()
    {
        string mailbox = Mailbox(Enumerable.Range(1, 25).Select(i => "Message " + i).ToArray());
        Assert.Equal(25, Directory.GetFiles(Path.Combine(Run("eml", null, "Subject", false, mailbox), "Inbox(1)")).Length);
        // In the demo the store is the only file in ExportedMail and holds 20 of the 25 messages,
        // while the full eml run above writes all 25.
        string store = File.ReadAllText(Directory.GetFiles(Run("pst", "single", "Subject", true, mailbox)).Single());
        Assert.Equal(20, Count(store, "Message: /Inbox1\r\n"));
    }

    /// <summary>
    /// A message whose file can't be written (150 Greek letters are 300 bytes, past a file name's 255)
    /// and a store that can't be created (its path is past the longest one, 4096 bytes) fail the export.
    /// </summary>
    [Fact]
    public void Failures_EndTheExportWithoutSuccess()
    {
        string destination = NewFolder();
        // The long subject fails while "Short" is still written, yet the result is Abort.
        Assert.Equal(DialogResult.Abort, Create(destination, "eml", null, "Subject", false, new[] { Mailbox(new string('α', 150), "Short") }).ShowDialog());
        Assert.Equal(new[] { "Short.eml" }, Names(Path.Combine(destination, "ExportedMail", "Inbox(1)")));
        string deep = NewFolder();
        // Each step adds a separator and up to 200 characters, the last step cut to fit: from 3950
        // it adds 1 + 120, ending at 4071.
        while (deep.Length < 4070)
        {
            deep = Path.Combine(deep, new string('d', Math.Min(200, 4070 - deep.Length)));
        }
        Directory.CreateDirectory(deep);
        // Both store options must fail on the over-long destination.
        foreach (string option in new[] { "single", "different" })
        {
            Assert.Equal(DialogResult.Abort, Create(deep, "pst", option, "Subject", false, new[] { Inbox }).ShowDialog());
        }
    }

    [Fact]
    public void Abort_StopsTheExportWithoutSuccess()
    {
        string destination = NewFolder();
        ExportProgress progress = Create(destination, "msg", null, "Subject", false, new[] { Mailbox(Enumerable.Range(1, 3000).Select(i => "Message " + i).ToArray()) });
        // The tick runs on the UI thread inside the modal loop, 200 ms in, and clicks Abort once.
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += (sender, e) => { timer.Stop(); ExportTests.Find<Button>(progress, "btnAbort").PerformClick(); };
        timer.Start();
        Assert.NotEqual(DialogResult.OK, progress.ShowDialog());
        // Zero files is allowed; only a full 3000 would mean the abort came too late.
        Assert.InRange(Directory.GetFiles(Path.Combine(destination, "ExportedMail", "Inbox(1)")).Length, 0, 2999);
    }
}
