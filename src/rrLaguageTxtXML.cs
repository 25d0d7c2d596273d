using System;
using System.Xml.Serialization;

namespace MELDADEX.APP.Common
{
	/// <summary>A language text</summary>
	public class rrLaguageTxtXml : IComparable
	{
		/// <summary>language code</summary>
		public string C;
		/// <summary>language text</summary>
		public string T;
		/// <summary>Default constructor</summary>
		public rrLaguageTxtXml() { }
		/// <summary>Initialization constructor</summary>
		/// <param name="code">Language's code</param>
		/// <param name="text">Language's text</param>
		public rrLaguageTxtXml(string code, string text)
		{
			this.C = code;
			this.T = text;
		}
		/// <summary>Sorts based on the code</summary>
		public int CompareTo(object obj)
		{
			rrLaguageTxtXml rr = obj as rrLaguageTxtXml;
			// Null or another type sorts before this item; codes compare culture-sensitively.
			return	(rr==null) ?	1 :
				string.Compare(this.C, rr.C);
		}
	}
	/// <summary>A record field and a set of translations</summary>
	public class rrLangugeColXml : IComparable
	{
		/// <summary>Code (name) of the field</summary>
		public string C;
		/// <summary>Set of translations for the field</summary>
		private System.Collections.Generic.List<rrLaguageTxtXml> _ls = new System.Collections.Generic.List<rrLaguageTxtXml>();
		/// <summary>Default constructor</summary>
		public rrLangugeColXml() { }
		/// <summary>Initialization constructor</summary>
		/// <param name="code">Column's name</param>
		public rrLangugeColXml(string code)
		{
			this.C = code;
		}
		/// <summary>Add a translation for the field</summary>
		/// <param name="code">Language's code</param>
		/// <param name="text">Language's text</param>
		public void AddLanguage(string code, string text)
		{
			// Entries with an empty code or text are dropped, so cleared translations never reach
			// the encoded string.
			if (!string.IsNullOrEmpty(code) && !string.IsNullOrEmpty(text))
				_ls.Add(new rrLaguageTxtXml(code, text));
		}
		/// <summary>Container for language texts - used in serialization</summary>
		[XmlArray("LL"), XmlArrayItem("L", typeof(rrLaguageTxtXml))]
		public System.Collections.Generic.List<rrLaguageTxtXml> Languages { get { return _ls; } }
		/// <summary>Sorts based on the column name</summary>
		public int CompareTo(object obj)
		{
			rrLangugeColXml rr = obj as rrLangugeColXml;
			return	(rr==null) ?	1 :
				string.Compare(this.C, rr.C);
		}
	}
	/// <summary>Overall translations record for internal serialization</summary>
	[XmlRoot("ML")]
	public class rrLangugeRecXml
	{
		/// <summary>public default constructor</summary>
		public rrLangugeRecXml() { }

		/// <summary>add record column to the list</summary>
		public void AddColumn(rrLangugeColXml col)
		{
			// A field whose last translation was removed is left out here and disappears from the
			// next Encode.
			if (col.Languages.Count <= 0) return;	// nothing added
			_ls.Add(col);
		}

		/// <summary>Container for record column items - used in serialization</summary>
		[XmlArray("CC"), XmlArrayItem("C", typeof(rrLangugeColXml))]
		public System.Collections.Generic.List<rrLangugeColXml> Columns { get { return _ls; } }
		/// <summary>
		/// XmlSerializer fills this getter-only list by adding to it, so the list must exist before
		/// deserialization starts. The element names ML, CC, C, LL and L form the stored format,
		/// and renaming them makes saved strings unreadable.
		/// </summary>
		private System.Collections.Generic.List<rrLangugeColXml> _ls = new System.Collections.Generic.List<rrLangugeColXml>();
	}

	/// <summary>Multi language texts for record fields</summary>
	public class rrMultiLanguge
	{
		/// <summary>FIELD CODE (dictionary) -> LANG CODE (dictionary) -> TRANSLATION (string)</summary>
		private System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> _ls;
		/// <summary>Whether anything has been updated</summary>
		private bool _updated = false;

		//
		//	INITIALIZATION
		//
		/// <summary>Default constructor</summary>
		public rrMultiLanguge()
		{
			this._ls = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>();
		}
		/// <summary>String initialization constructor</summary>
		public rrMultiLanguge(string text) : this()
		{
			Decode(text);
		}

