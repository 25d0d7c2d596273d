/*
 * Keeps a sorted map from field names to user-defined captions and converts it to and from an XML
 * string through ObjectEncoder. Decode replaces the whole map and clears the change flag, while
 * SetText and Reset edit single entries and raise it. Accept clears the flag once the caller has
 * stored the result. A field with no entry falls back to whatever default caption the caller
 * passes to GetCaption.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using MELDADEX.APP.Resources;

namespace MELDADEX.APP.Common
{
	/// <summary>Customizable record field support.</summary>
	public class rrCustomField
	{
		/// <summary>field dictionary (name -> caption)</summary>
		private SortedDictionary<String, String> mp = null;
		/// <summary>
		/// Returns the live dictionary, so edits made through it bypass SetText and leave Updated
		/// unchanged.
		/// </summary>
		public SortedDictionary<String, String> Captions
		{
			get { return mp; }
		}
		/// <summary>wether in-memory data has changed</summary>
		private Boolean _updated = false;

		//
		//	Initialization
		//
		/// <summary>Default constructor</summary>
		public rrCustomField()
		{
			this.mp = new SortedDictionary<String, String>();
		}
		/// <summary>Constructor to init with string</summary>
		/// <param name="text">string encoded fields</param>
		public rrCustomField(String text) : this()
		{
			Decode(text);
		}

		//
		//	Properties
		//
		/// <summary>whether in-memory data has changed since last init</summary>
		public Boolean Updated
		{
			get { return _updated; }
			set { _updated = value; }
		}

		//
		//	Methods
		//
		/// <summary>Decode fields data</summary>
		/// <param name="text">string encoded fields</param>
		public void Decode(String text)
		{
			// The flag is cleared before loading, so a freshly decoded map always reports no
			// changes; a failed parse leaves the map empty.
			Accept();
			this.mp.Clear();
			if (!String.IsNullOrEmpty(text))
			{
				rrCustomFieldsXml fs = (rrCustomFieldsXml)ObjectEncoder.TryParse(text, typeof(rrCustomFieldsXml), null);
				// Indexer assignment lets a repeated field name overwrite the earlier one instead
				// of throwing.
				if (fs != null)	foreach (rrCustomFieldXml f in fs.Fields) this.mp[f.Name] = f.Caption;
			}
		}
		/// <summary>Encode a field struct from fields data</summary>
		public String Encode()
		{
			rrCustomFieldsXml fs = new rrCustomFieldsXml();
			foreach (KeyValuePair<String, String> kv in this.mp) fs.AddField(kv.Key, kv.Value);
			// An empty map encodes to null rather than to an empty document, and Decode turns null
			// back into an empty map.
			return (fs.Fields.Count == 0) ? null : ObjectEncoder.ToString(fs);
		}

		/// <summary>Get caption for field</summary>
		/// <param name="field">Field name</param>
		/// <param name="ini">Caption for undefined field</param>
		/// <returns>Caption for specified field name or input value if field is not found</returns>
		public String GetCaption(String field, String ini)
		{
			String txt;
			// Guards TryGetValue, which throws on a null key.
			if (String.IsNullOrEmpty(field)) return ini;
			return (this.mp.TryGetValue(field, out txt)) ? txt : ini;
		}
		/// <summary>Get caption for field</summary>
		/// <param name="field">Field name</param>
		/// <returns>Caption for specified field name or NULL if field is not found</returns>
		public String GetCaption(String field) { return GetCaption(field, null); }
		/// <summary>Set new caption for field</summary>
		/// <param name="field">Field name</param>
		/// <param name="text">Field's new caption</param>
		public void SetText(String field, String text)
		{
			if (String.IsNullOrEmpty(field)) return;
			// An empty caption deletes the entry, so the field reverts to the caller's default
			// caption.
			if (String.IsNullOrEmpty(text)) this.mp.Remove(field); else this.mp[field] = text;
			_updated = true;
		}
		/// <summary>Set new caption for field if its not the initial caption</summary>
		/// <param name="field">Field name</param>
		/// <param name="text">New caption for field</param>
		/// <param name="ini">Value to compare with input text and decide RESET</param>
		public void SetText(String field, String text, String ini)
		{
			// String.Compare treats two nulls as equal, and passing the default caption as both
			// text and ini removes the override instead of storing a copy of the default.
			if (String.Compare(text, ini) == 0) SetText(field, null); else SetText(field, text);
		}

		/// <summary>Reset all fields, or a specific field</summary>
		/// <param name="field">Field name (or NULL for all fields)</param>
		public void Reset(String field)
		{
			// A null or empty name clears every field.
			if (String.IsNullOrEmpty(field))
				this.mp.Clear();
			else
				this.mp.Remove(field);
			_updated = true;
		}

		/// <summary>Accepts all current changed (by SETTxxx)</summary>
		public void Accept() { _updated = false; }

	}
}
