using System;

namespace MELDADEX.APP.Common
{
    /// <summary>
    /// A settings file that could not be parsed, with the line and position of the fault.
    /// </summary>
    public class SettingsFormatException : Exception
    {
        public SettingsFormatException(string message, int lineNumber, int linePosition, Exception innerException)
            : base(message, innerException)
        {
            LineNumber = lineNumber;
            LinePosition = linePosition;
        }

        public int LineNumber { get; private set; }

        public int LinePosition { get; private set; }
    }
}
