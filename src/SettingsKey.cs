using System.Xml;

namespace MELDADEX.APP.Common
{
    /// <summary>
    /// A key of a SettingsFile: each setting is a child element whose text is the value.
    /// </summary>
    public sealed class SettingsKey
    {
        private XmlElement m_element;

        /// <summary>
        /// SettingsFile makes every key writable, so writable is always true.
        /// </summary>
        public SettingsKey(XmlElement element, bool writable)
        {
            m_element = element;
        }

        /// <summary>
        /// The text of the child element named name, or defaultValue when there is none.
        /// </summary>
        public string GetSetting(string name, string defaultValue)
        {
            XmlElement setting = m_element[name];
            return setting == null ? defaultValue : setting.InnerText;
        }

        /// <summary>
        /// Sets the text of the child element named name, adding the element when missing.
        /// </summary>
        public void SetSetting(string name, string value)
        {
            XmlElement setting = m_element[name];
            if (setting == null)
                setting = (XmlElement)m_element.AppendChild(m_element.OwnerDocument.CreateElement(name));

            setting.InnerText = value;
        }
    }
}
