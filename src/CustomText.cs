/*
 * Keeps a sorted key-to-text map that round-trips through an XML document rooted at CustomText
 * with Entries/Entry items. Decode replaces the map from such text, Encode rebuilds the document
 * from the map, and GetText, SetText and Reset read or change single entries. An Updated flag
 * records changes since the last Decode or Accept, so callers can tell whether the map must be
 * encoded and stored again.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using MELDADEX.APP.Core;

namespace MELDADEX.APP.Common
{
    public class rrCustomTextXml : IComparable
    {
        public String Key;
        public String Text;

        public rrCustomTextXml()
        {
        }

        public rrCustomTextXml(string key, string text)
        {
            this.Key = key;
            this.Text = text;
        }

        public Int32 CompareTo(Object obj)
        {
            var other = obj as rrCustomTextXml;
            if (other == null)
                return 1;

            return string.Compare(this.Key, other.Key);
        }
    } //end rrCustomTextXml

    [XmlRoot("CustomText")]
    public class rrCustomTextsXml
    {
        public void AddEntry(string key, string text)
        {
            if (string.IsNullOrEmpty(key)
                || string.IsNullOrEmpty(text))
                return;

            this.Entries.Add(new rrCustomTextXml(key, text));
        }

        [XmlArray("Entries")]
        [XmlArrayItem("Entry", typeof(rrCustomTextXml))]
        public List<rrCustomTextXml> Entries
        {
            get { return this.m_Entries; }
        }

        private List<rrCustomTextXml> m_Entries = new List<rrCustomTextXml>();
    } //end rrCustomTextsXml

    public class rrCustomText
    {
        public rrCustomText()
        {
            this.m_Dat = new System.Collections.Generic.SortedDictionary<string, string>();
        } //end rrCustomText

        public rrCustomText(string text): this()
        {
            this.Decode(text);
        } //end rrCustomText

        private System.Collections.Generic.SortedDictionary<string, string> m_Dat;

        private bool m_Updated = false;

        public bool Updated
        {
            get { return this.m_Updated; }
        } //end Updated

        public void Decode(string text)
        {
            // Accept runs first so a freshly decoded map reports no pending change; unsaved edits
            // are discarded with the old entries.
            this.Accept();
            this.m_Dat.Clear();

            if (!string.IsNullOrEmpty(text))
            {
                // If the text does not yield an rrCustomTextsXml, the map stays empty; a key
                // repeated in the XML keeps the last text read.
                var Xml = ObjectEncoder.TryParse(text, typeof(rrCustomTextsXml), null) as rrCustomTextsXml;
                if (Xml != null)
                    foreach (var obj in Xml.Entries)
                        this.m_Dat[obj.Key] = obj.Text;
            }

        } //end Decode

        public string Encode()
        {
            var Xml = new rrCustomTextsXml();
            foreach (KeyValuePair<string, string> keyValuePair in this.m_Dat)
                Xml.AddEntry(keyValuePair.Key, keyValuePair.Value);
            // An empty map encodes as null, not as an empty document; entries with empty text,
            // which Decode can load, are dropped by AddEntry.
            if (Xml.Entries.Count == 0)
                return null;
            return ObjectEncoder.ToString(Xml);
        } //end Encode

        public string GetText(string key)
        {
            return this.GetText(key, null);
        } //end GetText

        /// <summary>
        /// ini is returned when the key is empty or has no entry.
        /// </summary>
        public string GetText(string key, string ini)
        {
            if (string.IsNullOrEmpty(key))
                return ini;

            string Value;
            if (!this.m_Dat.TryGetValue(key, out Value))
                return ini;

            return Value;
        } //end GetText

        public void SetText(string key, string text)
        {
            if (string.IsNullOrEmpty(key))
                return;

            // Empty text deletes the entry, so GetText falls back to its default instead of
            // returning an empty string. Updated is set even when nothing changed, such as
            // removing an absent key.
            if (string.IsNullOrEmpty(text))
                this.m_Dat.Remove(key);
            else this.m_Dat[key] = text;

            this.m_Updated = true;
        } //end SetText

        public void SetText(string key, string text, string ini)
        {
            // A text equal to its default is not stored. Example: SetText("k", "Hi", "Hi") removes
            // k, while SetText("k", "Hey", "Hi") stores Hey; two nulls also compare equal and
            // remove the entry.
            if (string.Compare(text, ini) == 0)
                this.SetText(key, null);
            else this.SetText(key, text);
        } //end SetText

        public void Reset(string key)
        {
            // A null or empty key clears every entry.
            if (string.IsNullOrEmpty(key))
                this.m_Dat.Clear();
            else this.m_Dat.Remove(key);

            this.m_Updated = true;
        } //end Reset

        public void Accept()
        {
            this.m_Updated = false;
        } //end Accept
    } //end rrCustomText
}
