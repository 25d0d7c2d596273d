
/*
 * Collects shared string constants. rhSysText holds punctuation and separator characters, gmRms
 * holds the core code and display name, and atApplicationReport holds a design code. CD and Colon
 * both hold ":", so either one yields the same text.
 */
namespace MELDADEX.APP.Common
{
    /// <summary>
    /// 
    /// </summary>
    public static class rhSysText
    {
        /// <summary>
        /// 
        /// </summary>
        public const string CD = ":";

        /// <summary>
        /// 
        /// </summary>
        public const string Colon = ":";

        /// <summary>
        /// 
        /// </summary>
        public const string SemiColon = ";";

        /// <summary>
        /// 
        /// </summary>
        public const string Underscore = "_";

        /// <summary>
        /// 
        /// </summary>
        public const string Dash = "-";

        /// <summary>
        /// 
        /// </summary>
        public const string Space = " ";

        /// <summary>
        /// 
        /// </summary>
        public const string Question = "?";
    }

    public static class gmRms
    {
        public const string Core = "RMS";
        public const string Name = "MELDADEX Store Manager";
    }

    public static class atApplicationReport
    {
        public const string Design = "50";
    }

}
