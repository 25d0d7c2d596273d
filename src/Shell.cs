using System;
using System.Diagnostics;

namespace MELDADEX.APP.Common
{
    public static class Shell
    {
        /// <summary>
        /// open web page
        /// </summary>
        /// <param name="url">url web</param>
        public static void OpenWeb(string url)
        {
            if (string.IsNullOrEmpty(url))
                return;

            try
            {
                using (Process prc = new Process())
                {
                    if (url.Contains("http://") || url.Contains("https://") || url.Contains("ftp://"))
                        prc.StartInfo.FileName = url;
                    else prc.StartInfo.FileName = string.Format(@"http://{0}", url);
                
                    // The shell opens the URL with the default handler for its scheme.
                    prc.Start();
                }
            }
            catch 
            {
            }
        }
    }
}
