/*
 * Calls the library's public API in sequence from a console entry point and prints each result. It
 * starts SingleInstance for "DB1", builds manager rights into an editor and edits them, parses a
 * contact name and a phone number, round-trips SMTP settings through Encode, stops SingleInstance,
 * and then shows a caught exception in frmError. Stop is called before the dialog, so the dialog
 * runs after the single-instance step has ended.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MELDADEX.APP.Common;

[assembly: Guid("6F3B2E4A-1C7D-4E8B-9A05-2D6C8F1E3B79")]

namespace Example
{
    /// <summary>
    /// Uses the library as a host application would, printing each result.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the thread that shows frmError.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Console.WriteLine("First instance: {0} (message {1:X})", SingleInstance.Start(false, "DB1"), SingleInstance.WMShowfirstinstance);

            var builder = new AccessRuleBuilder();
            builder.Add(ManagerRights.Build());
            var editor = new AccessRuleEditor();
            editor.AddRules(builder.Select());
            editor.Load(new[] { ManagerRights.Merchandising.ITEM, ManagerRights.Merchandising.MERCH_DEPT + ":v" });
            editor.Toggle(ManagerRights.Customer.KEY);
            Console.WriteLine("Rights: {0} rules, granted {1}", editor.Count, string.Join(", ", editor.Extract()));

            var name = new recContactName();
            name.SetText("Mrs Jane Ann Doe", 0);
            Console.WriteLine("Name: title {0}, first {1}, middle {2}, last {3}", name.Title, name.First, name.Middle, name.Last);

            var phone = new recContactPhone { Text = "+44 (20) 7946-0018 x12" };
            Console.WriteLine("Phone: country {0}, area {1}, number {2}, extension {3}", phone.Country, phone.Area, phone.Number, phone.Extension);

            var smtp = new rrSmtpConnection { Host = "mail.example.com", Port = 587, Authentication = SmtpAuthenticationMethod.Custom, Credential = new NetworkCredential("ops", "secret") };
            // The SMTP values printed below are read from the copy rebuilt from Encode, not from
            // smtp, so they show only what survives the round trip.
            var decoded = new rrSmtpConnection(smtp.Encode());
            Console.WriteLine("SMTP: {0}:{1} as {2}", decoded.Host, decoded.Port, decoded.Credential.UserName);

            SingleInstance.Stop();

            try
            {
                throw new InvalidOperationException("Example error shown by frmError.");
            }
            catch (Exception e)
            {
                using (var form = new frmError())
                {
                    form.LoadError(e);
                    // Closes itself after five seconds, so the example also ends where nobody is at the screen.
                    var timer = new Timer { Interval = 5000 };
                    // ShowDialog runs its own message loop, so the Windows Forms timer still ticks
                    // while the call blocks; Close then ends the dialog and lets ShowDialog
                    // return.
                    timer.Tick += (s, a) => form.Close();
                    timer.Start();
                    form.ShowDialog();
                }
                Console.WriteLine("Shown: {0}", e.Message);
            }
        }
    }
}
