using System;
using System.Net.Sockets;
using System.Text;
using Microsoft.VisualBasic.CompilerServices;

namespace App
{
	public class WhoisClient
	{
		public WhoisClient()
		{
		}

		/// <summary>
		/// Connects to the whois server on TCP port 43 and returns the raw text reply. On any
		/// failure it returns whatever was received before the error, which may be nothing.
		/// </summary>
		public static string Query(string query)
		{
			string text = Localization.StringTable.GetText4();
			Socket socket = null;
			bool flag;
			try
			{
				socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				// Each receive waits at most 4000 ms. A server that stops sending ends the query
				// this way instead of blocking.
				socket.ReceiveTimeout = 4000;

				socket.Connect(new System.Net.IPEndPoint(System.Net.Dns.GetHostEntry(Localization.StringTable.LoadString555()).AddressList[0], 43));
				string s;
				s = query + Localization.StringTable.GetText1();
				byte[] bytes = Encoding.ASCII.GetBytes(s);
				socket.Send(bytes);

				byte[] array = new byte[1024];
				int num = socket.Receive(array);

				// A receive of zero bytes means the server closed the connection, which ends the
				// reply.
				while (num > 0)
				{
					text = text + Encoding.ASCII.GetString(array, 0, num);
					num = socket.Receive(array);
				}
				socket.Shutdown(SocketShutdown.Both);
			}
			catch (Exception ex)
			{
				// Errors are recorded and cleared immediately so the partial text is still
				// returned.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			finally
			{
				flag = (socket != null);
				if (flag)
				{
					socket.Close();
				}
			}
			string result = text;
			return result;
		}
	}
}
