/*
 * Finds SQL creation scripts embedded as manifest resources and returns them as open streams.
 * LegacyCashierPrivilegesResovler reads each stream and runs it as one command on its own
 * connection and transaction.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace MELDADEX.APP.Common.Helper
{
    /// <summary>
    /// 
    /// </summary>
    public class DatabaseHelper
    {
        #region Public methods
        /// <summary>
        /// 
        /// </summary>
        public static IEnumerable<Stream> GetCreateTableScripts()
        {
            // GetExecutingAssembly is the assembly that contains this code, not the caller's, so
            // only scripts embedded here are found.
            var assembly = Assembly.GetExecutingAssembly();
            var resourceNames = assembly.GetManifestResourceNames();

            List<Stream> streamList = new List<Stream>();

            for (int counter = 0; counter < resourceNames.Length; counter++)
            {
                var resourceName = resourceNames[counter];

                // The suffix match ignores case, so a name ending in "CREATE.SQL" also qualifies.
                // The result keeps the order given by GetManifestResourceNames, and if nothing
                // matches the list is empty.
                if (!resourceName.EndsWith("Create.sql", System.StringComparison.OrdinalIgnoreCase))
                    continue;

                // Streams are returned open, and the caller must dispose each one.
                streamList.Add(assembly.GetManifestResourceStream(resourceName));
            }

            return streamList;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public static Stream GetScriptByAction(DbActionEnum action)
        {
            return null;
        }
        #endregion Public methods
    }
}
