/*
 * Holds two kinds of stored settings that round-trip through XML strings via ObjectEncoder.
 * rrPrinterSettings keeps a sorted name-to-caption map saved as a PrinterSettings document with
 * Fields/Field items, with an Updated flag that Decode and Accept clear and each change sets.
 * rrSmtpConnection carries host, port, sender address, authentication method, credential and a
 * secure-connection switch, copied field by field to and from rrSmtpConnectionXml; the credential
 * is packed into one string and passed through Cryptographer with a key derived from the class's
 * Guid attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using MELDADEX.APP.Core;
using System.Runtime.InteropServices;
using System.Net;

namespace MELDADEX.APP.Common
{
    public class rrPrinterSettingsXml: IComparable
    {
        public String Name;
        public String Caption;

        public rrPrinterSettingsXml()
        {
        }

        public rrPrinterSettingsXml(string name, string caption)
        {
            this.Name = name;
            this.Caption = caption;
        }

        /// <summary>
        /// Orders by Name with culture-sensitive comparison; null or another type counts as
        /// smaller, so 1 is returned.
        /// </summary>
        public Int32 CompareTo(Object obj)
        {
            var other = obj as rrPrinterSettingsXml;
            if (other == null)
                return 1;

            return string.Compare(this.Name, other.Name);
        }
    } //end rrPrinterSettingsXml

   
    [XmlRoot("PrinterSettings")]
    public class rrPrinterSettingssXml
    {
        public void AddField(string name, string caption)
        {
            // A pair with an empty name or caption is dropped.
            if (string.IsNullOrEmpty(name)
                || string.IsNullOrEmpty(caption))
                return;

            this.Fields.Add(new rrPrinterSettingsXml(name, caption));
        }

        /// <summary>
        /// No setter is needed, since XmlSerializer adds items to the list the getter returns;
        /// m_Fields is therefore created at construction.
        /// </summary>
        [XmlArray("Fields")]
        [XmlArrayItem("Field", typeof(rrPrinterSettingsXml))]
        public List<rrPrinterSettingsXml> Fields
        {
            get { return this.m_Fields; }
        }

        private List<rrPrinterSettingsXml> m_Fields = new List<rrPrinterSettingsXml>();
    } //end rrPrinterSettingssXml

  
    public class rrPrinterSettingsDat
    {
        public string Name;
        public string Text;
        public Int32 Style;

        public rrPrinterSettingsDat(string name, string text, Int32 style)
        {
            this.Name = name;
            this.Text = text;
            this.Style = style;
        }
    } //end rrPrinterSettingsDat

  
    public class rrPrinterSettings
    {
        public rrPrinterSettings()
        {
            this.m_Dat = new System.Collections.Generic.SortedDictionary<string, string>();
        } //end rrPrinterSettings

        public rrPrinterSettings(string text): this()
        {
            this.Decode(text);
        } //end rrPrinterSettings

        /// <summary>
        /// Returns the live map, not a copy: changes made through it bypass SetText, so they leave
        /// Updated unchanged and are not filtered for empty text.
        /// </summary>
        public System.Collections.Generic.SortedDictionary<string, string> Captions
        {
            get { return this.m_Dat; }
        }

        private System.Collections.Generic.SortedDictionary<string, string> m_Dat;

        private bool m_Updated = false;

        /// <summary>
        /// The public setter lets callers raise or clear the flag without going through Accept or
        /// SetText.
        /// </summary>
        public bool Updated
        {
            get { return this.m_Updated; }
            set { this.m_Updated = value; }
        } //end Updated 

        public void Decode(string text)
        {
            // Accept before Clear: a freshly decoded map reports no pending change, and unsaved
            // edits are lost.
            this.Accept();
            this.m_Dat.Clear();

            if (!string.IsNullOrEmpty(text))
            {
                // If the text does not yield an rrPrinterSettingssXml, the map stays empty; a name
                // repeated in the XML keeps its last caption.
                var Xml = ObjectEncoder.TryParse(text, typeof(rrPrinterSettingssXml), null) as rrPrinterSettingssXml;
                if (Xml != null)
                    foreach (var obj in Xml.Fields)
                        this.m_Dat[obj.Name] = obj.Caption;
            }

        } //end Decode

        public string Encode()
        {
            var Xml = new rrPrinterSettingssXml();
            foreach (KeyValuePair<string, string> keyValuePair in this.m_Dat)
                Xml.AddField(keyValuePair.Key, keyValuePair.Value);
            // An empty map encodes as null; captions left empty by Decode are dropped by AddField.
            if (Xml.Fields.Count == 0)
                return null;
            return ObjectEncoder.ToString(Xml);
        } //end Encode

        /// <summary>
        /// Returns ini when the field name is empty or has no entry.
        /// </summary>
        public string GetCaption(string field, string ini)
        {
            if (string.IsNullOrEmpty(field))
                return ini;

            string text;
            if (!this.m_Dat.TryGetValue(field, out text))
                return ini;

            return text;
        } //end GetCaption

        public string GetCaption(string field)
        {
            return this.GetCaption(field, null);
        } //end GetCaption

        public void SetText(string field, string text)
        {
            if (string.IsNullOrEmpty(field))
                return;

            // Empty text removes the entry so GetCaption falls back to its default; Updated is set
            // even if nothing changed.
            if (string.IsNullOrEmpty(text))
                this.m_Dat.Remove(field);
            else this.m_Dat[field] = text;

            m_Updated = true;
        } //end SetText

        public void SetText(string field, string text, string ini)
        {
            // Example: SetText("a", "X", "X") removes a, so later defaults apply; SetText("a",
            // "Y", "X") stores Y.
            if (string.Compare(text, ini) == 0)
                this.SetText(field, null);
            else this.SetText(field, text);
        } //end SetText

        public void Reset(string field)
        {
            // A null or empty field name clears every entry.
            if (string.IsNullOrEmpty(field))
                this.m_Dat.Clear();
            else this.m_Dat.Remove(field);

            m_Updated = true;
        } //end Reset

        public void Accept()
        {
            this.m_Updated = false;
        } //end Accept
    } //end rrPrinterSettings

    /// <summary>
    /// CryptKey is derived from this Guid through GetType(), so changing the Guid, or encoding
    /// through a subclass, means a different key is used for the stored credential.
    /// </summary>
    [Guid("1C3D1E88-1DA8-4790-853F-4ADF2F76350B")]
    public class rrSmtpConnection
    {
        private const int DefaultPort = 25;

        public rrSmtpConnection()
        {
            this.m_Host = string.Empty;
            this.m_Port = DefaultPort;
            this.m_EMail = string.Empty;
            this.m_Authentication = SmtpAuthenticationMethod.Custom;
            this.m_Credential = null;
        } //end rrSmtpConnection

        public rrSmtpConnection(string text)
            : this()
        {
            this.Decode(text);
        } //end rrSmtpConnection

       
        // Host
        //
        private string m_Host;

        public string Host
        {
            get { return this.m_Host; }
            set { this.m_Host = value; }
        } //end Host

        // Port
        //
        private int m_Port;

        public int Port
        {
            get { return this.m_Port; }
            set { this.m_Port = value; }
        } //end Port

        // EMail
        //
        private string m_EMail;

        public string EMail
        {
            get { return this.m_EMail; }
            set { this.m_EMail = value; }
        } //end EMail

        // Authentication
        //
        private SmtpAuthenticationMethod m_Authentication;

        public SmtpAuthenticationMethod Authentication
        {
            get { return this.m_Authentication; }
            set { this.m_Authentication = value; }
        } //end Authentication

        // Credential
        //
        private NetworkCredential m_Credential;

        public NetworkCredential Credential
        {
            get { return this.m_Credential; }
            set { this.m_Credential = value; }
        } //end Credential

        // RequireSecureConnection
        // 
        private bool m_RequireSecureConnection;

        public bool RequireSecureConnection
        {
            get { return this.m_RequireSecureConnection; }
            set { this.m_RequireSecureConnection = value; }
        } //end RequireSecureConnection

   
        public void Decode(string text)
        {
            // Every property is reset before parsing, so empty or unparsable text leaves no host,
            // port 25, Custom authentication, no credential and no secure connection.
            this.Host = string.Empty;
            this.Port = DefaultPort;
            this.EMail = string.Empty;
            this.Authentication = SmtpAuthenticationMethod.Custom;
            this.Credential = null;
            this.RequireSecureConnection = false;

            if (!string.IsNullOrEmpty(text))
            {
                var Xml = ObjectEncoder.TryParse(text, typeof(rrSmtpConnectionXml), null) as rrSmtpConnectionXml;
                if (Xml != null)
                {
                    this.Host = Xml.Host;
                    this.Port = Xml.Port;
                    this.EMail = Xml.EMail;
                    this.Authentication = Xml.Authentication;
                    this.RequireSecureConnection = Xml.RequireSecureConnection;
                    // Only Custom authentication loads a credential, and it always gets a
                    // NetworkCredential, empty when no encrypted text is stored or it decrypts to
                    // empty; other methods leave Credential null.
                    if (this.Authentication == SmtpAuthenticationMethod.Custom)
                    {
                        this.Credential = new NetworkCredential();
                        if (!string.IsNullOrEmpty(Xml.Credential))
                        {
                            string decrypted = Cryptographer.Decrypt(Xml.Credential, this.CryptKey);
                            if (!string.IsNullOrEmpty(decrypted))
                            {
                                // The plain text is "user;password;domain". User and domain hold no
                                // ';', so the password is everything between the first and last
                                // ';'. Missing trailing parts stay empty.
                                string[] parts = decrypted.Split(new char[] { ';' });
                                if (parts != null)
                                {
                                    if (parts.Length != 0)
                                        this.Credential.UserName = parts[0];
                                    if (parts.Length > 1)
                                        this.Credential.Password = string.Join(";", parts, 1, Math.Max(1, parts.Length - 2));
                                    if (parts.Length > 2)
                                        this.Credential.Domain = parts[parts.Length - 1]; 
                                }
                            }
                        }
                    }
                }
            }
        } //end Decode

        public string Encode()
        {
            rrSmtpConnectionXml Xml = new rrSmtpConnectionXml();

            Xml.Host = this.Host;
            Xml.Port = this.Port;
            Xml.EMail = this.EMail;
            Xml.Authentication = this.Authentication;
            Xml.RequireSecureConnection = this.RequireSecureConnection;
            // Any non-null Credential is written, even an empty one, so a Custom connection
            // decoded without a credential encodes an encrypted ";;" afterwards; a null Credential
            // leaves the XML field null.
            if (this.Credential != null)
            {
                string text = string.Format("{0};{1};{2}", this.Credential.UserName, this.Credential.Password, this.Credential.Domain);
                Xml.Credential = Cryptographer.Encrypt(text, this.CryptKey);  
            }

            return ObjectEncoder.ToString(Xml);
        } //end Encode

      
        private string CryptKey
        {
            // "N" gives the 32 hex digits without hyphens; Substring(5) keeps the last 27 as the
            // key.
            get { return this.GetType().GUID.ToString("N").Substring(5); }
        } //end CryptKey
    } //end rrSmtpConnection

  
    [XmlRoot("Connection")]
    public class rrSmtpConnectionXml
    {
        public rrSmtpConnectionXml()
        {
        }

        public String Host;
        public Int32 Port;
        public String EMail;
        public SmtpAuthenticationMethod Authentication;
        public String Credential;
        public Boolean RequireSecureConnection;
    } //end rrSmtpConnectionXml
} //end namespace MELDADEX.APP.Common
