/*
 * Looks up localized message, validation, question, error and button texts from one embedded
 * resource set. The overloads that take values also format those values into the looked-up
 * pattern. Every public member goes through Text, which reads from the lazily created
 * ResourceManager and uses the shared Culture for both the lookup and the formatting. Only the
 * manager is kept between calls, not the texts, so setting Culture changes the language of every
 * later call, including the button properties.
 */
using System.Reflection;
using System.Resources;
using System.Globalization;

namespace MELDADEX.APP.Common
{
	public static class ResAppText
	{
		/// <summary>
		/// Null until the first read of rm; after that the same manager serves every lookup for the
		/// rest of the process.
		/// </summary>
		static ResourceManager m_rm;

		/// <summary>
		/// Used by both Text overloads, so no manager is created until the first text is requested.
		/// </summary>
		static ResourceManager rm
		{
			get
			{
				// The base name must match the full name of the embedded resource in this
				// assembly, or the first lookup throws MissingManifestResourceException.
				if (m_rm == null)
					m_rm = new ResourceManager("MELDADEX.APP.Common.Resources.ResAppText", typeof(ResAppText).Assembly);

				// Every later read returns the same instance.
				return m_rm;
			}
		}

		/// <summary>
		/// Null by default. Then GetString uses the current thread's UI culture and string.Format
		/// uses the current thread's culture.
		/// </summary>
		static CultureInfo m_culture = null;

		public static CultureInfo Culture
		{
			get { return m_culture; }
			// The field is static, so a value set here applies to every thread that calls Text
			// afterward.
			set { m_culture = value; }
		}

		public static string Text(string key)
		{
			// Returns null when the key is found neither for the culture nor its fallbacks, and
			// that null goes to the caller unchanged.
			return rm.GetString(key, Culture);
		}

		public static string Text(string key, params object[] par)
		{
			// Placeholders are filled from par in order. For example, the pattern "{0} must be
			// after {1}" with par = {"End", "Start"} gives "End must be after Start". A
			// placeholder index beyond par's length throws FormatException. A missing key throws
			// ArgumentNullException, because the format is then null. Numbers and dates in par are
			// formatted with Culture.
			return string.Format(Culture, rm.GetString(key, Culture), par);
		}

		//========================================================================
		// MESSAGE
		//========================================================================

		public static string MessageNotFound()
		{
			// Message texts take no values and skip string.Format, so any braces in the resource
			// come back exactly as written.
			return Text("MSG_NOT_FOUND");
		}

		public static string MessageInvalidCellValue()
		{
			// Reads its own key, separate from the one ValueInvalid() uses, and returns it
			// unformatted.
			return Text("MSG_VAL_INVALID0");
		}

		public static string MessageDuplicateEntry()
		{
			// This method and the ValueDuplicate overloads read different keys, so the
			// argument-free text and each formatted variant are translated separately.
			return Text("MSG_VAL_DUPLICATE");
		}

		public static string MessageCancelling()
		{
			return Text("MSG_CANCELLING");
		}

		//========================================================================
		// VALIDATION ERROR
		//========================================================================

		public static string ValueDuplicate(object val)
		{
			// The single argument reaches Text wrapped in a one-element array, so the pattern can
			// use only {0}. A null val formats as empty text.
			return Text("MSG_VAL_DUPLICATE1", val);
		}

		public static string ValueDuplicate(object val, object val2)
		{
			// The overloads differ only in key: the argument count selects a different resource
			// entry. Each entry may use placeholders up to one less than that count, here {0} and
			// {1}.
			return Text("MSG_VAL_DUPLICATE2", val, val2);
		}

		public static string ValueDuplicate(object val, object val2, object val3)
		{
			return Text("MSG_VAL_DUPLICATE3", val, val2, val3);
		}

		public static string ValueRequired(object val)
		{
			return Text("VAL_ENTRY_REQ", val);
		}

		public static string ValueRequired(object val, object val2)
		{
			return Text("VAL_ENTRY_REQ1", val, val2);
		}

		public static string ValueNotRequired(object val)
		{
			return Text("VAL_ENTRY_NOTREQ", val);
		}

		public static string ValueNotRequired(object val, object val2)
		{
			return Text("VAL_ENTRY_NOTREQ1", val, val2);
		}

		/// <summary>
		/// Unlike the other ValueInvalid overloads, this one uses the plain lookup, so its text
		/// never goes through string.Format.
		/// </summary>
		public static string ValueInvalid()
		{
			return Text("MSG_VAL_INVALID");
		}

		public static string ValueInvalid(object val)
		{
			return Text("MSG_VAL_INVALID1", val);
		}

		public static string ValueInvalid(object val, object val2, object val3)
		{
			return Text("MSG_VAL_INVALID2", val, val2, val3);
		}

		public static string ValueInvalid(object val, object val2, object val3, object val4)
		{
			return Text("MSG_VAL_INVALID3", val, val2, val3, val4);
		}

		public static string ValueNotExist(object val, object val2, object val3)
		{
			return Text("VAL_NOTEXISTS", val, val2, val3);
		}

		public static string ValueReadOnly(object val)
		{
			return Text("MSG_NOT_CHANGE", val);
		}

		public static string ValueReadOnly(object val, object val2)
		{
			return Text("MSG_NOT_CHANGE1", val, val2);
		}

		public static string ValueNotBlank(object val)
		{
			return Text("MSG_NOT_BLANK", val);
		}

		public static string ValueNotBlank(object val, object val2)
		{
			return Text("MSG_NOT_BLANK1", val, val2);
		}

		public static string ValueNotBefore(object val, object val2)
		{
			return Text("VAL_NOTBEFORE", val, val2);
		}

		public static string ValueNotBefore(object val, object val2, object val3)
		{
			return Text("VAL_NOTBEFORE2", val, val2, val3);
		}

