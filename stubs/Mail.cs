// Replacement for the mail library that src/ was written against (a paid licence, not used here):
// only the members src/ calls, reading mbox and writing EML, MSG, HTML and MHTML on MimeKit and MsgKit.
using System;
using System.IO;
using System.Net;
using System.Text;
using MimeKit;

namespace Aspose.Email.Formats.Mbox
{
    public class MboxrdStorageReader
    {
        private readonly MimeParser parser;

        public MboxrdStorageReader(Stream stream, bool leaveOpen)
        {
            parser = new MimeParser(stream, MimeFormat.Mbox);
        }

        /// <summary>
        /// The mailbox's next message, or null after the last one.
        /// </summary>
        public Aspose.Email.Mail.MailMessage ReadNextMessage()
        {
            if (parser.IsEndOfStream)
                return null;
            try
            {
                return new Aspose.Email.Mail.MailMessage(parser.ParseMessage());
            }
            catch (FormatException)
            {
                // MimeKit finds no "From " line to start a message: the mailbox is empty.
                return null;
            }
        }
    }
}

namespace Aspose.Email.Mail
{
    public class MailMessage
    {
        internal readonly MimeMessage Mime;

        internal MailMessage(MimeMessage mime)
        {
            Mime = mime;
        }

        /// <summary>
        /// The text body, else the HTML one.
        /// </summary>
        public string Body
        {
            get { return Mime.TextBody ?? Mime.HtmlBody; }
        }

        public void Save(string path, SaveOptions options)
        {
            using (FileStream file = new FileStream(path, FileMode.Create))
            {
                options.Write(Mime, file);
            }
        }
    }

    public class SaveOptions
    {
        public static readonly SaveOptions DefaultEml = new SaveOptions((mime, file) => mime.WriteTo(file));
        public static readonly SaveOptions DefaultMsg = new SaveOptions(WriteMsg);
        public static readonly SaveOptions DefaultHtml = new SaveOptions(WriteHtml);
        public static readonly SaveOptions DefaultMhtml = new SaveOptions(WriteMhtml);

        internal readonly Action<MimeMessage, Stream> Write;

        private SaveOptions(Action<MimeMessage, Stream> write)
        {
            Write = write;
        }

        private static void WriteMsg(MimeMessage mime, Stream file)
        {
            using (MemoryStream eml = new MemoryStream())
            {
                mime.WriteTo(eml);
                eml.Position = 0;
                MsgKit.Converter.ConvertEmlToMsg(eml, file);
            }
        }

        private static void WriteHtml(MimeMessage mime, Stream file)
        {
            byte[] page = Encoding.UTF8.GetBytes(Page(mime));
            file.Write(page, 0, page.Length);
        }

        private static void WriteMhtml(MimeMessage mime, Stream file)
        {
            MimeMessage document = new MimeMessage();
            document.From.AddRange(mime.From);
            document.To.AddRange(mime.To);
            document.Date = mime.Date;
            document.Subject = mime.Subject ?? string.Empty;
            document.Body = new TextPart("html") { Text = Page(mime) };
            document.WriteTo(file);
        }

        /// <summary>
        /// A page with the message's From, To, Date and Subject above its body.
        /// </summary>
        private static string Page(MimeMessage mime)
        {
            string body = mime.HtmlBody ?? "<pre>" + WebUtility.HtmlEncode(mime.TextBody) + "</pre>";
            return "<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(mime.Subject) + "</title></head><body>\r\n"
                + "<p><b>From:</b> " + WebUtility.HtmlEncode(mime.From.ToString())
                + "<br><b>To:</b> " + WebUtility.HtmlEncode(mime.To.ToString())
                + "<br><b>Date:</b> " + WebUtility.HtmlEncode(mime.Date.ToString("R"))
                + "<br><b>Subject:</b> " + WebUtility.HtmlEncode(mime.Subject) + "</p><hr>\r\n"
                + body + "\r\n</body></html>\r\n";
        }
    }
}
