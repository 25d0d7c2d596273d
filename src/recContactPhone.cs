using System;

namespace MELDADEX.APP.Common
{
	/// <summary>
	/// Defines phone number broken into components that is easily operated on
	/// by the .NET encapsulating Framework structures.
	/// </summary>
	/// <remarks>
	/// This structure is suitable for direct use with screen data
	/// bindings and data tables. Default values of this structure are all
	/// blank strings.</remarks>
	[Serializable]
	public class recContactPhone : recObject
	{
		#region Public Accessors

		/// <summary>
		/// The country code.  Typically a blank.
		/// </summary>
		public String Country
		{
			get { return this._country; }
			set { this._country = NotNullText(value).Trim(); }
		}

		/// <summary>
		/// The area code.  Commonly a blank.
		/// </summary>
		public String Area
		{
			get { return this._area; }
			set { this._area = NotNullText(value).Trim(); }
		}

		/// <summary>
		/// The phone number.  Usually not a blank.
		/// </summary>
		public String Number
		{
			get { return this._number; }
			// Unlike the other parts, inner spaces are removed too, so "123 4567" is stored as
			// "1234567" while dashes stay.
			set { this._number = NotNullText(value).Trim().Replace(" ", String.Empty); }
		}

		/// <summary>
		/// Phone number extesions.  Usually a blank.
		/// </summary>
		public String Extension
		{
			get { return this._extension; }
			set { this._extension = NotNullText(value).Trim(); }
		}

		/// <summary>
		/// Textual representation of phone.
		/// </summary>
		public String Text
		{
			get
			{
				// Reading gives "+Country (Area) Number xExtension" and gives an empty string
				// whenever Number is blank.
				return OutlookFormat.PhoneToText(this);
			}
			set
			{
				// Setting clears all four parts before parsing, so blank text empties them.
				OutlookFormat.TextToPhone(value, this);
			}
		}

		#endregion


		#region Clear

		/// <summary>
		/// Clears all fields in the phone record.
		/// </summary>
		public void Clear()
		{
			// Clear each field to default
			this._country = String.Empty;
			this._area = String.Empty;
			this._number = String.Empty;
			this._extension = String.Empty;
		}

		#endregion


		#region State Data

		private String _country = String.Empty;
		private String _area = String.Empty;
		private String _number = String.Empty;
		private String _extension = String.Empty;

		#endregion
	}
}
