using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using App;
using Xunit;

namespace Accounting.Tests
{
    public class NetworkTests
    {
        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>A minimal SMTP sink: answers every session until QUIT and keeps what it was sent.</summary>
        private static Task<string> SmtpSink(TcpListener listener, int sessions)
        {
            return Task.Run(() =>
            {
                var log = new StringBuilder();
                for (int s = 0; s < sessions; s++)
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        client.ReceiveTimeout = 5000;
                        var reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                        var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                        writer.WriteLine("220 sink");
                        for (string line; (line = reader.ReadLine()) != null;)
                        {
                            log.AppendLine(line);
                            string verb = line.Length < 4 ? line : line.Substring(0, 4).ToUpperInvariant();
                            if (verb == "QUIT") { writer.WriteLine("221 bye"); break; }
                            if (verb != "DATA") { writer.WriteLine("250 ok"); continue; }
                            writer.WriteLine("354 go");
                            while ((line = reader.ReadLine()) != null && line != ".") log.AppendLine(line);
                            writer.WriteLine("250 queued");
                        }
                    }
                return log.ToString();
            });
        }

        [Fact]
        public void MailSenderDeliversToTheSmtpServerAndClearsItsState()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                Task<string> sink = SmtpSink(listener, 2); // Connect probes the server, then the message is sent
                var mail = new MailSender();
                mail.SetHost("127.0.0.1");
                mail.SetPort(((IPEndPoint)listener.LocalEndpoint).Port);
                mail.AddTo("branch@example.com", "Branch Office");
                mail.AddCc("  ");
                mail.SetSenderAddress("alerts@example.com");
                mail.SetSenderName("Alerts");
                mail.SetSubject("Voucher 1001 retry");
                mail.SetBody("retry count 3");
                mail.Send();
                Assert.True(sink.Wait(10000));
                string log = sink.Result;
                Assert.Contains("RCPT TO:<branch@example.com>", log);
                Assert.Contains("Subject: Voucher 1001 retry", log);
                Assert.Contains("Branch Office", log);
                Assert.Equal(0, mail.GetToCount()); // reset after a successful send
                Assert.Equal(0, mail.GetCcCount()); // a blank address was never added
            }
            finally { listener.Stop(); }
        }

        [Fact]
        public void MailSenderKeepsItsStateWhenTheServerIsUnreachable()
        {
            var mail = new MailSender();
            mail.SetHost("127.0.0.1");
            mail.SetPort(FreePort());
            mail.AddTo("branch@example.com", "");
            mail.SetSenderAddress("alerts@example.com");
            Assert.ThrowsAny<Exception>(() => mail.Send());
            Assert.Equal(1, mail.GetToCount());
        }

        private static HttpListener Http(out string url)
        {
            url = "http://127.0.0.1:" + FreePort() + "/";
            var http = new HttpListener();
            http.Prefixes.Add(url);
            http.Start();
            return http;
        }

        [Fact]
        public void MultipartUploaderSendsFieldsBeforeFilesAndReturnsTheReply()
        {
            string file = Path.Combine(Path.GetTempPath(), "nettest-" + Guid.NewGuid().ToString("N") + ".bin");
            File.WriteAllText(file, "FILE-CONTENT-123");
            string url;
            HttpListener http = Http(out url);
            try
            {
                Task<string> server = Task.Run(() =>
                {
                    HttpListenerContext context = http.GetContext();
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    byte[] reply = Encoding.UTF8.GetBytes("stored");
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                    return body;
                });
                var parts = new List<MultipartUploader.FormPart> {
                    new MultipartUploader.FormPart("upload", MultipartUploader.PartKind.File, file, "voucher.bin", true),
                    new MultipartUploader.FormPart("branch", MultipartUploader.PartKind.Field, "BR-7") };
                MultipartUploader.UploadResult result = MultipartUploader.PostFormWithResult(url, new NameValueCollection(), parts);
                Assert.True(server.Wait(10000));
                string sent = server.Result;
                Assert.Equal(WebExceptionStatus.Success, result.Status());
                Assert.Equal("stored", result.ResponseBody());
                Assert.True(sent.IndexOf("BR-7") >= 0 && sent.IndexOf("BR-7") < sent.IndexOf("voucher.bin"));
                Assert.Contains("FILE-CONTENT-123", sent); // unknown extension: sent raw, not base64
            }
            finally { http.Stop(); File.Delete(file); }
        }

        [Fact]
        public void MultipartUploaderReportsAnErrorReplyInsteadOfThrowing()
        {
            string url;
            HttpListener http = Http(out url);
            try
            {
                Task server = Task.Run(() =>
                {
                    HttpListenerContext context = http.GetContext();
                    new StreamReader(context.Request.InputStream).ReadToEnd();
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                });
                var parts = new List<MultipartUploader.FormPart> { new MultipartUploader.FormPart("branch", MultipartUploader.PartKind.Field, "BR-7") };
                MultipartUploader.UploadResult result = MultipartUploader.PostFormWithResult(url, new NameValueCollection(), parts);
                Assert.True(server.Wait(10000));
                Assert.Equal(WebExceptionStatus.ProtocolError, result.Status());
                Assert.Equal(Localization.StringTable.GetText4(), result.ResponseBody()); // the reply body is kept only on success
            }
            finally { http.Stop(); }
        }
    }
}
