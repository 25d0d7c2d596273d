using System;
using System.IO;
using System.Xml;

namespace MELDADEX.APP.Common
{
    /// <summary>
    /// An XML settings file. Change events mark the document dirty, and Update writes to disk only
    /// when something changed.
    /// </summary>
    public sealed class SettingsFile
    {
        // Constants
        private const string ErrNullPrm = "The specified string parameter is null or empty.";
        private const string ErrLoadFile = "Could not Parse or Load the Settings File";
        private const string Root = "Settings";

        private XmlDocument m_xml;
        private SettingsKey m_settings;

        private string m_sFilename;
        private bool m_bExists = false;
        private bool m_bDirty = false;

        public SettingsFile(string fileName)
        {
            m_sFilename = fileName;
        }

        public bool Open()
        {
            // Check the parameter
            if (m_sFilename == null || m_sFilename == string.Empty)
                this.Abort("fileName");

            m_xml = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // during Load.
            m_xml.XmlResolver = null;

            // Load file if exist
            if (File.Exists(m_sFilename))
            {
                try { m_xml.Load(m_sFilename); }
                catch (XmlException e) { this.Abort(e); }
            }
            // Create new file with the standard keys.
            else
            {
                // Built before LoadKeys attaches the change handlers, so a new document is not
                // dirty and is not saved unless a setting changes.
                m_xml.AppendChild(m_xml.CreateXmlDeclaration("1.0", null, null));
                m_xml.AppendChild(m_xml.CreateElement(Root));
            }

            return this.LoadKeys();
        }

        /// <summary>
        /// Ignores any existing file. Its contents are replaced on disk at the next Update after a
        /// change.
        /// </summary>
        public bool Create()
        {
            // Check the parameter
            if (m_sFilename == null || m_sFilename == string.Empty)
                this.Abort("fileName");

            m_xml = new XmlDocument();

            m_xml.AppendChild(m_xml.CreateXmlDeclaration("1.0", null, null));
            m_xml.AppendChild(m_xml.CreateElement(Root));

            return LoadKeys();
        }

        private bool LoadKeys()
        {
            // Attached after loading, so the load itself never counts as a change. Each call hooks
            // a fresh document, so no handler is added twice.
            m_xml.NodeChanged += new XmlNodeChangedEventHandler(OnModified);
            m_xml.NodeInserted += new XmlNodeChangedEventHandler(OnModified);
            m_xml.NodeRemoved += new XmlNodeChangedEventHandler(OnModified);

            m_settings = new SettingsKey(m_xml.DocumentElement, true);

            m_bExists = true;
            m_bDirty = false;

            return true;
        }

        /// <summary>
        /// Saves only after Open or Create and only if a node changed since the load or last save.
        /// The directory is the file name's directory part, e.g. "C:\Data\Pos.user" gives
        /// "C:\Data", and a bare file name gives none.
        /// </summary>
        public void Update()
        {
            // Get the datapath, then cut off the filename. The remainder
            // is the name we want for our directory.
            string datapath = Path.GetDirectoryName(m_sFilename);

            if (m_bExists && m_bDirty)
            {
                // Check if the directory doesn't exist, then create it
                if (!String.IsNullOrEmpty(datapath) && !Directory.Exists(datapath))
                    Directory.CreateDirectory(datapath);

                m_xml.Save(m_sFilename);
                m_bDirty = false;
            }
        }

        public void WriteTo(XmlWriter w)
        {
            // Writes nothing before Open or Create.
            if (!m_bExists)
                return;

            m_xml.WriteTo(w);
        }

        public SettingsKey Settings
        {
            get { return m_settings; }
        }

        private void Abort(string paramName)
        {
            throw new ArgumentNullException(paramName, ErrNullPrm);
        }

        private void Abort(XmlException e)
        {
            // Carries the line and position of the parse error and keeps the XmlException as the
            // inner exception.
            throw new SettingsFormatException(ErrLoadFile + m_sFilename, e.LineNumber, e.LinePosition, e);
        }

        private void OnModified(object sender, XmlNodeChangedEventArgs args)
        { m_bDirty = true; }

        /// <summary>
        /// Makes sure datapath exists and names the file "&lt;appname&gt;.user" inside it, e.g.
        /// "C:\Data" and "Pos" give "C:\Data\Pos.user". The file is neither read nor created here.
        /// </summary>
        public static SettingsFile Create(string datapath, string appname)
        {
            if (Directory.Exists(datapath))
            {
                // Call the constructor. The file and directory are
                // initialized.
                return new SettingsFile(
                       Path.Combine(datapath,
                       String.Format("{0}.{1}", appname, "user")));
            }
            else
            {
                // Create the directory.
                Directory.CreateDirectory(datapath);

                // Call the constructor. The file and directory are
                // initialized.
                return new SettingsFile(
                       Path.Combine(datapath,
                       String.Format("{0}.{1}", appname, "user")));
            }
        }
    }
}
