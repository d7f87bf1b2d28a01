// Replacement for the mail library's Outlook classes (a paid licence, not used here): only the members src/ calls.
// PersonalStorage and FolderInfo are a plain stand-in for an Outlook PST store: no served package writes
// PST files, so the store is a text file that holds each folder added and each message as RFC 822 text.
// As with a real store, the file stays open from Create to Dispose, and only Dispose writes out all of it.
using System;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Email.Mail;
using MimeKit;

namespace Aspose.Email.Outlook
{
    public class MapiMessage
    {
        internal readonly MimeMessage Mime;

        private MapiMessage(MimeMessage mime)
        {
            Mime = mime;
        }

        public static MapiMessage FromMailMessage(MailMessage message)
        {
            return new MapiMessage(message.Mime);
        }

        public string Subject
        {
            get { return Mime.Subject; }
        }

        public string SenderEmailAddress
        {
            get { return Mime.From.Mailboxes.Select(m => m.Address).FirstOrDefault(); }
        }

        /// <summary>
        /// The message's date as its Date header gives it.
        /// </summary>
        public DateTime DeliveryTime
        {
            get { return Mime.Date.DateTime; }
        }
    }
}

namespace Aspose.Email.Outlook.Pst
{
    public enum FileFormatVersion
    {
        Unicode
    }

    public class PersonalStorage : IDisposable
    {
        private FileStream store;

        public FolderInfo RootFolder { get; private set; }

        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            FileStream store = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
            return new PersonalStorage { store = store, RootFolder = new FolderInfo(store, string.Empty) };
        }

        public void Dispose()
        {
            store.Dispose();
        }
    }

    public class FolderInfo
    {
        private readonly FileStream store;
        private readonly string folderPath;

        internal FolderInfo(FileStream store, string folderPath)
        {
            this.store = store;
            this.folderPath = folderPath;
        }

        public FolderInfo AddSubFolder(string name)
        {
            FolderInfo folder = new FolderInfo(store, folderPath + "/" + name);
            folder.Append("Folder", null);
            return folder;
        }

        public void AddMessage(MapiMessage message)
        {
            Append("Message", message.Mime);
        }

        private void Append(string kind, MimeMessage mime)
        {
            byte[] line = Encoding.UTF8.GetBytes(kind + ": " + folderPath + "\r\n");
            store.Write(line, 0, line.Length);
            if (mime != null)
            {
                mime.WriteTo(store);
                store.Write(new byte[] { (byte)'\r', (byte)'\n' }, 0, 2);
            }
        }
    }
}
