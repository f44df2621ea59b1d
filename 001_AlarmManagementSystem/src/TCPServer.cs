using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AlarmManagementSystem {
	/// <summary>
	/// The link with the dualized partner: answers the partner's "AreYouUp?" on the configured port
	/// and asks the partner the same; an answer raises ServerUpEvent, none ServerDownEvent.
	/// </summary>
	public class TCPServer {
		public event ServerIsUpHandler ServerUpEvent;
		public event ServerIsDownHandler ServerDownEvent;
		MainForm theForm;
		string ipAddress;
		int port;
		TcpListener listener;
		Thread listenThread;

		public TCPServer(MainForm form) {
			theForm = form;
			ipAddress = form.getConguration().DualServerIP;
			UpdatePort();
		}

		public void UpdateIPAddress(string ip) { ipAddress = ip; }

		/// <summary>
		/// Listens on the configured port (again, when it changed).
		/// </summary>
		public void UpdatePort() {
			int newPort = theForm.getConguration().DualServerPort;
			if (listener != null && newPort == port) return;
			TcpServerEnd();
			port = newPort;
			try {
				listener = new TcpListener(IPAddress.Any, port);
				listener.Start();
				listenThread = new Thread(Listen);
				listenThread.IsBackground = true;
				listenThread.Start();
			} catch (Exception ex) {
				listener = null;
				Program.Log.logException((int)LoggingLevels.Low, ex, "Dualized port " + port + " not opened");
			}
		}

		void Listen() {
			TcpListener l = listener;
			try {
				while (true) {
					using (TcpClient client = l.AcceptTcpClient()) {
						client.ReceiveTimeout = 2000;
						NetworkStream s = client.GetStream();
						byte[] buf = new byte[256];
						int n = s.Read(buf, 0, buf.Length);
						if (Encoding.ASCII.GetString(buf, 0, n).StartsWith("AreYouUp?")) {
							byte[] yes = Encoding.ASCII.GetBytes("Yes");
							s.Write(yes, 0, yes.Length);
						}
					}
				}
			} catch (Exception) {
				// the listener was stopped
			}
		}

		/// <summary>
		/// Sends the message to the partner and waits up to 2 s for an answer.
		/// </summary>
		public void ClientSendMessage(string message) {
			bool up = false;
			try {
				using (TcpClient client = new TcpClient()) {
					IAsyncResult ar = client.BeginConnect(ipAddress, port, null, null);
					if (ar.AsyncWaitHandle.WaitOne(2000) && client.Connected) {
						client.EndConnect(ar);
						client.ReceiveTimeout = 2000;
						NetworkStream s = client.GetStream();
						byte[] msg = Encoding.ASCII.GetBytes(message);
						s.Write(msg, 0, msg.Length);
						byte[] buf = new byte[256];
						up = s.Read(buf, 0, buf.Length) > 0;
					}
				}
			} catch (Exception) {
				up = false;
			}
			if (up) { if (ServerUpEvent != null) ServerUpEvent(); }
			else if (ServerDownEvent != null) ServerDownEvent();
		}

		public void TcpServerEnd() {
			if (listener != null) {
				try { listener.Stop(); } catch (Exception) { }
				listener = null;
			}
		}
	}
}
