using System;
using System.Text;

namespace MELDADEX.APP.Common
{
    /// <summary>
    /// Provides static methods for formatting and parsing data in Microsoft
    /// Outlook's format.
    /// </summary>
    public static class OutlookFormat
	{
		#region Methods

		/// <summary>
		/// Parses a text string and places the information in a name structure.
		/// </summary>
		/// <param name="value">The text string to parse.</param>
		/// <param name="name">The name structure that will receive the information.</param>
		/// <param name="mode">Contact mode.</param>
		/// <returns>TRUE if a name part was made of several words, otherwise FALSE.</returns>
		public static Boolean TextToName(String value, recContactName name, Int32 mode)
		{
			// Declare local variables
			String text;
			String[] ary;
			String temp;
			Int32 j;
			Int32 top;
			Int32 bottom;
			Boolean multiple;
			Boolean hasLast;
			Boolean hasMiddle;
			Int32 i;

			// Clear the name structure
			name.Clear();

			// Extract and validate the incoming text
			text = null;
			// Null, empty or all-blank text leaves the name cleared and returns false.
			if (!String.IsNullOrEmpty(value))
				text = value.Trim();
			if (String.IsNullOrEmpty(text))
				return false;

			// First, try to parse out the "legally correct" name in the form:
			// [Last], [First], [[Middle],[]Title...][Prefix...][Suffix]
			multiple = false;
			// With hasLast false and hasMiddle true, text without a comma reads as First, then
			// Middle, then Last, and text after a comma reads as First, then Middle.
			hasLast = false;
			hasMiddle = true;
			j = text.IndexOf(',');
			// The test is j > 0, so a leading comma is not taken as the end of a last name, and
			// the later split on ',' drops it.
			if (j > 0)
			{
				ary = text.Substring(0, j).Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				top = 0;
				bottom = ary.Length - 1;
				if (bottom >= top)
				{
					// Only the first word before the comma can be a title and only the last word a
					// suffix, so "Smith Jr, John" puts Jr in Suffix when Jr is in the suffix list.
					temp = ParseTitle(ary[top], ResAppText.Text("TXT_CONTACT_TITLE"));
					if (!String.IsNullOrEmpty(temp))
					{
						name.Title = temp;
						++top;
					}
				}
				if (bottom >= top)
				{
					temp = ParseTitle(ary[bottom], ResAppText.Text("TXT_CONTACT_SUFFIX"));
					if (!String.IsNullOrEmpty(temp))
					{
						name.Suffix = temp;
						--bottom;
					}
				}

				// The remaining words before the comma form the last name
				temp = null;
				for (i = top; i <= bottom; ++i)
				{
					if (temp == null)
						temp = ary[i];
					else
						temp = temp + " " + ary[i];
				}
				name.Last = temp;
				// Several words left before the comma, such as "Van Der Berg", make the return
				// value true.
				if (bottom > top)
					multiple = true;

				// Skip past the comma
				text = text.Substring(j + 1);
			}

			// Next, try to parse out the first and middle names
			ary = text.Split(new Char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
			// Splitting on ',' as well drops any further commas, so "Smith, John, Jr" yields the
			// words John and Jr.
			top = 0;
			bottom = ary.Length - 1;
			// A title or suffix already found before the comma is not looked for again here.
			if (bottom >= top && String.IsNullOrEmpty(name.Title))
			{
				temp = ParseTitle(ary[top], ResAppText.Text("TXT_CONTACT_TITLE"));
				if (!String.IsNullOrEmpty(temp))
				{
					name.Title = temp;
					++top;
				}
			}
			if (bottom >= top && String.IsNullOrEmpty(name.Suffix))
			{
				temp = ParseTitle(ary[bottom], ResAppText.Text("TXT_CONTACT_SUFFIX"));
				if (!String.IsNullOrEmpty(temp))
				{
					name.Suffix = temp;
					--bottom;
				}
			}
			if (String.IsNullOrEmpty(name.Last))
			{
				if (bottom >= top)
				{
					if (hasLast)
						name.Last = ary[top++];
					else
						name.First = ary[top++];
				}
				// The middle name is taken only when at least one word stays for the last name.
				// "John Paul Smith" gives First John, Middle Paul and Last Smith, while "John
				// Smith" leaves Middle blank.
				if (hasMiddle && bottom > top)
					name.Middle = ary[top++];

				// The remaining words are joined into a single name part
				temp = null;
				for (i = top; i <= bottom; ++i)
				{
					if (temp == null)
						temp = ary[i];
					else
						temp = temp + " " + ary[i];
				}
				if (hasLast)
					name.First = temp;
				else
					name.Last = temp;
			}
			else
			{
				// After a comma the first word is First and all the rest go into Middle, so
				// "Smith, John Paul Lee" gives Middle "Paul Lee".
				if (hasMiddle && bottom >= top)
					name.First = ary[top++];

				// The remaining words are joined into a single name part
				temp = null;
				for (i = top; i <= bottom; ++i)
				{
					if (temp == null)
						temp = ary[i];
					else
						temp = temp + " " + ary[i];
				}
				if (hasMiddle)
					name.Middle = temp;
				else
					name.First = temp;
			}

			// Remember when the last name part was made of several words
			if (bottom > top)
				multiple = true;

			return multiple;
		}


		/// <summary>
		/// Parses out a title found within a name.
		/// </summary>
		/// <param name="part">The part of the name being considered.</param>
		/// <param name="miss">The list of words to pull out.</param>
		/// <returns>If the part is a title, it is returned, otherwise is is null.</returns>
		private static String ParseTitle(String part, String miss)
		{
			// Declare local variables
			String temp;
			String[] ary;
			String value;

			// Quickly process the easy cases first
			if (String.IsNullOrEmpty(miss))
				return null;
			// Words are compared on letters and digits only, ignoring case, so "mr." matches a
			// list entry "Mr". The list's spelling is returned, not the input's.
			temp = Summarize(part);
			// A word made only of punctuation summarizes to an empty string and is never a title.
			if (String.IsNullOrEmpty(temp))
				return null;
			// The list is separated by ';'. An empty entry never matches, because Summarize gives
			// null for it while temp holds at least one character.
			ary = miss.Split(new Char[] { ';' });
			if ((ary == null) || (ary.Length == 0))
				return null;

			// Next, look through each word of the list to see if it's in there
			foreach (var s in ary)
			{
				value = s;

				// If the value is the same (ignoring formatting), return it
				if (String.Compare(Summarize(value), temp, true) == 0)
					return value;
			}

			// Nothing matched, so return null
			return null;
		}


		/// <summary>
		/// Returns a String value converted to only include letters and numbers.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <returns>The converted value.</returns>
		private static String Summarize(String value)
		{
			// Declare local varibles
			Int32 k;
			String temp;

			// Do the easy stuff
			if (String.IsNullOrEmpty(value))
				return null;

			// Summarize the incoming string
			temp = String.Empty;
			// Null or empty input gives null, but input with no letters or digits gives an empty
			// string.
			for (k = 0; k < value.Length; k++)
			{
				if (Char.IsLetterOrDigit(value[k]))
					temp += value[k].ToString();
			}

			// Return whatever we found to the caller
			return temp;
		}


		/// <summary>
		/// Formats a name structure and returns a text string.
		/// </summary>
		/// <param name="name">The name structure to process.</param>
		/// <param name="mode">Contact mode.</param>
		/// <returns>The text representation of the name structure.</returns>
		public static String NameToText(recContactName name, Int32 mode)
		{
			// Declare local variables
			StringBuilder text;

			// Parts are joined in the order Title, First, Middle, Last, Suffix with single spaces,
			// and blank parts are skipped without doubling the spaces.
			text = new StringBuilder(name.Title);
			if (!String.IsNullOrEmpty(name.First))
			{
				if (text.Length > 0)
					text.Append(" ");
				text.Append(name.First);
			}
			if (!String.IsNullOrEmpty(name.Middle))
			{
				if (text.Length > 0)
					text.Append(" ");
				text.Append(name.Middle);
			}
			if (!String.IsNullOrEmpty(name.Last))
			{
				if (text.Length > 0)
					text.Append(" ");
				text.Append(name.Last);
			}
			if (!String.IsNullOrEmpty(name.Suffix))
			{
				if (text.Length > 0)
					text.Append(" ");
				text.Append(name.Suffix);
			}
			return text.ToString();
		}


		/// <summary>
		/// Parses a text string and places the information in a phone number
		/// structure.
		/// </summary>
		/// <param name="value">The text string to parse.</param>
		/// <param name="phone">The phone structure that will receive the information.</param>
		public static void TextToPhone(String value, recContactPhone phone)
		{
			// Declare local variables
			String text;
			Int32 k;
			String trim;

			// Clear the phone structure
			phone.Clear();

			// Validate the incoming text
			text = null;
			if (!String.IsNullOrEmpty(value))
				text = value.Trim();
			if (String.IsNullOrEmpty(text))
				return;

			// First, see if there is a leading + which defines a non-US number
			if (text.StartsWith("+"))
			{
				// TrimStart with an empty array trims white space.
				text = text.Substring(1).TrimStart(new Char[] { });
				k = FindNumberEnd(text);
				// A country code is taken only when 1 to 3 digits are followed by another
				// character, so "+44 20 7946" gives Country "44". When the text is all digits or
				// starts with more than 3 digits, no country is set and only the '+' is dropped.
				if ((k >= 0) && (k < 4))
				{
					phone.Country = text.Substring(0, k);
					text = text.Substring(k).TrimStart(new Char[] { });
				}
			}

			// Next, if text now starts with a ( it means the number is using
			// area codes
			if (text.StartsWith("("))
			{
				text = text.Substring(1).TrimStart(new Char[] { });
				k = text.IndexOf(')');
				// Without a ')', the area ends at the first non-digit, and Substring(k + 1) drops
				// that character too, so "(555-1234" gives Area "555" and Number "1234".
				if (k < 0)
					k = FindNumberEnd(text);
				if (k > 0)
				{
					phone.Area = text.Substring(0, k);
					text = text.Substring(k + 1).TrimStart(new Char[] { });
				}
			}

			// Next, find the first non-numeric character in the string
			k = FindNonNumber(text);
			// Only spaces, '-' and ASCII digits stay in the number. For "123-4567 x89" the scan
			// stops at 'x' (index 9), giving Extension "89" and Number "123-4567".
			if (k >= 0)
			{
				// Next, see if the trailing part starts with an X
				// (from outlook format) which means an extension
				trim = text.Substring(k);
				// Any other trailing text is kept whole, so "555-1234 ext 5" stores Extension "ext
				// 5".
				if (trim.StartsWith("x", StringComparison.OrdinalIgnoreCase))
					phone.Extension = trim.Substring(1);
				else
					phone.Extension = trim;

				// Keep only the phone number at the front
				text = text.Substring(0, k).TrimEnd(new Char[] { });
			}

			phone.Number = text;
		}


		/// <summary>
		/// Returns the position of the first character in the string that
		/// is not a number.
		/// </summary>
		/// <param name="value">The string to look in.</param>
		/// <returns>The position of the first non-number character, or -1.</returns>
		private static Int32 FindNumberEnd(String value)
		{
			// Declare local variables
			Int32 k;

			// -1 means both empty and all digits, and callers then leave the text unsplit.
			// Char.IsNumber also accepts Unicode numerals beyond 0-9, unlike NumberChars.
			if (String.IsNullOrEmpty(value))
				return -1;
			for (k = 0; k < value.Length; k++)
			{
				if (!Char.IsNumber(value[k]))
					return k;
			}
			return -1;
		}


		/// <summary>
		/// Returns the position of the first character in a string that is
		/// not allowed within a phone number.
		/// </summary>
		/// <param name="value">The string to parse.</param>
		/// <returns>The postion of the first such character, or -1.</returns>
		private static Int32 FindNonNumber(String value)
		{
			// Declare local variables
			Int32 k;
			Int32 temp;

			if (String.IsNullOrEmpty(value))
				return -1;
			for (k = 0; k < value.Length; k++)
			{
				temp = OutlookFormat.NumberChars.IndexOf(value[k]);
				if (temp < 0)
					return k;
			}
			return -1;
		}


		/// <summary>
		/// Formats a phone structure and returns a text string.
		/// </summary>
		/// <param name="phone">The phone structure to process.</param>
		/// <returns>The text representation of the phone structure.</returns>
		public static String PhoneToText(recContactPhone phone)
		{
			// Declare local variables
			StringBuilder text;

			text = new StringBuilder();
			// Nothing is written when Number is blank, even if other parts are set.
			if (!String.IsNullOrEmpty(phone.Number))
			{
				if (!String.IsNullOrEmpty(phone.Country))
					text.AppendFormat("+{0}", phone.Country);
				if (!String.IsNullOrEmpty(phone.Area))
				{
					if (text.Length > 0)
						text.Append(" ");
					text.AppendFormat("({0})", phone.Area);
				}
				if (!String.IsNullOrEmpty(phone.Number))
				{
					if (text.Length > 0)
						text.Append(" ");
					text.Append(phone.Number);
				}
				if (!String.IsNullOrEmpty(phone.Extension))
				{
					if (text.Length > 0)
						text.Append(" ");
					// A stored extension that already starts with 'x' loses it, so the output
					// never shows "xx". Country 1, Area 555, Number 123-4567 and Extension 89 give
					// "+1 (555) 123-4567 x89", which TextToPhone parses back into the same parts.
					if (phone.Extension.Substring(0, 1).ToLower() == "x")
						text.AppendFormat("x{0}", phone.Extension.Substring(1).TrimStart(new Char[] { }));
					else
						text.AppendFormat("x{0}", phone.Extension);
				}
			}
			return text.ToString();
		}

		#endregion


		#region State Data

		/// <summary>
		/// Characters allowed within a phone number.
		/// </summary>
		private const String NumberChars = " -0123456789";

		#endregion
	}
}
