using System;

namespace MELDADEX.APP.Common
{
    /// <summary>
    /// A general cache manager
    /// </summary>
    public static class MiniCacheManager
    {
        #region Create Method (creates static MiniCache)

        // Creates a new MiniCache instance with the given size and keepalive
        public static MiniCache Create(string name, int size, int keepalive)
        {
            return new MiniCache(size, keepalive);
        }

        #endregion



        // Simple key format, note that we can override this
        // by manually assigning the key
        public static string GetKey(Type type)
        {
            // Only a NumberAttribute declared on the type itself counts. One with Number 42 gives
            // the key "42"; otherwise the namespace-qualified name is used.
            object[] attrs = type.GetCustomAttributes(typeof(NumberAttribute), false);

            if (attrs.GetLength(0) > 0)
                return GetKey(((NumberAttribute)attrs[0]).Number);

            return type.FullName;
        }

        public static string GetKey(int ID)
        {
            return ID.ToString();
        }

        public static string GetShortKey(Type type)
        {
            // The name has no namespace, so same-named types in different namespaces share a key.
            return type.Name;
        }
    }
}
