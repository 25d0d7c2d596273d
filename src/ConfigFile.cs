/*
 * Keeps an XML settings file in memory as one document whose root element holds named sections,
 * each passed in and out as raw XML text. Open loads the file, or builds an empty root if the file
 * is missing, while Create always starts empty. Both set the opened flag that every other member
 * checks: until it is set, they do nothing or return null. Write and Remove change only the
 * in-memory document and mark it modified. Update writes to disk only when the document is both
 * opened and modified, and Close drops the document without saving.
 */
using System;
using System.IO;
using System.Xml;
using System.Security.Principal;
using System.Security.AccessControl;

namespace MELDADEX.APP.Common
{
  public sealed class ConfigFile
  {
    private const String rootname = "configuration";
    private XmlDocument document;
    private String path;
    private Boolean opened = false;
    private Boolean modified = false;
    /// <summary>
    /// Only records the path; nothing is read or created until Open or Create is called.
    /// </summary>
    public ConfigFile(String fileName)
    {
      if (String.IsNullOrEmpty(fileName))
        throw new ArgumentNullException(nameof(fileName));
      path = fileName;
    }

    public Boolean Open()
    {
      document = new XmlDocument();
      if (File.Exists(path))
      {
        // An existing file that is not well-formed XML makes Load throw, so Open does not return
        // in that case.
        document.Load(path);
      }
      else
      {
        document.AppendChild(document.CreateXmlDeclaration("1.0", null, null));
        document.AppendChild(document.CreateElement(rootname));
      }
      // Always returns true; any failure shows up only as an exception thrown earlier.
      return InternalOpen();
    }
    public Boolean Create()
    {
      document = new XmlDocument();
      document.AppendChild(document.CreateXmlDeclaration("1.0", null, null));
      document.AppendChild(document.CreateElement(rootname));
      return InternalOpen();
    }


    private Boolean InternalOpen()
    {
      opened = true;
      modified = false;
      return true;
    }

    public void Close()
    {
      document = null;
      opened = false;
      modified = false;
    }

    public void Update()
    {
      if (opened && modified)
      {
        string dir = Path.GetDirectoryName(path);
        // A bare file name has an empty directory part, so no folder is created and the file is
        // saved relative to the current directory.
        if (!String.IsNullOrEmpty(dir) && !Directory.Exists(dir))
          Directory.CreateDirectory(dir);
        document.Save(path);
        AddPermissions(path);
        modified = false;
      }
    }

    public static void AddPermissions(string iniFileName)
    {
      FileSecurity fs = File.GetAccessControl(iniFileName);
      SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
      fs.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl, AccessControlType.Allow));
      File.SetAccessControl(iniFileName, fs);
    }

    public static void AddDirectoryPermissions(string FolderName)
    {
      DirectorySecurity ds = Directory.GetAccessControl(FolderName);
      SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
      ds.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl, AccessControlType.Allow));
      Directory.SetAccessControl(FolderName, ds);
    }

    /// <summary>
    /// Writes nothing at all when no document has been opened or created.
    /// </summary>
    public void WriteTo(XmlWriter w)
    {
      if (!opened)
        return;
      document.WriteTo(w);
    }

    /// <summary>
    /// Returns the OuterXml of the first child of the root element with that name, e.g. section
    /// "db" gives the whole "&lt;db&gt;…&lt;/db&gt;" element. It returns null when closed, when the
    /// name is empty, or when no such section exists.
    /// </summary>
    public String Read(String section)
    {
      String res;
      if (!opened)
      {
        res = null;
      }
      else if (!String.IsNullOrEmpty(section))
      {
        XmlNode n = document.DocumentElement[section];
        res = (n == null ? null : n.OuterXml);
      }
      else
      {
        res = null;
      }
      return res;
    }
    /// <summary>
    /// The argument must be a complete XML fragment with a single root element. That element's own
    /// name picks the section to replace or add. Malformed text makes LoadXml throw before anything
    /// is changed.
    /// </summary>
    public void Write(String section)
    {
      XmlDocument doc;
      XmlNode n;
      XmlNode old;

      if (!opened)
        return;
      if (String.IsNullOrEmpty(section))
        return;

      doc = new XmlDocument();
      doc.LoadXml(section);
      // ImportNode deep-copies the parsed element into this document, because a node that belongs
      // to another XmlDocument cannot be appended directly.
      n = document.ImportNode(doc.DocumentElement, true);
      old = document.DocumentElement[n.Name];
      if (old == null)
      {
        document.DocumentElement.AppendChild(n);
      }
      else
      {
        document.DocumentElement.ReplaceChild(n, old);
      }

      modified = true;
    }
    public void Remove(String section)
    {
      XmlNode n;

      if (!opened)
        return;
      if (String.IsNullOrEmpty(section))
        return;

      n = document.DocumentElement[section];
      if (n != null)
        document.DocumentElement.RemoveChild(n);

      // Marks the document modified even when no matching section was found, so the next Update
      // rewrites the file anyway.
      modified = true;
    }
  }
}
