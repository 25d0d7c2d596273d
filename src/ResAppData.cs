using System.Resources;

namespace MELDADEX.APP.Common
{
	/// <summary>
	/// Static access to table, field and option names in the ResAppData resource set of this
	/// assembly, in ResAppText.Culture. The keys are TBL_table, REF_table, FLD_table_field and
	/// OPT_table_field (OPT_table_field_ALT for the alternative wording). A missing entry gives
	/// null.
	/// </summary>
	public static class ResAppData
	{
		static ResourceManager m_rm;

		static ResourceManager rm
		{
			get
			{
				if (m_rm == null)
					m_rm = new ResourceManager("MELDADEX.APP.Common.Resources.ResAppData", typeof(ResAppData).Assembly);

				return m_rm;
			}
		}

		static string Text(string key)
		{
			return rm.GetString(key, ResAppText.Culture);
		}

		public static string Table(string table)
		{
			return Table(table, false);
		}

		/// <summary>
		/// With reference true, the name of the column that refers to the table.
		/// </summary>
		public static string Table(string table, bool reference)
		{
			return Text((reference ? "REF_" : "TBL_") + table);
		}

		/// <summary>
		/// Form 1 is the reference, 0 the table.
		/// </summary>
		public static string Table(string table, int form)
		{
			return Table(table, form == 1);
		}

		public static string Field(string table, string field)
		{
			return Text("FLD_" + table + "_" + field);
		}

		public static string FieldOption(string table, string field, bool alt)
		{
			return Text("OPT_" + table + "_" + field + (alt ? "_ALT" : ""));
		}
	}
}
