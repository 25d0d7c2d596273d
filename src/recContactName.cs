using System;

namespace MELDADEX.APP.Common
{
    /// <summary>
    /// Defines a general purpose contact name. Also defines interfaces that
    /// structure may implement.
    /// </summary>
    /// <remarks>This structure is suitable for direct use with screen data
    /// bindings and data tables. Default values of this structure are all
    /// blank strings.</remarks>
    [Serializable]
    public class recContactName : recObject, IContactName
    {
		#region Public Accessors

		/// <summary>
		/// Title of this contact, for example "Mr". May be a blank.
		/// </summary>
		public String Title
		{
			// A Title or Suffix set by TextToName holds the spelling from the resource list, not
			// the user's input.
			get { return this._title; }
			set { this._title = this.NotNullText(value).Trim(); }
		}

		/// <summary>
		/// First or given name of this contact. May be a blank, but not a null.
		/// </summary>
		public String First
		{
			get { return this._first; }
			set { this._first = this.NotNullText(value).Trim(); }
		}

		/// <summary>
		/// Middle name or initial of this contant. May be a blank.
		/// </summary>
		public String Middle
		{
			get { return this._middle; }
			set { this._middle = this.NotNullText(value).Trim(); }
		}

		/// <summary>
		/// Last name or surname of this contact. May be a blank, but not a null.
		/// </summary>
		public String Last
		{
			get { return this._last; }
			set { this._last = this.NotNullText(value).Trim(); }
		}

		/// <summary>
		/// Suffix of this contact. May be a blank.
		/// </summary>
		public String Suffix
		{
			get { return this._suffix; }
			set { this._suffix = this.NotNullText(value).Trim(); }
		}

		#endregion


		#region Formatting

		/// <summary>
		/// Formats the contents of a name record.
		/// </summary>
		/// <param name="mode">Contact mode.</param>
		/// <returns>A text version of the name record.</returns>
		public String GetText(Int32 mode)
		{
			// Order and spacing come from NameToText, so the result looks like "John Paul Smith",
			// and mode is passed on unchanged.
			return OutlookFormat.NameToText(this, mode);
		}

		/// <summary>
		/// Parses the textual version of a name into fields.
		/// </summary>
		/// <param name="value">A textual version of a name to parse.</param>
		/// <param name="mode">Contact mode.</param>
		public void SetText(String value, Int32 mode)
		{
			// TextToName clears every part first, so nothing from an earlier value survives. Its
			// flag for multi-word parts is dropped here.
			OutlookFormat.TextToName(value, this, mode);
		}


		/// <summary>
		/// Clears all fields in the name record.
		/// </summary>
		public void Clear()
		{
			// Clear each field to default
			this._title = String.Empty;
			this._first = String.Empty;
			this._middle = String.Empty;
			this._last = String.Empty;
			this._suffix = String.Empty;
		}

		#endregion


		#region Copy

		/// <summary>
		/// Performs a field-by-field copy of a source structure.
		/// </summary>
		/// <param name="rec">The source structure.</param>
		public void Copy(IContactName rec)
		{
			// Validate the incoming argument
			if (rec == null)
				throw new ArgumentNullException("rec");

			// Assigning through the setters trims each copied part.
			this.Title = rec.Title;
			this.First = rec.First;
			this.Middle = rec.Middle;
			this.Last = rec.Last;
			this.Suffix = rec.Suffix;
		}


		/// <summary>
		/// Performs a field-by-field copy of a source structure.
		/// </summary>
        /// <param name="title">The title.</param>
        /// <param name="first">The first name.</param>
        /// <param name="middle">The middle name.</param>
        /// <param name="last">The last name.</param>
        /// <param name="suffix">The sufffix name.</param>
        public void Copy(String title, String first, String middle, String last, String suffix)
		{
			// Copy the fields directly now
			this.Title = title;
			this.First = first;
			this.Middle = middle;
			this.Last = last;
			this.Suffix = suffix;
		}

		#endregion


		#region State Data

		/// <summary>
		/// Title data.
		/// </summary>
		private String _title = String.Empty;

		/// <summary>
		/// First name.
		/// </summary>
		private String _first = String.Empty;

		/// <summary>
		/// Middle name.
		/// </summary>
		private String _middle = String.Empty;

		/// <summary>
		/// Last name.
		/// </summary>
		private String _last = String.Empty;

		/// <summary>
		/// Suffix data.
		/// </summary>
		private String _suffix = String.Empty;

        #endregion
    }
}
