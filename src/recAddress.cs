using System;
using System.Text;

namespace MELDADEX.APP.Common
{
	/// <summary>
	/// Defines a general purpose address.  Useful when used within a contact,
	/// or when used independently.
	/// </summary>
	[Serializable]
	public class recAddress : recObject, IContactAddress
	{
		#region Public Accessors

		/// <summary>
		/// Mailing Address 1.
		/// </summary>
		public String Address1
		{
			// Every field starts as String.Empty and is set only through NotNullText. Format reads
			// Length on these values directly, so it depends on each field staying non-null.
			get { return this._address1; }
			set { this._address1 = NotNullText(value); }
		}

		/// <summary>
		/// Mailing Address 2.
		/// </summary>
		public String Address2
		{
			get { return this._address2; }
			set { this._address2 = NotNullText(value); }
		}

		/// <summary>
		/// Mailing City.
		/// </summary>
		public String City
		{
			get { return this._city; }
			set { this._city = NotNullText(value); }
		}

		/// <summary>
		/// Mailing State.
		/// </summary>
		public String State
		{
			get { return this._state; }
			set { this._state = NotNullText(value); }
		}

		/// <summary>
		/// Mailing Zip Code.
		/// </summary>
		public String Zip
		{
			get { return this._zip; }
			set { this._zip = NotNullText(value); }
		}

		/// <summary>
		/// Mailing Country Name.
		/// </summary>
		public String Country
		{
			get { return this._country; }
			set { this._country = NotNullText(value); }
		}

		/// <summary>
		/// Business Phone Number.
		/// </summary>
		public String Phone
		{
			get { return this._phone; }
			set { this._phone = NotNullText(value); }
		}

		/// <summary>
		/// Cellular Phone Number.
		/// </summary>
		public String Mobile
		{
			get { return this._mobile; }
			set { this._mobile = NotNullText(value); }
		}

		/// <summary>
		/// Business Fax Number.
		/// </summary>
		public String Fax
		{
			get { return this._fax; }
			set { this._fax = NotNullText(value); }
		}

		/// <summary>
		/// Primary EMail Address.
		/// </summary>
		public String EMail
		{
			get { return this._email; }
			set { this._email = NotNullText(value); }
		}

		/// <summary>
		/// Home Web Page.
		/// </summary>
		public String HomePage
		{
			get { return this._homePage; }
			set { this._homePage = NotNullText(value); }
		}

		/// <summary>
		/// Instant Messenger Name.
		/// </summary>
		public String IM
		{
			get { return this._im; }
			set { this._im = NotNullText(value); }
		}

		#endregion


		#region Copy

		/// <summary>
		/// Performs a field-by-field copy of a source structure.
		/// </summary>
		/// <param name="address">The source structure.</param>
		public void Copy(IContactAddress address)
		{
			// Validate the incoming argument
			if (address == null)
				throw new ArgumentNullException("address");

			// Copy each of the fields over
			this.Address1 = address.Address1;
			this.Address2 = address.Address2;
			this.City = address.City;
			this.State = address.State;
			this.Zip = address.Zip;
			this.Country = address.Country;
			this.Phone = address.Phone;
			this.Mobile = address.Mobile;
			this.Fax = address.Fax;
			this.EMail = address.EMail;
			this.HomePage = address.HomePage;
			this.IM = address.IM;
		}

		#endregion


		#region Formatting

		/// <summary>
		/// Formats the contents of an address record.
		/// </summary>
		/// <param name="phone">Specifies whether or not phone numbers will be included.</param>
		/// <returns>A textual version of the address information.</returns>
		public String Format(Boolean phone)
		{
			// Declare local variables
			StringBuilder text;
			StringBuilder line2;
			String format;
			// Output is cut to this many characters, even in mid-line. The phone lines come last,
			// so they are the first to be lost.
			Int32 limit = 255;

			// Begin with the mailing address lines
			text = new StringBuilder();
			text.Append(Address1);
			// Country, Mobile, EMail, HomePage and IM never appear in the result, and the phone
			// flag adds only Phone and Fax.
			if (Address2.Length > 0)
			{
				text.Append("\r\n");
				text.Append(Address2);
			}

			// Build out the second line of the mailing address
			line2 = new StringBuilder(State);
			// For "1 Main St", Springfield, IL and 62701 the result is "1 Main St\r\nSpringfield,
			// IL 62701". The city line is always started, so blank City, State and Zip leave a
			// trailing line break, and a blank City alone gives a line starting with ", ".
			if ((State.Length > 0) && (Zip.Length > 0))
				line2.Append(" ");
			line2.Append(Zip);
			text.Append("\r\n");
			text.Append(City);
			if (line2.Length > 0)
			{
				text.Append(", ");
				text.Append(line2.ToString());
			}

			// Add phone numbers if requested
			if (phone)
			{
				if (Phone.Length > 0)
					text.Append(String.Format("\r\nPhone: {0}", Phone));
				if (Fax.Length > 0)
					text.Append(String.Format("\r\nFax: {0}", Fax));
			}

			// Before returning the final result, perform any length limiting
			// that may be in force
			format = text.ToString();
			if (text.Length > limit)
				format = text.ToString().Substring(0, limit);
			return format;
		}

		/// <summary>
		/// Returns a summary of the address.
		/// </summary>
		public String Title1
		{
			get
			{
				// Declare local variables
				StringBuilder text;

				// "1 Main St" and "Suite 4" give "1 Main St, Suite 4".
				text = new StringBuilder(this.Address1);
				if (!String.IsNullOrEmpty(this.Address2))
				{
					if (text.Length > 0)
						text.Append(", ");
					text.Append(this.Address2);
				}
				return text.ToString();
			}
		}

		/// <summary>
		/// Return a summary of the address.
		/// </summary>
		public String Title2
		{
			get
			{
				// Declare local variables
				StringBuilder a;
				StringBuilder b;

				// This gives "City, State Zip", such as "Springfield, IL 62701". Unlike Format,
				// there is no leading ", " when City is blank.
				a = new StringBuilder(this.State);
				if (!String.IsNullOrEmpty(this.Zip))
				{
					if (a.Length > 0)
						a.Append(" ");
					a.Append(this.Zip);
				}
				b = new StringBuilder(this.City);
				if (a.Length > 0)
				{
					if (b.Length > 0)
						b.Append(", ");
					b.Append(a.ToString());
				}
				return b.ToString();
			}
		}

		#endregion


		#region State Data

		private String _address1 = String.Empty;
		private String _address2 = String.Empty;
		private String _city = String.Empty;
		private String _state = String.Empty;
		private String _zip = String.Empty;
		private String _country = String.Empty;
		private String _phone = String.Empty;
		private String _mobile = String.Empty;
		private String _fax = String.Empty;
		private String _email = String.Empty;
		private String _homePage = String.Empty;
		private String _im = String.Empty;

		#endregion
	}
}
