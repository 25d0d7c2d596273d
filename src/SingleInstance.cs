using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Threading;

namespace MELDADEX.APP.Common
{
    /// <summary>
    /// Allows one running copy per entry-assembly GUID combined with a database and register key,
    /// using a named mutex.
    /// </summary>
    public static class SingleInstance
    {
        #region Private Properties

        static Mutex muAppRunning = null;
        /// <summary>
        /// Read from the GuidAttribute of the entry assembly. Without that attribute this throws
        /// InvalidOperationException, and Start fails with it.
        /// </summary>
        private static string Guid
        {
            get
            {
                var assembly = Assembly.GetEntryAssembly();
                var attributes = assembly.GetCustomAttributes(typeof(GuidAttribute), false);
                if (attributes.Length == 0)
                    throw new InvalidOperationException("guid");

                return ((GuidAttribute)attributes[0]).Value;
            }
        }

        static string dbRegNo;

        #endregion
        #region Public Properties

        /// <summary>
        /// Registered for the key that Start was given. Every process that registers the same
        /// string gets the same message number.
        /// </summary>
        public static int WMShowfirstinstance { get { return NativeMethods.RegisterWindowMessage("WM_SHOWFIRSTINSTANCE|" + Guid + dbRegNo); } }

        #endregion
        #region Public Methods

        /// <summary>
        /// Returns true only when this call created the mutex, meaning no other copy holds it.
        /// "Global\" spans all sessions, "Local\" only the current one. For example, guid "abc"
        /// with key "DB1" locally gives "Local\abcDB1".
        /// </summary>
        public static bool Start(bool global, string instanceDatabaseAndRegisterNumber = "")
        {
            dbRegNo = instanceDatabaseAndRegisterNumber; 
            string mutexId = string.Format(CultureInfo.InvariantCulture,
                                           "{0}\\{1}",
                                           global ? "Global" : "Local",
                                           (Guid + instanceDatabaseAndRegisterNumber));

            bool retVal;
            muAppRunning = new Mutex(true, mutexId, out retVal);

            return retVal;
        }
        public static void Show()
        {
            // The message is posted to every top-level window, and any window handling
            // WMShowfirstinstance receives it.
            NativeMethods.PostMessage((IntPtr)NativeMethods.HWND_BROADCAST, WMShowfirstinstance, IntPtr.Zero, IntPtr.Zero);
        }
        /// <summary>
        /// ReleaseMutex throws when the calling thread does not own the mutex, e.g. after Start
        /// found it already held. Such errors are ignored here, and the handle is closed anyway.
        /// </summary>
        public static void Stop()
        {
            if (muAppRunning != null)
            {
                try
                {
                    muAppRunning.ReleaseMutex();
                }
                catch { }//mutex already released
                muAppRunning.Close();
                muAppRunning = null;
            }
        } 

        #endregion
    }
}
