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
            // Collects every embedded resource of this assembly whose name ends with "Create.sql",
            // ignoring case. With no match the list is empty.
            var assemblyQuery = Assembly.GetExecutingAssembly();
            var sourceNames = assemblyQuery.GetManifestResourceNames();
            var resourceNames = sourceNames;

            List<Stream> streamList = new List<Stream>();

            for (int counter = 0; counter < resourceNames.Length; counter++)
            {
                var resourceName = resourceNames[counter];

                if (!resourceName.EndsWith("Create.sql", System.StringComparison.OrdinalIgnoreCase))
                    continue;

                // Each stream is returned open, and the caller must dispose it.
                var stream = assemblyQuery.GetManifestResourceStream(resourceName);
                streamList.Add(stream);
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