		public static string ValueNotAfter(object val, object val2)
		{
			return Text("VAL_NOTAFTER", val, val2);
		}

		public static string ValueNotAfter(object val, object val2, object val3)
		{
			return Text("VAL_NOTAFTER2", val, val2, val3);
		}

		public static string ValueMustPositive(object val)
		{
			return Text("VAL_MUST_POSITIVE", val);
		}

		public static string ValueMustPositive(object val, object val2, object val3, object val4)
		{
			return Text("VAL_MUST_POSITIVE2", val, val2, val3, val4);
		}

		public static string ValueMustNegative(object val)
		{
			return Text("VAL_MUST_NEGATIVE", val);
		}

		public static string ValueMustNegative(object val, object val2, object val3, object val4)
		{
			return Text("VAL_MUST_NEGATIVE2", val, val2, val3, val4);
		}

		public static string ValueMustSameSign(object val, object val2)
		{
			return Text("VAL_MUST_SAMESIGN", val, val2);
		}

		public static string ValueMust(object val, object val2)
		{
			return Text("MSG_VAL_MUSTBE", val, val2);
		}

		public static string ValueMust(object val, object val2, object val3, object val4)
		{
			return Text("MSG_VAL_MUSTBE1", val, val2, val3, val4);
		}

		public static string ValueMust(object val, object val2, object val3, object val4, object val5)
		{
			return Text("MSG_VAL_MUSTBE2", val, val2, val3, val4, val5);
		}

		public static string ValueMust(object val, object val2, object val3, object val4, object val5, object val6)
		{
			return Text("MSG_VAL_MUSTBE3", val, val2, val3, val4, val5, val6);
		}

		public static string ValueMustNot(object val, object val2)
		{
			return Text("MSG_VAL_MUSTNOT", val, val2);
		}

		public static string ValueMustNot(object val, object val2, object val3, object val4, object val5)
		{
			return Text("MSG_VAL_MUSTNOT2", val, val2, val3, val4, val5);
		}

		public static string ValueMustNot(object val, object val2, object val3, object val4, object val5, object val6)
		{
			return Text("MSG_VAL_MUSTNOT3", val, val2, val3, val4, val5, val6);
		}

		public static string ValueMustEqual(object val, object val2)
		{
			return Text("MSG_VAL_MUSTEQ", val, val2);
		}

		public static string ValueMustLess(object val, object val2)
		{
			return Text("MSG_VAL_MUSTLESS", val, val2);
		}

		public static string ValueMustMore(object val, object val2)
		{
			return Text("MSG_VAL_MUSTMORE", val, val2);
		}

		public static string ValueMustUnique(object val)
		{
			return Text("MSG_NOT_UNIQUE", val);
		}

		public static string ValueNotActive(object val, object val2)
		{
			return Text("VAL_NOTACTIVE", val, val2);
		}

		/// <summary>
		/// No values, so this takes the unformatted path like the message and question texts.
		/// </summary>
		public static string ParameterInvalid()
		{
			return Text("VAL_PARAMETER");
		}

		//========================================================================
		// QUESTION
		//========================================================================

		public static string QuestionSave()
		{
			return Text("MSG_ASK_SAVE");
		}

		public static string QuestionSure()
		{
			return Text("MSG_ASK_SURE");
		}

		public static string QuestionCancel()
		{
			return Text("MSG_ASK_CANCEL");
		}

		public static string QuestionDeleteSingle()
		{
			return Text("MSG_ASK_DEL1");
		}

		public static string QuestionDeleteMultiple(object val)
		{
			return Text("MSG_ASK_DEL2", val);
		}

		//========================================================================
		// ERROR
		//========================================================================
		public static string ErrorCreateObject(object val)
		{
			return Text("ERR_CREATE_OBJECT", val);
		}

		public static string ErrorVariableIsNull(object val)
		{
			return Text("ERR_VARIABLE_NULL", val);
		}

		public static string ErrorConfiguration(object val)
		{
			return Text("ERR_CONFIG_OTHER", val);
		}

		public static string ErrorConfigValue(object val)
		{
			return Text("ERR_CONFIG_VALUE", val);
		}

		public static string ErrorRecNotUnique(object val, object val2)
		{
			return Text("ERR_REC_NOT_UNIQUE", val, val2);
		}

		public static string ErrorRecReference(object val, object val2, object val3)
		{
			return Text("ERR_REC_DEL_REF", val, val2, val3);
		}

		public static string ErrorFileNotFound(object val)
		{
			return Text("ERR_FILE_NOTFOUND", val);
		}

		public static string ErrorAccessDenied(object val)
		{
			return Text("ERR_ACCESS_DENIED", val);
		}

		public static string ErrorAccessRequired(object val)
		{
			return Text("ERR_ACCESS_REQUIRED", val);
		}

		public static string ErrorReportData()
		{
			return Text("ERR_REPORT_DATA");
		}

		//========================================================================
		// BUTTON
		//========================================================================

		public static string ButtonOK
		{
			// Looked up on every access and never stored, so a caption assigned after Culture
			// changes comes out in the new language.
			get { return Text("CMD_OK"); }
		}

		public static string ButtonCancel
		{
			get { return Text("CMD_CANCEL"); }
		}

		public static string ButtonClose
		{
			get { return Text("CMD_CLOSE"); }
		}

		public static string ButtonTest
		{
			get { return Text("CMD_TEST"); }
		}

		public static string ButtonAdd
		{
			get { return Text("CMD_ADD"); }
		}

		public static string ButtonSelect
		{
			get { return Text("CMD_SELECT"); }
		}

		public static string ButtonReset
		{
			get { return Text("CMD_RESET"); }
		}
	}
}
