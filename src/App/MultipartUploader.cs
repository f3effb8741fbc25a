/*
 * Sends form fields and files to a URL as one HTTP request and returns the response text. The
 * content type is built from a StringTable prefix and a freshly generated boundary.
 * PostFormWithResult streams all fields and then all files, can Base64-encode files by extension,
 * and reports failures in an UploadResult. PostForm builds the whole body in memory before sending
 * it, and PostFormList streams parts in list order. FormPart describes each part, with Value
 * holding the field text or the path of the file to read.
 */
using System;

using System.Collections.Generic;

using System.Collections.Specialized;

using System.IO;

using System.Linq;

using System.Net;

using System.Text;

using Microsoft.VisualBasic;

using Localization;



namespace App
{

	public sealed class MultipartUploader
	{
		/// <summary>
		/// 
		/// Execute Http Action -- takes form data as List
		/// 
		/// </summary>
		public static UploadResult PostFormWithResult(string url, NameValueCollection querystring, List<FormPart> formData)
		{
			// The boundary joins a StringTable prefix with two tokens from Utilities.CreateToken.
			// The same value is used in the content type and in every part separator, so it is
			// computed once before anything is written.
			string boundary = StringTable.LoadString592() + Utilities.CreateToken() + Utilities.CreateToken();
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			bool atleastOneStreamWrite = false;
			// 1,140,000 is a multiple of 3, so a full buffer encodes to exactly 1,520,000 Base64
			// characters with no padding. The buffer is reused for every file.
			byte[] buffer = new byte[1140000];

			request.ContentType = StringTable.LoadString593() + boundary;
			request.Method = StringTable.LoadString594();

			// querystring must not be null, since Count is read. Its entries are sent as request
			// headers, not appended to the URL.
			if ((querystring.Count > 0))
			{
				request.Headers.Add(querystring);
			}

			request.KeepAlive = true;
			request.Credentials = CredentialCache.DefaultCredentials;
			// The request stream is opened before the body is built, so every later part is
			// written straight to the connection rather than collected in memory.
			Stream rqs = request.GetRequestStream();

			// First pass: every Field part is appended to one string, so all fields are sent
			// before any file, whatever their position in formData.
			string str = StringTable.GetText4();
			for (int i = 0, loopTo = formData.Count - 1; i <= loopTo; i++)
			{

				if (!(formData[i].Kind() == PartKind.Field))
				{
					continue;
				}
				str = str + StringTable.LoadString595() + boundary + StringTable.GetText1();
				str += StringTable.LoadString596() + formData[i].Name() + StringTable.LoadString597();
				str = str + formData[i].Value() + StringTable.GetText1();

			}
			// Add Normal Form Data
			if (str.Length > 0)
			{
				// Fields are encoded as UTF-8 and written in a single call. With no Field parts
				// nothing is written here and the flag stays false.
				byte[] data = Encoding.UTF8.GetBytes(str);
				rqs.Write(data, 0, data.Count());
				atleastOneStreamWrite = true;
			}

			// Second pass: each File part gets its own header, a raw or Base64 body, and a
			// trailing separator.
			for (int i = 0, loopTo1 = formData.Count - 1; i <= loopTo1; i++)
			{

				if (!(formData[i].Kind() == PartKind.File))
				{
					continue;
				}
				// The extension comes from FilePath, not Value. It is normalised by a StringTable
				// replacement and upper-casing so the case labels below compare against one form.
				string extension = Path.GetExtension(formData[i].FilePath()).Replace(StringTable.CachedString271(), StringTable.GetText4()).ToUpper();
				str = StringTable.LoadString595() + boundary + StringTable.GetText1();
				str += StringTable.LoadString596() + formData[i].Name() + StringTable.LoadString598() + Path.GetFileName(formData[i].FilePath()) + StringTable.LoadString599();

				bool isBase64 = false;
				// Each recognised extension appends its own StringTable header and marks the part
				// for Base64, and two labels share one header. Any other extension gets the
				// default header and is sent as raw bytes.
				switch (extension)
				{
					case var @case when @case == StringTable.LoadString600():
						{
							str = str + StringTable.LoadString611();
							isBase64 = true;
							break;
						}

					case var case1 when case1 == StringTable.LoadString601():
						{
							str = str + StringTable.LoadString612();
							isBase64 = true;
							break;
						}

					case var case2 when case2 == StringTable.LoadString602():
						{
							str = str + StringTable.LoadString613();
							isBase64 = true;
							break;
						}

					case var case3 when case3 == StringTable.LoadString603():
					case var case4 when case4 == StringTable.GetText35():
						{
							str = str + StringTable.LoadString614();
							isBase64 = true;
							break;
						}

					case var case5 when case5 == StringTable.LoadString604():
						{
							str = str + StringTable.LoadString615();
							isBase64 = true;
							break;
						}

					case var case6 when case6 == StringTable.LoadString605():
						{
							str = str + StringTable.LoadString616();
							isBase64 = true;
							break;
						}

					case var case7 when case7 == StringTable.LoadString606():
						{
							str = str + StringTable.LoadString617();
							isBase64 = true;
							break;
						}

					case var case8 when case8 == StringTable.LoadString607():
						{
							str = str + StringTable.LoadString618();
							isBase64 = true;
							break;
						}

					case var case9 when case9 == StringTable.LoadString608():
						{
							str = str + StringTable.LoadString619();
							isBase64 = true;
							break;
						}

					case var case10 when case10 == StringTable.LoadString609():
						{
							str = str + StringTable.LoadString620();
							isBase64 = true;
							break;
						}

					case var case11 when case11 == StringTable.LoadString610():
						{
							str = str + StringTable.LoadString621();
							isBase64 = true;
							break;
						}

					default:
						{
							str = str + StringTable.LoadString622();
							isBase64 = false;
							break;
						}
				}

				byte[] data = Encoding.UTF8.GetBytes(str);
				rqs.Write(data, 0, data.Count());

				// The bytes come from the file named by Value. FilePath only supplies the
				// extension and the file name placed in the header.
				FileStream fs = File.OpenRead(formData[i].Value());

				int offset;
				do
				{
					// Reads until Read returns 0. That last pass writes nothing, because a zero
					// count yields an empty Base64 array or a zero-length write.
					offset = fs.Read(buffer, 0, buffer.Length);
					// Encoding needs both the part's IsEncoded flag and a recognised extension;
					// either one alone sends the raw bytes.
					if (formData[i].IsEncoded() && isBase64)
					{
						byte[] lastDataBA = ToBase64WithLineBreaks(buffer, 0, offset);
						rqs.Write(lastDataBA, 0, lastDataBA.Length);
					}
					else
						rqs.Write(buffer, 0, offset);
				}
				while (!(offset == 0));
				fs.Close();


				// This separator ends the part before the next part's header or the closing
				// boundary.
				str = StringTable.GetText1();

				data = Encoding.UTF8.GetBytes(str);
				rqs.Write(data, 0, data.Count());
				atleastOneStreamWrite = true;
			}

			// The closing boundary and the close of the request stream are written only when at
			// least one part went out.
			if (atleastOneStreamWrite)
			{
				str = StringTable.LoadString595() + boundary + StringTable.LoadString623();
				byte[] data = Encoding.UTF8.GetBytes(str);
				rqs.Write(data, 0, data.Count());
				rqs.Close();
			}


			UploadResult uploadResult = new UploadResult();
			WebResponse response = null;
			Stream resStream = null;
			StreamReader strmReader = null;
			string result = null;
			// GetResponse throws WebException for failed connections and for non-success HTTP
			// status codes, so those outcomes land in the catch instead of reaching the caller.
			try
			{
				response = request.GetResponse();
				resStream = response.GetResponseStream();
				strmReader = new StreamReader(resStream);
				result = strmReader.ReadToEnd();
			}
			catch (Exception ex)
			{
				// A WebException keeps its own status, for example ProtocolError for an error
				// status code. Any other exception is recorded as UnknownError with its message.
				uploadResult.Status(ex is WebException webEx ? webEx.Status : WebExceptionStatus.UnknownError);
				uploadResult.Message(ex.Message);
			}
			finally
			{
				// The reader, stream and response are closed in reverse order of opening, each
				// only if it was created before a failure.
				if ((strmReader != null))
				{
					strmReader.Close();
				}
				if ((resStream != null))
				{
					resStream.Close();
				}
				if ((response != null))
				{
					response.Close();
				}

			}
			// The body is stored only on success. On failure ResponseBody keeps the value set by
			// the UploadResult constructor.
			if ((uploadResult.Status() != WebExceptionStatus.Success))
			{
				return uploadResult;
			}
			uploadResult.ResponseBody(result);

			return uploadResult;

		}