		//
		//	PROPERTIES
		//
		/// <summary><c>true</c> whether language options have been updated</summary>
		public bool Updated { get { return _updated; } }
		//
		//	METHODS
		//
		/// <summary>Decode language texts from the string</summary>
		/// <param name="text">String to be decoded</param>
		public void Decode(String text)
		{
			// Decoding replaces all in-memory translations and counts as unchanged.
			Accept();
			this._ls.Clear();
			if (!String.IsNullOrEmpty(text))
			{
				rrLangugeRecXml mls = (rrLangugeRecXml)ObjectEncoder.TryParse(text, typeof(rrLangugeRecXml), null);
				if (mls != null)
				{
					foreach (rrLangugeColXml x in mls.Columns)
					{
						System.Collections.Generic.Dictionary<string, string> df = new System.Collections.Generic.Dictionary<string, string>();
						// A repeated language code keeps its last text. A repeated column code
						// replaces the whole earlier column.
						foreach (rrLaguageTxtXml l in x.Languages) df[l.C] = l.T;
						this._ls[x.C] = df;
					}
				}
			}
		}
		/// <summary>Encode translations and return an string that reprecents the items</summary>
		public String Encode()
		{
			rrLangugeRecXml mls = new rrLangugeRecXml();
			foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.Dictionary<string, string>> c in this._ls)
			{
				rrLangugeColXml lc = new rrLangugeColXml(c.Key);
				foreach (System.Collections.Generic.KeyValuePair<string, string> l in c.Value) lc.AddLanguage(l.Key, l.Value);
				// Sorting languages and columns makes the output depend only on content, so the
				// same translations added in a different order give the same string.
				lc.Languages.Sort();
				mls.AddColumn(lc);
			}
			// With nothing left to store, the result is null, which Decode reads back as empty.
			if (mls.Columns.Count == 0) return null;
			mls.Columns.Sort();
			return ObjectEncoder.ToString(mls);
		}
		/// <summary>Get translation for specified column and language</summary>
		/// <param name="col">Field name/code/title</param>
		/// <param name="lng">3 letter iso code for language as the translation key</param>
		/// <returns>Translation for specified language or NULL if the source value is NULL</returns>
		public String GetText(String col, String lng)	{ return GetText(col, lng, null); }
		/// <summary>Get translation for specified column and language</summary>
		/// <param name="col">Field name/code/title</param>
		/// <param name="lng">3 letter iso code for language as the translation key</param>
		/// <param name="ini">Input value if specified translation doesn't exists</param>
		/// <returns>Translation for specified language or input text for undefined translation</returns>
		public String GetText(String col, String lng, String ini)
		{
			// Empty column or language keys never match and return ini.
			if (String.IsNullOrEmpty(col) || String.IsNullOrEmpty(lng)) return ini;
			System.Collections.Generic.Dictionary<string, string> tx;
			if (!this._ls.TryGetValue(col, out tx)) return ini;
			string val;
			return (!tx.TryGetValue(lng, out val)) ? ini : val;
		}
		/// <summary>Set translation for specified column and language</summary>
		/// <param name="col">Field name/code/title</param>
		/// <param name="lng">3 letter iso code for language as the translation key</param>
		/// <param name="val">Tranlsation value</param>
		public void SetText(String col, String lng, String val)
		{
			if (String.IsNullOrEmpty(col) || String.IsNullOrEmpty(lng)) return;
			System.Collections.Generic.Dictionary<string, string> tx;
			// The column is created on demand. After its last translation is removed it stays as
			// an empty dictionary in memory until Encode drops it.
			if (!this._ls.TryGetValue(col, out tx)) { tx = new System.Collections.Generic.Dictionary<string, string>(); this._ls[col] = tx; }
			if (String.IsNullOrEmpty(val)) tx.Remove(lng); else tx[lng] = val;
			_updated = true;
		}
		/// <summary>Set translation for specified column and language, if itsn't the same with the input</summary>
		/// <param name="col">Field name/code/title</param>
		/// <param name="lng">3 letter iso code for language as the translation key</param>
		/// <param name="val">Tranlsation value</param>
		/// <param name="ini">Value to compare with translation and decide RESET</param>
		public void SetText(String col, String lng, String val, String ini)
		{
			// A value equal to ini removes the translation, so the default is used instead of a
			// copy of it.
			if (String.Compare(val, ini) == 0) SetText(col, lng, null); else SetText(col, lng, val);
		}
		/// <summary>Reset all fields, or a specific field</summary>
		/// <param name="col">Field name/code/title (or NULL for all values)</param>
		public void Reset(String col)
		{
			if (String.IsNullOrEmpty(col))
				this._ls.Clear();
			else
				this._ls.Remove(col);
			_updated = true;
		}
		/// <summary>Accept all current changes</summary>
		public void Accept() { _updated = false; }
	}

	/// <summary>Multi language field editor - is a customized object for list</summary>
	public class rrMultiLangugeEdit : System.ComponentModel.BindingList<rrLaguageTxtEdit>
	{
		private string _co;
		private string _tx;
		private string _vl;
		/// <summary>
		/// Column, caption and value are fixed here; only the list items and their Text change.
		/// Title shows a null part as empty, e.g. ("Name", null) gives "Name: ".
		/// </summary>
		public rrMultiLangugeEdit(string column, string caption, string value)
		{
			this._co = column;
			this._tx = caption;
			this._vl = value;
		}
		/// <summary>original field</summary>
		public string Column { get { return this._co; } }
		/// <summary>caption of the field</summary>
		public string Caption { get { return this._tx; } }
		/// <summary>value of the field</summary>
		public string Value { get { return this._vl; } }
		/// <summary>A title set for field + value</summary>
		public string Title { get { return this._tx + ": " + this._vl; } }
	}
	/// <summary>A language text - Useful for showing data in a LIST control</summary>
	public class rrLaguageTxtEdit : IComparable
	{
		/// <summary>Language code</summary>
		private string _co;
		/// <summary>Language name</summary>
		private string _tx;
		/// <summary>Translation text</summary>
		private string _vl;
		//
		//	Initialization
		//
		public rrLaguageTxtEdit(string code, string lang, string text)
		{
			this._co = code;
			this._tx = lang;
			this._vl = text;
		}
		/// <summary>The language's code</summary>
		public string Code { get { return this._co; } }
		/// <summary>The language's caption</summary>
		public string Language { get { return this._tx; } }
		/// <summary>Translation for field in the language</summary>
		public string Text { get { return this._vl; } set { this._vl = value; } }
		/// <summary>Sorts based on the language name</summary>
		public int CompareTo(object obj)
		{
			rrLaguageTxtEdit rr = obj as rrLaguageTxtEdit;
			// Sorts by language caption, not code, so a list shows languages alphabetically by
			// name.
			return	(rr==null) ?	1 :
				string.Compare(this._tx, rr.Language);
		}
	}
}
