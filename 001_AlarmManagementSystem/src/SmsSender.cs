using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace AlarmManagementSystem {
	/// <summary>
	/// Sends SMS through a GSM modem on the configured serial port, with AT commands in text mode.
	/// </summary>
	public static class SmsSender {
		static SerialPort serial;
		static Stream input, output;
		static readonly StringBuilder received = new StringBuilder();
		static readonly object portLock = new object();

		/// <summary>
		/// Opens the port. A pseudo-terminal takes no modem-control signals, so it is opened as a file.
		/// </summary>
		static void Open(string portName) {
			try {
				serial = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One);
				serial.Open();
				input = output = serial.BaseStream;
			} catch (IOException) {
				serial = null;
				input = new FileStream(portName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
				output = new FileStream(portName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
			}
			Stream from = input;
			Thread reader = new Thread(() => {
				byte[] buf = new byte[256];
				try {
					int n;
					while ((n = from.Read(buf, 0, buf.Length)) > 0)
						lock (received) received.Append(Encoding.ASCII.GetString(buf, 0, n));
				} catch (Exception) {
					// the port was closed
				}
			});
			reader.IsBackground = true;
			reader.Start();
		}

		/// <summary>
		/// Sends a command and waits for OK (true), ERROR or no answer (false); the SMS text prompt
		/// "&gt;" counts as OK after AT+CMGS.
		/// </summary>
		static bool Command(string cmd, string terminator, int timeoutMs) {
			lock (received) received.Length = 0;
			byte[] b = Encoding.ASCII.GetBytes(cmd + terminator);
			output.Write(b, 0, b.Length);
			output.Flush();
			DateTime until = DateTime.Now.AddMilliseconds(timeoutMs);
			while (DateTime.Now < until) {
				string answer;
				lock (received) answer = received.ToString();
				if (answer.Contains("OK\r") || answer.Contains("OK\n")) return true;
				if (answer.Contains("ERROR")) return false;
				if (cmd.StartsWith("AT+CMGS") && answer.Contains(">")) return true;
				Thread.Sleep(50);
			}
			return false;
		}

		/// <summary>
		/// Opens the port and sets the modem up: PIN, the init string, SMS centre and text mode.
		/// </summary>
		public static bool InitializeModem(MainForm form) {
			Configuration cfg = form.getConguration();
			lock (portLock) {
				try {
					CloseSerialPortOnEngineStop();
					Open(cfg.ComPort);
					if (!Command("AT", "\r", 3000)) return false;
					if (cfg.SimPassword != null && cfg.SimPassword.Length > 0) Command("AT+CPIN=\"" + cfg.SimPassword + "\"", "\r", 5000);
					if (cfg.ModemInitString != null && cfg.ModemInitString.Length > 0) Command(cfg.ModemInitString, "\r", 3000);
					if (cfg.CentralPhoneNumber != null && cfg.CentralPhoneNumber.Length > 0) Command("AT+CSCA=\"" + cfg.CentralPhoneNumber + "\"", "\r", 3000);
					return Command("AT+CMGF=1", "\r", 3000);
				} catch (Exception ex) {
					Program.Log.logException((int)LoggingLevels.Low, ex, "Modem initialisation failed");
					return false;
				}
			}
		}

		/// <summary>
		/// Sends one SMS; the modem must be initialised.
		/// </summary>
		public static bool SendSms(string phone, string message) {
			lock (portLock) {
				try {
					if (output == null) return false;
					if (!Command("AT+CMGS=\"" + phone + "\"", "\r", 5000)) return false;
					return Command(message, "\x1A", 20000);
				} catch (Exception ex) {
					Program.Log.logException((int)LoggingLevels.Low, ex, "SMS to " + phone + " failed");
					return false;
				}
			}
		}

		public static bool SendTestSms(string message, string phone) {
			return SendSms(phone, message);
		}

		public static void CloseSerialPortOnEngineStop() {
			lock (portLock) {
				try {
					if (serial != null) serial.Close();
					else if (input != null) { input.Close(); output.Close(); }
				} catch (Exception) { }
				serial = null;
				input = output = null;
			}
		}

		/// <summary>
		/// A received message as one line for a grid.
		/// </summary>
		public static string unFormatMessage(string message) {
			if (message == null) return "";
			return message.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ').Trim();
		}
	}
}