		/// <summary>
		/// 
		/// Execute Http Action -- takes form data as array
		/// 
		/// </summary>
		public static string PostForm(string url, NameValueCollection querystring, FormPart[] formData)
		{
			// This boundary uses a different StringTable prefix and a single token, unlike
			// PostFormWithResult.
			string boundary = StringTable.LoadString624() + Utilities.CreateToken();
			string str = StringTable.GetText4();
			// In this method the whole body is built in memory and sent in a single write, so
			// memory use grows with the total file size. Texts go in as UTF-8, file bytes as read.
			byte[] buffer = new byte[4096];
			// body collects every header, all file bytes and the closing boundary. ToArray copies
			// it into bytes before the request is even created.
			MemoryStream body = new MemoryStream();
			for (int i = 0, loopTo = formData.Length - 1; i <= loopTo; i++)
			{

				// Parts are matched by the enum name of Kind against StringTable text. There is no
				// default branch, so a part matching neither label contributes nothing.
				switch (formData[i].Kind().ToString())
				{
					case var fileKind when fileKind == StringTable.GetCachedString625():
						{
							str = str + StringTable.LoadString595() + boundary + StringTable.GetText1();
							str = str + StringTable.LoadString622();
							str += StringTable.LoadString596() + formData[i].Name() + StringTable.LoadString598() + Path.GetFileName(formData[i].FilePath()) + StringTable.LoadString599();
							str = str + StringTable.GetCachedString626();
							byte[] head = Encoding.UTF8.GetBytes(str);
							body.Write(head, 0, head.Length);
							// The header is flushed to body and str is reset before the file
							// bytes, so header text and content stay in order.
							str = StringTable.GetText4();
							FileStream fs = File.OpenRead(formData[i].Value());
							int offset;
							do
							{
								offset = fs.Read(buffer, 0, buffer.Length);
								body.Write(buffer, 0, offset);
							}
							while (!(offset == 0));
							fs.Close();
							// This separator is not written yet. It stays in str and goes out in
							// front of the next part's header or with the closing boundary.
							str = str + StringTable.GetText1();
							break;
						}

					case var fieldKind when fieldKind == StringTable.CachedString376():
						{
							str = str + StringTable.LoadString595() + boundary + StringTable.GetText1();
							str += StringTable.LoadString596() + formData[i].Name() + StringTable.LoadString597();
							str = str + formData[i].Value() + StringTable.GetText1();
							break;
						}
				}
			}
			// The closing boundary is appended to whatever str still holds, such as field parts or
			// a file's trailing separator, and written as the last piece of body.
			str = str + StringTable.LoadString595() + boundary + StringTable.LoadString623();
			byte[] tail = Encoding.UTF8.GetBytes(str);
			body.Write(tail, 0, tail.Length);
			byte[] bytes = body.ToArray();

			// The request is created only after the body is complete, so a file read error throws
			// before any connection is opened.
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.ContentType = StringTable.LoadString593() + boundary;
			request.Method = StringTable.LoadString594();

			if ((querystring.Count > 0))
			{
				request.Headers.Add(querystring);
			}
			request.KeepAlive = true;
			request.Credentials = CredentialCache.DefaultCredentials;
			Stream rqs = request.GetRequestStream();
			rqs.Write(bytes, 0, bytes.Count());
			rqs.Close();
			WebResponse response = request.GetResponse();
			Stream resStream = response.GetResponseStream();
			StreamReader strmReader = new StreamReader(resStream);
			string result = strmReader.ReadToEnd();
			strmReader.Close();
			resStream.Close();
			response.Close();

			return result;
		}

