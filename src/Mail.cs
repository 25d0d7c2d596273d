/*
 * Starts a new message in the system's mail handler and checks address syntax, either quietly or
 * with a warning box.
 */
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MELDADEX.APP.Resources;

namespace MELDADEX.APP.Common
{
    public static class Mail
    {
        /// <summary>
        /// create new mail
        /// </summary>
        /// <param name="email"></param>
        public static void NewMail(string email)
        {
            if (string.IsNullOrEmpty(email)) 
                return;

            // The mailto: URI goes to Process.Start; any failure, such as no registered handler,
            // is swallowed, so the caller gets no signal.
            try 
            {
                using (Process prc = new Process())
                {
                    prc.StartInfo.FileName = string.Format("mailto:{0}", email);

                    prc.Start();
                }
            }
            catch 
            {
            }
        }

        #region Validate Email
        public static bool isValidEmail(string inputEmail)
        {
            // Gives the same result as ValidateEmailAddress but also shows a modal warning when
            // the check fails.
            if (ValidateEmailAddress(inputEmail))
            {
                return true;
            }
            else
            {
                MessageBox.Show(AppResource.MSG_VALIDEMAIL, AppResource.STORE_OPR_MANAGER,MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        public static bool ValidateEmailAddress(string inputEmail)
        {
            string strRegex = @"^([a-zA-Z0-9_\-\.\+\']+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,}|[0-9]{1,3})(\]?)$";
            Regex re = new Regex(strRegex);
            return re.IsMatch(inputEmail);
        }
        #endregion
    }
}
