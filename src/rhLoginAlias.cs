/*
 * Defines the LoginID alias as a constant, while Field.LoginID returns rhLogin.TableReference
 * rather than that constant.
 */
using MELDADEX.APP.Core.Shared;
using System.Linq.Expressions;

namespace MELDADEX.APP.Common
{
    public static class rhLoginAlias
    {
        public const string LoginID = "LoginID";

        public static class Field
        {
            public static string LoginID
            {
                get { return rhLogin.TableReference; }
            }
        }
    }
}
