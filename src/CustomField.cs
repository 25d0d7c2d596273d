/*
 * Defines the XML shape for a list of name-and-caption pairs, rooted at CustomField with a Fields
 * array of Field items, and a plain record holding a name, a text and a style. AddField builds the
 * list and drops incomplete pairs.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using MELDADEX.APP.Core;

namespace MELDADEX.APP.Common
{
    public class rrCustomFieldXml: IComparable
    {
        public String Name;
        public String Caption;

   
        public rrCustomFieldXml()
        {
        }

        public rrCustomFieldXml(string name, string caption)
        {
            this.Name = name;
            this.Caption = caption;
        }

        /// <summary>
        /// Orders by Name using culture-sensitive string comparison; null or any object that is not
        /// an rrCustomFieldXml counts as smaller, so 1 is returned.
        /// </summary>
        public Int32 CompareTo(Object obj)
        {
            var other = obj as rrCustomFieldXml;
            if (other == null)
                return 1;

            return string.Compare(this.Name, other.Name);
        }
    } //end rrCustomFieldXml

 
    [XmlRoot("CustomField")]
    public class rrCustomFieldsXml
    {
        public void AddField(string name, string caption)
        {
            // A pair with a null or empty name or caption is skipped without notice.
            if (string.IsNullOrEmpty(name)
                || string.IsNullOrEmpty(caption))
                return;

            this.Fields.Add(new rrCustomFieldXml(name, caption));
        }

        /// <summary>
        /// No setter is needed: XmlSerializer fills a read-only list property by adding to the list
        /// the getter returns, which is why m_Fields is created up front.
        /// </summary>
        [XmlArray("Fields")]
        [XmlArrayItem("Field", typeof(rrCustomFieldXml))]
        public List<rrCustomFieldXml> Fields
        {
            get { return this.m_Fields; }
        }

        private List<rrCustomFieldXml> m_Fields = new List<rrCustomFieldXml>();
    } //end rrCustomFieldsXml

   
    public class rrCustomFieldDat
    {
        public string Name;
        public string Text;
        public Int32 Style;

        public rrCustomFieldDat(string name, string text, Int32 style)
        {
            this.Name = name;
            this.Text = text;
            this.Style = style;
        }
    } //end rrCustomFieldDat
} //end namespace MELDADEX.APP.Common
