/*
 * Sends an SMS through SmsSender to a GsmModem on a serial port, which keeps the messages it
 * receives, and a test mail through MailSender to a local SmtpSink. A started MainForm's
 * configuration supplies the modem's port, SIM password and central number, and the modem is
 * initialised before anything is sent. In the finally block the serial port is closed before the
 * modem and the sink stop.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using static AlarmManagementSystem.Tests.TestEnv;

namespace AlarmManagementSystem.Tests
{
    /// <summary>
    /// The SMS and e-mail sending paths: the modem's AT dialogue and the test mail.
    /// </summary>
    [Collection("MainForm")]
    public class SenderTests
    {
        [Fact]
        public void SmsGoesThroughTheModemAndTheTestMailThroughTheSmtpServer()
        {
            // The modem runs in a folder of the test run and exposes the PortName the
            // configuration is pointed at.
            GsmModem.GsmModem modem = new GsmModem.GsmModem(Path.Combine(Temp, "sms"));
            modem.Start();
            SmtpSink.SmtpSink sink = new SmtpSink.SmtpSink(0, Path.Combine(Temp, "mails2"));
            sink.Start();
            MainForm f = NewMainForm();
            Configuration cfg = f.getConguration();
            cfg.ComPort = modem.PortName;
            cfg.SimPassword = "1234";
            cfg.CentralPhoneNumber = "+4540000000";
            try
            {
                // Initialising takes port, SIM password and central number from the form's
                // configuration.
                Assert.True(SmsSender.InitializeModem(f));
                Assert.True(SmsSender.SendTestSms("Alarm 7\nPT102", "+4512345678"));
                Assert.Equal("+4512345678", modem.Messages.Single().Key);
                // The text reaches the modem with its newline kept.
                Assert.Equal("Alarm 7\nPT102", modem.Messages.Single().Value);
                // unFormatMessage turns each line break, \r\n or \n, into one space and leaves no
                // trailing space: "Alarm 7\r\nPT102\n" gives "Alarm 7 PT102".
                Assert.Equal("Alarm 7 PT102", SmsSender.unFormatMessage("Alarm 7\r\nPT102\n"));

                // Constructing a MailSender sends a test mail to the sender's own address, which
                // the sink receives as its only mail.
                new MailSender("127.0.0.1:" + sink.Port, "ams@example.com", f);
                Assert.Contains("To: ams@example.com", sink.Mails.Single());
                Assert.False(MailSender.ValidateEmail("ams@"));
                // Send returns null on success; nothing listens on port 1, so a non-null result is
                // expected.
                Assert.Equal("Unreachable", MailSender.Send("127.0.0.1:1", "a@b.c", "d@e.f", "s", "b") == null ? "Sent" : "Unreachable");
            }
            finally
            {
                SmsSender.CloseSerialPortOnEngineStop();
                modem.Stop();
                sink.Stop();
            }
        }
    }
}
