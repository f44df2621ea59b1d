using System;
using System.Net.Mail;
using System.Text.RegularExpressions;

namespace AlarmManagementSystem {
	/// <summary>
	/// Sends e-mail through the configured SMTP server ("host" or "host:port").
	/// </summary>
	public class MailSender {
		/// <summary>
		/// Sends a test mail from the address to itself and logs the result.
		/// </summary>
		public MailSender(string smtpServer, string sender, MainForm form) {
			string error = Send(smtpServer, sender, sender, "Alarm Management System", Properties.Resources.ThisEmailAMSGenerated_);
			form.addLogEntry(error == null ? "Test mail sent to " + sender : "Test mail failed: " + error, null);
		}

		public static bool ValidateEmail(string address) {
			return Regex.IsMatch(address ?? "", @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
		}

		/// <summary>
		/// Sends a mail; null when it went, else the error.
		/// </summary>
		public static string Send(string smtpServer, string from, string to, string subject, string body) {
			try {
				string host = smtpServer;
				int port = 25;
				int colon = smtpServer.LastIndexOf(':');
				if (colon > 0) {
					host = smtpServer.Substring(0, colon);
					port = int.Parse(smtpServer.Substring(colon + 1));
				}
				using (SmtpClient client = new SmtpClient(host, port))
				using (MailMessage mail = new MailMessage(from, to, subject, body))
					client.Send(mail);
				return null;
			} catch (Exception ex) {
				Program.Log.logException((int)LoggingLevels.Low, ex, "Mail to " + to + " failed");
				return ex.Message;
			}
		}
	}
}
