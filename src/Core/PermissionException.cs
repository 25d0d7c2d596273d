using System;

namespace MELDADEX.APP.Core
{
    /// <summary>
    /// Raised when the current user lacks an access right (see rrAccessToken.Deny).
    /// </summary>
    public class PermissionException : Exception
    {
        public PermissionException(string message)
            : base(message)
        {
        }
    }
}
