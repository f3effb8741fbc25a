using System;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using GemBox.Email;
using GemBox.Email.Mime;
using GemBox.Email.Security;
using GemBox.Email.Smtp;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace App
{
	/// <summary>
	/// Collects message settings through setters, then Send builds and transmits the message in one
	/// step and clears the collected state.
	/// </summary>
	public class MailSender
	{
		private string host;

		private int port;

		private string username;

		private string password;

		private bool useAuth;

		private int toCount;

		private string[] toAddresses;

		private string[] toNames;

		private int bccCount;

		private string[] bccAddresses;

		private string[] bccNames;

		private int ccCount;

		private string[] ccAddresses;

		private string[] ccNames;

		private string senderAddress;

		private string senderName;

		private string subject;

		private string[] attachmentPaths;

		private string[] attachmentNames;

		private bool[] attachmentInline;

		private int attachmentCount;

		private string body;

		private bool isHtml;

		public void SetBody(string value)
		{
			this.body = value;
		}

		public void SetIsHtml(bool value)
		{
			this.isHtml = value;
		}

		public MailSender()
		{
				this.host = Localization.StringTable.GetText4();
				this.port = 25;
				this.username = Localization.StringTable.GetText4();
				this.password = Localization.StringTable.GetText4();
				this.useAuth = false;
				this.toCount = 0;
				// Fixed capacities: 32 recipients per list and 1024 attachments. Adding beyond
				// these indexes past the array and throws.
				this.toAddresses = new string[32];
				this.toNames = new string[32];
				this.bccCount = 0;
				this.bccAddresses = new string[32];
				this.bccNames = new string[32];
				this.ccCount = 0;
				this.ccAddresses = new string[32];
				this.ccNames = new string[32];
				this.senderAddress = Localization.StringTable.GetText4();
				this.senderName = Localization.StringTable.GetText4();
				this.subject = Localization.StringTable.GetText4();
				this.attachmentPaths = new string[1024];
				this.attachmentNames = new string[1024];
				this.attachmentInline = new bool[1024];
				this.attachmentCount = 0;
				this.body = Localization.StringTable.GetText4();
				this.isHtml = false;
		}

		public void AddAttachment(string path)
		{
			this.AddAttachment(path, Localization.StringTable.GetText4(), false);
		}

		public void AddAttachment(string path, string name)
		{
			this.AddAttachment(path, name, false);
		}

		public void AddAttachment(string path, bool isInline)
		{
			this.AddAttachment(path, Localization.StringTable.GetText4(), isInline);
		}

		public void AddAttachment(string path, string name, bool isInline)
		{
			// Blank or whitespace-only paths are ignored silently, and the count does not change.
			bool flag = path.Trim().Length > 0;
			if (flag)
			{
				this.attachmentPaths[this.attachmentCount] = path;
				this.attachmentNames[this.attachmentCount] = name;
				this.attachmentInline[this.attachmentCount] = isInline;
				this.attachmentCount = checked(this.attachmentCount + 1);
			}
		}

		public void AddTo(string address)
		{
			this.AddTo(address, Localization.StringTable.GetText4());
		}

		public void AddTo(string address, string name)
		{
			// Blank addresses are skipped. A null address throws on Trim.
			bool flag = address.Trim().Length > 0;
			if (flag)
			{
				this.toAddresses[this.toCount] = address;
				this.toNames[this.toCount] = name;
				this.toCount = checked(this.toCount + 1);
			}
		}

		public void AddBcc(string address)
		{
			this.AddBcc(address, Localization.StringTable.GetText4());
		}

		public void AddBcc(string address, string name)
		{
			bool flag = address.Trim().Length > 0;
			if (flag)
			{
				this.bccAddresses[this.bccCount] = address;
				this.bccNames[this.bccCount] = name;
				this.bccCount = checked(this.bccCount + 1);
			}
		}

		public void AddCc(string address)
		{
			this.AddCc(address, Localization.StringTable.GetText4());
		}

		public void AddCc(string address, string name)
		{
			bool flag = address.Trim().Length > 0;
			if (flag)
			{
				this.ccAddresses[this.ccCount] = address;
				this.ccNames[this.ccCount] = name;
				this.ccCount = checked(this.ccCount + 1);
			}
		}

		public void SetHost(string value)
		{
			this.host = value;
		}

		public void SetPassword(string value)
		{
			this.password = value;
		}

		public void SetPort(int value)
		{
			this.port = value;
		}

		public int GetBccCount()
		{
			int result = this.bccCount;
			return result;
		}

		public int GetToCount()
		{
			int result = this.toCount;
			return result;
		}

		public int GetCcCount()
		{
			int result = this.ccCount;
			return result;
		}

		/// <summary>
		/// Clears host, port, credentials, recipients, attachments and body after each send. The
		/// arrays are kept and only their counts return to zero. useAuth is not reset and keeps its
		/// last value.
		/// </summary>
		private void Reset()
		{
			this.host = Localization.StringTable.GetText4();
			this.port = 25;
			this.username = Localization.StringTable.GetText4();
			this.password = Localization.StringTable.GetText4();
			this.toCount = 0;
			this.bccCount = 0;
			this.ccCount = 0;
			this.senderAddress = Localization.StringTable.GetText4();
			this.senderName = Localization.StringTable.GetText4();
			this.subject = Localization.StringTable.GetText4();
			this.attachmentCount = 0;
			this.body = Localization.StringTable.GetText4();
			this.isHtml = false;
		}

		public void SetSenderAddress(string value)
		{
			this.senderAddress = value;
		}

		public void SetSenderName(string value)
		{
			this.senderName = value;
		}

		public void SetSubject(string value)
		{
			this.subject = value;
		}

		/// <summary>
		/// Requires a sender address. Recipient names that are empty or whitespace produce an
		/// address with no display name.
		/// </summary>
		public void Send()
		{
			int num = 0;
			ComponentInfo.SetLicense(Localization.StringTable.LoadString556());
			MailMessage mailMessage = new MailMessage();
			if (this.senderName.Trim().Length == 0)
			{
				mailMessage.Sender = new MailAddress(this.senderAddress);
			}
			else
			{
				mailMessage.Sender = new MailAddress(this.senderAddress, this.senderName);
			}
			// The upper bound is taken before the loop, so headers added inside it are not visited
			// again. Each Reply-To header is copied into a Disposition-Notification-To header.
			int num2 = checked(mailMessage.MimeEntity.Headers.Count - 1);
			num = 0;
			while (num <= num2)
			{
				if (mailMessage.MimeEntity.Headers[num].Id == HeaderId.ReplyTo)
				{
					mailMessage.MimeEntity.Headers.Add(new Header(HeaderId.DispositionNotificationTo, mailMessage.MimeEntity.Headers[num].Body));
				}
				num = checked(num + 1);
			}
			int num3 = checked(this.toCount - 1);
			num = 0;
			while (num <= num3)
			{
				if (this.toNames[num].Trim().Length == 0)
				{
					mailMessage.To.Add(new MailAddress(this.toAddresses[num]));
				}
				else
				{
					mailMessage.To.Add(new MailAddress(this.toAddresses[num], this.toNames[num]));
				}
				num = checked(num + 1);
			}
			int num4 = checked(this.bccCount - 1);
			num = 0;
			while (num <= num4)
			{
				if (this.bccNames[num].Trim().Length == 0)
				{
					mailMessage.Bcc.Add(new MailAddress(this.bccAddresses[num]));
				}
				else
				{
					mailMessage.Bcc.Add(new MailAddress(this.bccAddresses[num], this.bccNames[num]));
				}
				num = checked(num + 1);
			}
			int num5 = checked(this.ccCount - 1);
			num = 0;
			while (num <= num5)
			{
				if (this.ccNames[num].Trim().Length == 0)
				{
					mailMessage.Cc.Add(new MailAddress(this.ccAddresses[num]));
				}
				else
				{
					mailMessage.Cc.Add(new MailAddress(this.ccAddresses[num], this.ccNames[num]));
				}
				num = checked(num + 1);
			}
			mailMessage.Subject = this.subject;
			// The date is local time at the moment of sending, not when the message was prepared.
			mailMessage.Date = DateAndTime.Now;
			mailMessage.BodyTextCharset = Encoding.UTF8;
			if (this.isHtml)
			{
				mailMessage.BodyHtml = this.body;
			}
			else
			{
				mailMessage.BodyText = this.body;
			}
			int num6 = checked(this.attachmentCount - 1);
			num = 0;
			while (num <= num6)
			{
				if (this.attachmentInline[num])
				{
					// When a display name is given, the file is read through a stream so the
					// attachment carries that name. Without a name, the attachment is built from
					// the path.
					if (Operators.CompareString(this.attachmentNames[num], Localization.StringTable.GetText4(), false) != 0)
					{
						FileStream fileStream = new FileStream(this.attachmentPaths[num], FileMode.Open, FileAccess.Read);
						mailMessage.Attachments.AddInline(new Attachment(fileStream, this.attachmentNames[num]));
						// The stream is closed right after the Attachment is constructed, before
						// the message is sent.
						fileStream.Close();
					}
					else
					{
						mailMessage.Attachments.AddInline(new Attachment(this.attachmentPaths[num]));
					}
				}
				else
				{
					if (Operators.CompareString(this.attachmentNames[num], Localization.StringTable.GetText4(), false) != 0)
					{
						FileStream fileStream2 = new FileStream(this.attachmentPaths[num], FileMode.Open, FileAccess.Read);
						mailMessage.Attachments.Add(new Attachment(fileStream2, this.attachmentNames[num]));
						fileStream2.Close();
					}
					else
					{
						mailMessage.Attachments.Add(new Attachment(this.attachmentPaths[num]));
					}
				}
				num = checked(num + 1);
			}
			bool flag10 = this.useAuth;
			SmtpClient smtpClient;
			// With authentication, security is negotiated automatically. The certificate is
			// accepted only when there are no SSL policy errors. Without authentication, the
			// connection is plain.
			if (flag10)
			{
				smtpClient = new SmtpClient(this.host, this.port, ConnectionSecurity.Auto, delegate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
				{
					return sslPolicyErrors == SslPolicyErrors.None;
				});
				smtpClient.Connect();
				smtpClient.Authenticate(this.username, this.password);
			}
			else
			{
				smtpClient = new SmtpClient(this.host, this.port, ConnectionSecurity.None);
				smtpClient.Connect();
			}
			smtpClient.SendMessage(mailMessage);
			smtpClient.Dispose();
			// Reset runs only if sending succeeded. If an exception occurs, the collected state
			// stays in place.
			this.Reset();
		}

		public void SetUsername(string value)
		{
			this.username = value;
		}

		public void SetUseAuth(bool value)
		{
			this.useAuth = value;
		}

		/// <summary>
		/// Sends a fixed HTML message to a fixed recipient with one inline and one regular
		/// attachment. It uses port 2500 without connection security and no authentication.
		/// </summary>
		public static void SendReport()
		{
			string sServer = Localization.StringTable.LoadString557();
			MailAddress sender = new MailAddress(Localization.StringTable.LoadString558(), Localization.StringTable.LoadString559());
			string text = Localization.StringTable.GetText4();
			ComponentInfo.SetLicense(Localization.StringTable.LoadString556());
			MailMessage mailMessage = new MailMessage();
			mailMessage.Sender = sender;
			mailMessage.To.Add(new MailAddress(Localization.StringTable.LoadString560(), Localization.StringTable.LoadString561()));
			mailMessage.Subject = Localization.StringTable.LoadString562();
			text = text + Localization.StringTable.LoadString563();
			text = text + Localization.StringTable.LoadString564();
			text = text + Localization.StringTable.LoadString565();
			text = text + Localization.StringTable.LoadString566();
			text = text + Localization.StringTable.LoadString567();
			// The sections are appended in a fixed order and the markup must stay balanced across
			// them, so they cannot be reordered independently.
			text = text + MailSender.WrapInFontTag(Localization.StringTable.LoadString568(), 9);
			text = text + Localization.StringTable.LoadString569();
			text = text + Localization.StringTable.LoadString570();
			text = text + Localization.StringTable.LoadString571();
			text = text + Localization.StringTable.LoadString565();
			text = text + Localization.StringTable.LoadString572();
			text = text + Localization.StringTable.LoadString570();
			text = text + Localization.StringTable.LoadString571();
			text = text + Localization.StringTable.LoadString565();
			text = text + Localization.StringTable.LoadString573();
			text = text + Localization.StringTable.LoadString570();
			text = text + Localization.StringTable.LoadString571();
			text = text + Localization.StringTable.LoadString565();
			text = text + Localization.StringTable.LoadString566();
			text += MailSender.WrapInParagraph(Localization.StringTable.LoadString574(), 12);
			text += MailSender.WrapInParagraph(Localization.StringTable.LoadString575(), 12);
			text += MailSender.WrapInParagraph(Localization.StringTable.LoadString576(), 12);
			text = text + Localization.StringTable.LoadString570();
			text = text + Localization.StringTable.LoadString571();
			text = text + Localization.StringTable.LoadString565();
			text = text + Localization.StringTable.LoadString577();
			text = text + Localization.StringTable.LoadString570();
			text = text + Localization.StringTable.LoadString571();
			text = text + Localization.StringTable.LoadString565();
			text = text + Localization.StringTable.LoadString578();
			text += MailSender.WrapInParagraph(Localization.StringTable.LoadString579(), 10);
			text = text + Localization.StringTable.LoadString570();
			text = text + Localization.StringTable.LoadString571();
			text = text + Localization.StringTable.LoadString565();
			text = text + Localization.StringTable.LoadString580();
			text = text + Localization.StringTable.LoadString570();
			text = text + Localization.StringTable.LoadString571();
			text = text + Localization.StringTable.LoadString565();
			text = text + Localization.StringTable.LoadString581();
			text = text + Localization.StringTable.LoadString570();
			text = text + Localization.StringTable.LoadString571();
			text = text + Localization.StringTable.LoadString565();
			text = text + Localization.StringTable.LoadString582();
			text += MailSender.WrapInParagraph(Localization.StringTable.LoadString583(), 9);
			text = text + Localization.StringTable.LoadString570();
			text = text + Localization.StringTable.LoadString571();
			text = text + Localization.StringTable.LoadString584();
			text = text + Localization.StringTable.LoadString585();
			mailMessage.BodyHtml = text;
			mailMessage.Attachments.AddInline(new Attachment(Localization.StringTable.LoadString586()));
			mailMessage.Attachments.Add(new Attachment(Localization.StringTable.LoadString587()));
			SmtpClient smtpClient = new SmtpClient(sServer, 2500, ConnectionSecurity.None);
			smtpClient.Connect();
			smtpClient.SendMessage(mailMessage);
		}

		/// <summary>
		/// Accepts a server certificate only when validation reported no errors.
		/// </summary>
		public bool ValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			bool result = sslPolicyErrors == SslPolicyErrors.None;
			return result;
		}

		/// <summary>
		/// Inserts the size between fixed prefix and suffix strings around the text.
		/// </summary>
		public static string WrapInFontTag(string text, int size)
		{
			string result = Localization.StringTable.LoadString588() + size.ToString() + Localization.StringTable.LoadString589() + text + Localization.StringTable.LoadString590();
			return result;
		}

		/// <summary>
		/// Puts the sized font wrapper inside paragraph markup.
		/// </summary>
		public static string WrapInParagraph(string text, int size)
		{
			string result = Localization.StringTable.LoadString591() + MailSender.WrapInFontTag(text, size) + Localization.StringTable.LoadString569();
			return result;
		}
	}
}
