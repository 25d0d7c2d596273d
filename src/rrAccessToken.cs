/*
 * Pairs an ID and name with an optional error message, and throws a permission exception when
 * access is denied.
 */
using MELDADEX.APP.Core;
using MELDADEX.APP.Common;
namespace MELDADEX.APP.Common
{
    public class rrAccessToken
    {

        private string _ID = null;
        private string _Name = null;

        private string _Error = null;

        public rrAccessToken(string id, string name, string error)
        {
            _ID = id;
            _Name = name;

            _Error = error;
        }

        public string ID { get { return _ID; } }
        public string Name { get { return _Name; } }

        public void Deny()
        {
            // Always throws: with the stored error text if set, otherwise with a message built
            // from the name.
            if (!string.IsNullOrEmpty(_Error)) throw new PermissionException(_Error);
            
            throw new PermissionException(ResAppText.ErrorAccessRequired(_Name));
        }

    }

}
