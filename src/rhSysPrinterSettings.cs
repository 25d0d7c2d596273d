/*
 * Resolves printer-settings names through ResAppData with the key "PRINTER". It uses the same
 * numbered-field scheme as rhSysCustom: a base name resolved by FieldName, then a space and the
 * number. Its own field constants are PrinterName and Caption, read by Field.Name and
 * Field.Caption, and Title returns the table caption.
 */
namespace MELDADEX.APP.Common
{
    public static class rhSysPrinterSettings
    {
        private const string TableName = "PRINTER";
        private const string TextFieldName = "Text";
        private const string NumberFieldName = "Number";
        private const string DateFieldName = "Date";
        /// <summary>
        /// The key contains a space and is passed to ResAppData.Field as it stands.
        /// </summary>
        private const string SubDescriptionFieldName = "Sub Description";

        public static string Title
        {
            get { return ResAppData.Table(TableName); }
        }

        public static string FieldText(int number)
        {
            return FieldNumber(TextFieldName, number);
        }

        public static string FieldSubDescription(int number)
        {
            return FieldNumber(SubDescriptionFieldName, number);
        }

        public static string FieldNumber(int number)
        {
            return FieldNumber(NumberFieldName, number);
        }

        public static string FieldDate(int number)
        {
            return FieldNumber(DateFieldName, number);
        }

        public static string FieldNumber(string field, int number)
        {
            // For example, FieldText(2) yields the resolved "Text" name followed by " 2"; no range
            // check is made on number.
            return string.Format("{0} {1}", FieldName(field), number);
        }

        public static string FieldName(string field)
        {
            return ResAppData.Field(TableName, field);
        }

        // FIELD
        public const string PrinterName = "Name";
        public const string Caption = "Caption";

        public static class Field
        {
            public static string Name
            {
                // PrinterName holds "Name", so this resolves the same field key that
                // rhSysCustom.Field.Name uses, but under the PRINTER table.
                get { return rhSysPrinterSettings.FieldName(PrinterName); }
            }
            public static string Caption
            {
                get { return rhSysPrinterSettings.FieldName(rhSysPrinterSettings.Caption); }
            }

        }

        // CAPTION
        public const string CaptionNeutral = "CaptionNeutral";

        // INT
        public const int CustomintCustomer = 0;

        // SUBDESCRIPTION
        public const string CustomSubDescription = "SubDescription";
    }
}