		/// <summary>
		/// 
		/// Execute Http Action -- takes form data as List
		/// 
		/// </summary>
		public static string PostFormList(string url, NameValueCollection querystring, List<FormPart> formData)
		{
			// Each part is written to the request stream as soon as it is built. Parts go out in
			// list order, and only one 4 MiB buffer of file data is held at a time.
			string boundary = StringTable.LoadString624() + Utilities.CreateToken();
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			byte[] buffer = new byte[4194304];
			request.ContentType = StringTable.LoadString593() + boundary;
			request.Method = StringTable.LoadString594();

			if ((querystring.Count > 0))
			{
				request.Headers.Add(querystring);
			}

			request.KeepAlive = true;
			request.Credentials = CredentialCache.DefaultCredentials;
			Stream rqs = request.GetRequestStream();
			for (int i = 0, loopTo = formData.Count - 1; i <= loopTo; i++)
			{

				switch (formData[i].Kind().ToString())
				{
					case var fileKind when fileKind == StringTable.GetCachedString625():
						{
							string str = StringTable.LoadString595() + boundary + StringTable.GetText1();
							// The default header follows the disposition text here; this method
							// has no Base64 path.
							str += StringTable.LoadString596() + formData[i].Name() + StringTable.LoadString598() + Path.GetFileName(formData[i].FilePath()) + StringTable.LoadString599();
							str = str + StringTable.LoadString622();
							byte[] data = Encoding.UTF8.GetBytes(str);
							rqs.Write(data, 0, data.Count());

							FileStream fs = File.OpenRead(formData[i].Value());
							int offset;
							do
							{
								offset = fs.Read(buffer, 0, buffer.Length);
								rqs.Write(buffer, 0, offset);
							}
							while (!(offset == 0));
							fs.Close();
							// The separator after the file bytes is written immediately, so each
							// part is complete before the next one begins.
							str = StringTable.GetText1();
							data = Encoding.UTF8.GetBytes(str);
							rqs.Write(data, 0, data.Count());
							break;
						}

					case var fieldKind when fieldKind == StringTable.CachedString376():
						{
							string str = StringTable.LoadString595() + boundary + StringTable.GetText1();
							str += StringTable.LoadString596() + formData[i].Name() + StringTable.LoadString597();
							str = str + formData[i].Value() + StringTable.GetText1();
							byte[] data = Encoding.UTF8.GetBytes(str);
							rqs.Write(data, 0, data.Count());
							break;
						}
				}
			}
			// The closing boundary is always written, so an empty formData yields a body holding
			// only the terminator.
			string closingBoundary = StringTable.LoadString595() + boundary + StringTable.LoadString623();
			byte[] closingData = Encoding.UTF8.GetBytes(closingBoundary);
			rqs.Write(closingData, 0, closingData.Count());
			rqs.Close();
			WebResponse response = request.GetResponse();
			Stream resStream = response.GetResponseStream();
			StreamReader strmReader = new StreamReader(resStream);
			string result = strmReader.ReadToEnd();
			strmReader.Close();
			resStream.Close();
			response.Close();
			return result;
		}

