/*
 * Resolves names for numbered custom fields through ResAppData with the key "CUSTOM". FieldText,
 * FieldNumber, FieldDate and FieldSubDescription resolve a base field name and append a space and
 * the number. For example, FieldDate(3) gives the resolved "Date" name followed by " 3".
 */
namespace MELDADEX.APP.Common
{
	public static class rhSysCustom
	{
		private const string TableName = "CUSTOM";
		private const string TextFieldName = "Text";
		private const string NumberFieldName = "Number";
		private const string DateFieldName= "Date";
		/// <summary>
		/// Contains a space and goes to ResAppData.Field unchanged as the field key.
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
		/// <summary>
		/// This int-only overload selects the "Number" base name; the two-argument overload accepts
		/// any base name.
		/// </summary>
		public static string FieldNumber(int number)
		{
			return FieldNumber(NumberFieldName, number);
		}
		public static string FieldDate(int number)
		{
			return FieldNumber(DateFieldName, number);
		}
		/// <summary>
		/// The number is formatted with the current culture and is not range-checked, so 0 or
		/// negative values appear as given.
		/// </summary>
		public static string FieldNumber(string field, int number)
		{
			return string.Format("{0} {1}", FieldName(field), number);
		}
		public static string FieldName(string field)
		{
			return ResAppData.Field(TableName, field);
		}

		// FIELD
		public const string Name = "Name";
		public const string Caption = "Caption";

		public static class Field
		{
			public static string Name
			{
				get { return rhSysCustom.FieldName(rhSysCustom.Name); }
			}
			public static string Caption
			{
				get { return rhSysCustom.FieldName(rhSysCustom.Caption); }
			}
			
		}

		// CAPTION
		public const string CaptionNeutral = "CaptionNeutral";
		public const string CustomText = "CustomText";
		public const string CustomNumber = "CustomNumber";
		public const string CustomDate = "CustomDate";

		// INT
		public const int CustomintCustomer = 0;
		public const int CustomintSupplier = 18;

		// SUBDESCRIPTION
		public const string CustomSubDescription = "SubDescription";
	}
}
