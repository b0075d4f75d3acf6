/*
 * Sends one fixed test email through the SMTP host named on the command line. It then prints a
 * confirmation naming that host, or else the error with its stack trace and any inner exception.
 */
using System;
using System.Net.Mail;

namespace SMTPTester
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            try
            {
                // With fewer than three arguments it prints usage and returns without sending.
                // Arguments past the third are ignored.
                if (args.Length < 3)
                {
                    Console.Out.WriteLine("Usage: SMTPTester.exe HOST \"From Address\" \"To Address\"");
                    return;
                }

                string host = args[0];
                string fromAddress = args[1];
                string toAddress = args[2];
                MailMessage message = new MailMessage(fromAddress, toAddress, "SMTP Server Test", "The test was successful.");

                // Only the host is given, so the client's default port and settings apply.
                SmtpClient client = new SmtpClient(host);
                client.Send(message);

                Console.Out.WriteLine("Your test message from " + fromAddress + " and to " + toAddress + Environment.NewLine + "was sent using from " + client.Host);
            }
            catch (Exception ex)
            {
                // Only the first level of inner exception is reported. Deeper ones are not
                // printed.
                string inner = ex.InnerException != null
                    ? Environment.NewLine + ex.InnerException.Message + Environment.NewLine + ex.InnerException.StackTrace
                    : string.Empty;
                Console.Out.WriteLine("Error: " + ex.Message + Environment.NewLine + ex.StackTrace + inner);
            }
        }
    }
}
