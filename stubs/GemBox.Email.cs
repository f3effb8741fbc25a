// Stand-in for GemBox.Email (+ .Mime, .Security, .Smtp): no package is served for it. A small
// working replacement written from the program's callers (App/MailSender.cs) with only the members
// they use; the real sending is handed on to System.Net.Mail.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;

namespace GemBox.Email
{
    public static class ComponentInfo
    {
        private static string licenseKey;

        /// <summary>Stores the key; nothing here checks it.</summary>
        public static void SetLicense(string serialKey)
        {
            licenseKey = serialKey;
        }
    }

    public class MailAddress
    {
        public MailAddress(string address) : this(address, null)
        {
        }

        public MailAddress(string address, string displayName)
        {
            Address = address;
            DisplayName = displayName;
        }

        internal string Address { get; private set; }

        internal string DisplayName { get; private set; }

        internal System.Net.Mail.MailAddress ToNet()
        {
            return string.IsNullOrEmpty(DisplayName) ? new System.Net.Mail.MailAddress(Address) : new System.Net.Mail.MailAddress(Address, DisplayName);
        }
    }

    /// <summary>A file attached to a message; its content is read when the attachment is made.</summary>
    public class Attachment
    {
        public Attachment(string path) : this(File.ReadAllBytes(path), Path.GetFileName(path))
        {
        }

        public Attachment(Stream stream, string fileName) : this(ReadAll(stream), fileName)
        {
        }

        private Attachment(byte[] data, string fileName)
        {
            Data = data;
            FileName = fileName;
        }

        internal byte[] Data { get; private set; }

        internal string FileName { get; private set; }

        private static byte[] ReadAll(Stream stream)
        {
            using (MemoryStream buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }
    }

    public class AttachmentCollection
    {
        private readonly List<Attachment> attached = new List<Attachment>();
        private readonly List<Attachment> inline = new List<Attachment>();

        public void Add(Attachment attachment)
        {
            attached.Add(attachment);
        }

        /// <summary>Inline parts carry their file name as content id.</summary>
        public void AddInline(Attachment attachment)
        {
            inline.Add(attachment);
        }

        internal void CopyTo(System.Net.Mail.MailMessage message)
        {
            foreach (Attachment item in attached)
                message.Attachments.Add(new System.Net.Mail.Attachment(new MemoryStream(item.Data), item.FileName));
            foreach (Attachment item in inline)
            {
                System.Net.Mail.Attachment part = new System.Net.Mail.Attachment(new MemoryStream(item.Data), item.FileName);
                part.ContentDisposition.Inline = true;
                part.ContentId = item.FileName;
                message.Attachments.Add(part);
            }
        }
    }

    public class MimeEntity
    {
        private readonly GemBox.Email.Mime.HeaderCollection headers = new GemBox.Email.Mime.HeaderCollection();

        public GemBox.Email.Mime.HeaderCollection Headers
        {
            get { return headers; }
        }
    }

    public class MailMessage
    {
        private readonly MimeEntity mimeEntity = new MimeEntity();
        private readonly List<MailAddress> to = new List<MailAddress>();
        private readonly List<MailAddress> cc = new List<MailAddress>();
        private readonly List<MailAddress> bcc = new List<MailAddress>();
        private readonly AttachmentCollection attachments = new AttachmentCollection();

        public MailAddress Sender { get; set; }

        public MimeEntity MimeEntity { get { return mimeEntity; } }

        public List<MailAddress> To { get { return to; } }

        public List<MailAddress> Cc { get { return cc; } }

        public List<MailAddress> Bcc { get { return bcc; } }

        public string Subject { get; set; }

        /// <summary>System.Net.Mail stamps the Date header itself at sending time.</summary>
        public DateTime Date { get; set; }

        public Encoding BodyTextCharset { get; set; }

        public string BodyText { get; set; }

        public string BodyHtml { get; set; }

        public AttachmentCollection Attachments { get { return attachments; } }