		/// <summary>
		/// 
		/// Function to create a byte array that includes a newline sequence (CRLF) every 76 characters
		/// 
		/// </summary>
		private static byte[] ToBase64WithLineBreaks(byte[] sourceByteArray, int startOffset, int count)
		{
			// Instantiate a new UTF8 byte array encoder (also used to turn byte arrays to strings)
			UTF8Encoding TextEncoder = new UTF8Encoding();

			// Initialize a counter
			int charCounter = 0;

			// The ToBase64String function converts the byte into a human-readable base-64 string
			byte[] preByteArray = TextEncoder.GetBytes(Convert.ToBase64String(sourceByteArray, startOffset, count));

			// Create a new byte array of size x where x is the length of the first byte array plus 
			// two bytes (CRLF) for every further block of 76 characters
			int newByteArraySize = preByteArray.Length + (preByteArray.Length > 0 ? (preByteArray.Length - 1) / 76 * 2 : 0);
			// Worked example: 100 source bytes give 136 Base64 characters, and (136 - 1) / 76 = 1
			// break, so the array holds 138 bytes. Subtracting 1 keeps 152 characters at one break
			// instead of two.
			byte[] processedByteArray = new byte[newByteArraySize];

			// Initirlize the pointer for the output array
			int outputPointer = 0;
			// Walks every Base64 byte. An empty source gives a zero-length array and the loop does
			// not run.
			for (charCounter = 0; charCounter <= preByteArray.Length - 1; charCounter++)
			{
				// If the counter that counts 76 blocks of characters has
				// reached 76, reset it and write CRLF to the output array
				if ((Conversion.Int(charCounter / (double)76) * 76 == charCounter) && charCounter > 0)
				{
					// Bytes 13 and 10 go in just before character indexes 76, 152 and so on, so no
					// line exceeds 76 characters and the output neither starts nor ends with a
					// break.
					processedByteArray[outputPointer] = 13;
					outputPointer++;
					processedByteArray[outputPointer] = 10;
					outputPointer++;
				}
				// Add the next character in the array to the new byte array
				processedByteArray[outputPointer] = preByteArray[charCounter];
				outputPointer++;
			}

			return processedByteArray;
		}

