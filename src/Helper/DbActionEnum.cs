/*
 * Assigns integer codes to database maintenance actions; the values skip 7 and 8, so Script is 9.
 */
namespace MELDADEX.APP.Common.Helper
{
    /// <summary>
    /// 
    /// </summary>
    public enum DbActionEnum
    {
        None = 0,
        Install = 1,
        Remove = 2,
        Upgrade = 3,
        Fix = 4,
        Truncate = 5,
        Index = 6,
        Script = 9,
    }
}