        internal System.Net.Mail.MailMessage ToNet()
        {
            System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage();
            message.From = Sender.ToNet();
            foreach (MailAddress address in to) message.To.Add(address.ToNet());
            foreach (MailAddress address in cc) message.CC.Add(address.ToNet());
            foreach (MailAddress address in bcc) message.Bcc.Add(address.ToNet());
            message.Subject = Subject;
            message.SubjectEncoding = Encoding.UTF8;
            // UTF-8 is written without a byte-order mark.
            message.BodyEncoding = BodyTextCharset == null || BodyTextCharset.WebName == "utf-8" ? new UTF8Encoding(false) : BodyTextCharset;
            message.IsBodyHtml = BodyHtml != null;
            message.Body = BodyHtml ?? BodyText;
            foreach (GemBox.Email.Mime.Header header in mimeEntity.Headers.Items)
                message.Headers.Add(header.Name, header.Body);
            attachments.CopyTo(message);
            return message;
        }
    }
}

namespace GemBox.Email.Mime
{
    public enum HeaderId
    {
        ReplyTo,
        DispositionNotificationTo
    }

    public class Header
    {
        public Header(HeaderId id, string body)
        {
            Id = id;
            Body = body;
        }

        public HeaderId Id { get; private set; }

        public string Body { get; private set; }

        /// <summary>The field name written on the wire (RFC 5322 / RFC 8098).</summary>
        internal string Name
        {
            get { return Id == HeaderId.ReplyTo ? "Reply-To" : "Disposition-Notification-To"; }
        }
    }

    public class HeaderCollection
    {
        private readonly List<Header> items = new List<Header>();

        public int Count { get { return items.Count; } }

        public Header this[int index] { get { return items[index]; } }

        public void Add(Header header)
        {
            items.Add(header);
        }

        internal List<Header> Items { get { return items; } }
    }
}

namespace GemBox.Email.Security
{
    public enum ConnectionSecurity
    {
        /// <summary>STARTTLS when the server offers it, else plain.</summary>
        Auto,
        None
    }
}

namespace GemBox.Email.Smtp
{
    using GemBox.Email.Security;

    public class SmtpClient : IDisposable
    {
        private readonly string host;
        private readonly int port;
        private readonly ConnectionSecurity security;
        private readonly RemoteCertificateValidationCallback certificateValidation;
        private System.Net.NetworkCredential credentials;
        private bool useTls;

        public SmtpClient(string host, int port, ConnectionSecurity connectionSecurity) : this(host, port, connectionSecurity, null)
        {
        }

        public SmtpClient(string host, int port, ConnectionSecurity connectionSecurity, RemoteCertificateValidationCallback remoteCertificateValidationCallback)
        {
            this.host = host;
            this.port = port;
            security = connectionSecurity;
            certificateValidation = remoteCertificateValidationCallback;
        }

        /// <summary>
        /// Reaches the server and reads its EHLO reply, so an unreachable server fails here; with
        /// Auto security, STARTTLS is used when the server offers it.
        /// </summary>
        public void Connect()
        {
            using (TcpClient client = new TcpClient(host, port))
            using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
            using (StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII))
            {
                writer.NewLine = "\r\n";
                writer.AutoFlush = true;
                string line = ReadReply(reader);
                if (!line.StartsWith("220"))
                    throw new System.Net.Mail.SmtpException(line);
                writer.WriteLine("EHLO " + System.Net.Dns.GetHostName());
                bool startTls = false;
                do
                {
                    line = reader.ReadLine() ?? string.Empty;
                    if (line.Length > 4 && line.Substring(4).Trim().ToUpperInvariant() == "STARTTLS")
                        startTls = true;
                } while (line.Length > 3 && line[3] == '-');
                writer.WriteLine("QUIT");
                useTls = security == ConnectionSecurity.Auto && startTls;
            }
        }

        private static string ReadReply(StreamReader reader)
        {
            string line;
            do
            {
                line = reader.ReadLine() ?? string.Empty;
            } while (line.Length > 3 && line[3] == '-');
            return line;
        }

        public void Authenticate(string userName, string password)
        {
            credentials = new System.Net.NetworkCredential(userName, password);
        }

        public void SendMessage(GemBox.Email.MailMessage message)
        {
            System.Net.Security.RemoteCertificateValidationCallback saved = System.Net.ServicePointManager.ServerCertificateValidationCallback;
            try
            {
                if (certificateValidation != null)
                    System.Net.ServicePointManager.ServerCertificateValidationCallback = certificateValidation;
                using (System.Net.Mail.MailMessage netMessage = message.ToNet())
                using (System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(host, port))
                {
                    client.EnableSsl = useTls;
                    if (credentials != null)
                        client.Credentials = credentials;
                    client.Send(netMessage);
                }
            }
            finally
            {
                System.Net.ServicePointManager.ServerCertificateValidationCallback = saved;
            }
        }

        public void Dispose()
        {
        }
    }
}