		/// <summary>
		/// Produces the same 76-character layout through strings, but ends every slice, the last
		/// one included, with the GetText1 separator before encoding the result as UTF-8.
		/// </summary>
		private static byte[] ToBase64Lines(byte[] sourceByteArray, int startOffset, int count)
		{
			UTF8Encoding TextEncoder = new UTF8Encoding();
			string preString = Convert.ToBase64String(sourceByteArray, startOffset, count);
			string postString = StringTable.GetText4();

			// Steps 76 characters at a time. For 100 characters, i is 0 and then 76, giving a full
			// slice of 76 and a remaining slice of 24.
			for (int i = 0, loopTo = preString.Length - 1; i <= loopTo; i += 76)
			{
				if (preString.Length >= i + 76)
				{
					postString = postString + preString.Substring(i, 76) + StringTable.GetText1();
				}
				else
				{
					postString = postString + preString.Substring(i, preString.Length - i) + StringTable.GetText1();
				}
			}
			byte[] bytes = TextEncoder.GetBytes(postString);

			return bytes;
		}

		/// <summary>
		/// PostForm and PostFormList compare member names via ToString, so renaming a member
		/// changes which branch a part takes.
		/// </summary>
		public enum PartKind : int
		{
			File = 1,
			Field = 2
		}

		/// <summary>
		/// A part cannot be changed after construction. For a File part, Value must hold the path
		/// to read, while FilePath only supplies the file name and extension.
		/// </summary>
		public class FormPart
		{
			private string name;
			private PartKind kind;
			private string value;
			private string filePath;
			private bool isEncoded;
			/// <summary>
			/// Defaults are assigned before the arguments, so a part built this way has FilePath
			/// from StringTable.GetText4 and IsEncoded false.
			/// </summary>
			public FormPart(string key, PartKind type, string data)
			{
				name = StringTable.GetText4();
				kind = PartKind.Field;
				value = StringTable.GetText4();
				filePath = StringTable.GetText4();
				isEncoded = false;
				name = key;
				kind = type;
				value = data;
			}
			/// <summary>
			/// isBase64 takes effect only in PostFormWithResult, and only for recognised
			/// extensions.
			/// </summary>
			public FormPart(string key, PartKind type, string data, string filename, bool isBase64)
			{
				name = StringTable.GetText4();
				kind = PartKind.Field;
				value = StringTable.GetText4();
				filePath = StringTable.GetText4();
				isEncoded = false;
				name = key;
				kind = type;
				value = data;
				filePath = filename;
				isEncoded = isBase64;
			}
			public string Name()
			{
				return name;
			}
			public PartKind Kind()
			{
				return kind;
			}
			public string Value()
			{
				return value;
			}
			public string FilePath()
			{
				return filePath;
			}
			public bool IsEncoded()
			{
				return isEncoded;
			}

		}

		/// <summary>
		/// Starts as Success with StringTable.GetText4 text. Each value is read and set through a
		/// pair of same-named methods.
		/// </summary>
		public class UploadResult
		{
			private WebExceptionStatus status;
			private string message;
			private string responseBody;

			public UploadResult()
			{
				status = WebExceptionStatus.Success;
				message = StringTable.GetText4();
				responseBody = StringTable.GetText4();
			}

			public WebExceptionStatus Status()
			{
				return status;
			}
			public void Status(WebExceptionStatus Status)
			{
				status = Status;
			}
			public string Message()
			{
				return message;
			}
			public void Message(string Message)
			{
				message = Message;
			}
			public string ResponseBody()
			{
				return responseBody;
			}
			public void ResponseBody(string StringData)
			{
				responseBody = StringData;
			}

		}
	}
}
