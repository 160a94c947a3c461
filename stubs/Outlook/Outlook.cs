// A STAND-IN FOR MICROSOFT OUTLOOK, which cannot run here. It holds only the members of
// Outlook's object model (Microsoft.Office.Interop.Outlook) that PST Tools calls, under
// Outlook's own names. The default profile is the folder named by the environment variable
// OUTLOOK_PROFILE, and every *.pst file in it is one store, kept as a small XML file:
//   <folder name="Personal Folders">                      the root folder, named as the store
//     <folder name="Inbox">
//       <message subject="..." sender="..." senton="2009-03-02T09:30:00">body</message>
// Every change is written to the store's file at once, whole.

#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

#endregion

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// The Outlook application.
    /// </summary>
    public class Application
    {
        /// <summary>
        /// Returns the namespace of the default profile ("MAPI" is the only type).
        /// </summary>
        public NameSpace GetNamespace(string Type)
        {
            // This stub ignores Type. Outlook supports only "MAPI" as the namespace type.
            return new NameSpace(Environment.GetEnvironmentVariable("OUTLOOK_PROFILE"));
        }
    }

    /// <summary>
    /// The MAPI namespace of the default profile.
    /// </summary>
    public class NameSpace
    {
        private readonly string m_profile;

        internal NameSpace(string profile)
        {
            m_profile = profile;
        }

        /// <summary>
        /// The stores of the profile, as their files hold them now.
        /// </summary>
        public Stores Stores
        {
            get { return new Stores(Directory.GetFiles(m_profile, "*.pst").OrderBy(f => f).Select(f => new Store(f))); }
        }
    }

    /// <summary>
    /// The stores of a profile.
    /// </summary>
    public class Stores : IEnumerable
    {
        private readonly List<Store> m_stores;

        internal Stores(IEnumerable<Store> stores)
        {
            m_stores = stores.ToList();
        }

        public IEnumerator GetEnumerator()
        {
            return m_stores.GetEnumerator();
        }
    }

    /// <summary>
    /// One PST file of the profile.
    /// </summary>
    public class Store
    {
        private readonly XDocument m_document;

        internal Store(string path)
        {
            FilePath = Path.GetFullPath(path);
            m_document = XDocument.Load(FilePath);
        }

        /// <summary>
        /// An opaque hex string made from the file's full path.
        /// </summary>
        public string StoreID
        {
            // Here the ID is made from the file path. In Outlook the StoreID is a hex string of
            // the store's entry ID, not of its path.
            get { return BitConverter.ToString(Encoding.Unicode.GetBytes(FilePath)).Replace("-", ""); }
        }

        /// <summary>
        /// The store's name: the name of its root folder.
        /// </summary>
        public string DisplayName
        {
            get { return (string)m_document.Root.Attribute("name"); }
        }

        public string FilePath { get; private set; }

        public MAPIFolder GetRootFolder()
        {
            return new MAPIFolder(this, m_document.Root);
        }

        /// <summary>
        /// Writes the store to a new file, then moves it into place, so that the
        /// store's file is never left half-written.
        /// </summary>
        internal void Save()
        {
            string temp = FilePath + ".tmp";
            m_document.Save(temp);
            File.Replace(temp, FilePath, null);
        }
    }

    /// <summary>
    /// A folder of a store.
    /// </summary>
    public class MAPIFolder
    {
        internal readonly Store m_store;
        internal readonly XElement m_element;

        internal MAPIFolder(Store store, XElement element)
        {
            m_store = store;
            m_element = element;
        }

        public string Name
        {
            get { return (string)m_element.Attribute("name"); }
        }

        public Folders Folders
        {
            get { return new Folders(this); }
        }

        public Items Items
        {
            get { return new Items(this); }
        }
    }

    /// <summary>
    /// The folders in a folder.
    /// </summary>
    public class Folders : IEnumerable
    {
        private readonly MAPIFolder m_parent;

        internal Folders(MAPIFolder parent)
        {
            m_parent = parent;
        }

        /// <summary>
        /// Adds a new, empty folder.
        /// </summary>
        public MAPIFolder Add(string Name)
        {
            XElement folder = new XElement("folder", new XAttribute("name", Name));
            m_parent.m_element.Add(folder);
            m_parent.m_store.Save();
            return new MAPIFolder(m_parent.m_store, folder);
        }

        public IEnumerator GetEnumerator()
        {
            return m_parent.m_element.Elements("folder").Select(e => new MAPIFolder(m_parent.m_store, e)).GetEnumerator();
        }
    }

    /// <summary>
    /// The items in a folder, read as they are walked.
    /// </summary>
    public class Items : IEnumerable
    {
        private readonly MAPIFolder m_folder;

        internal Items(MAPIFolder folder)
        {
            m_folder = folder;
        }

        public int Count
        {
            get { return m_folder.m_element.Elements("message").Count(); }
        }

        public IEnumerator GetEnumerator()
        {
            return m_folder.m_element.Elements("message").Select(e => new MailItem(m_folder.m_store, e)).GetEnumerator();
        }
    }

    /// <summary>
    /// A mail message.
    /// </summary>
    public class MailItem
    {
        private Store m_store;
        private readonly XElement m_element;

        internal MailItem(Store store, XElement element)
        {
            m_store = store;
            m_element = element;
        }

        public string Subject
        {
            get { return (string)m_element.Attribute("subject"); }
        }

        public string SenderName
        {
            get { return (string)m_element.Attribute("sender"); }
        }

        public DateTime SentOn
        {
            get { return (DateTime)m_element.Attribute("senton"); }
        }

        public string Body
        {
            get { return m_element.Value; }
        }

        /// <summary>
        /// Makes a copy of the message in its own folder and returns it.
        /// </summary>
        public object Copy()
        {
            XElement copy = new XElement(m_element);
            m_element.Parent.Add(copy);
            m_store.Save();
            return new MailItem(m_store, copy);
        }

        /// <summary>
        /// Moves the message into another folder, of this store or another.
        /// </summary>
        public object Move(MAPIFolder DestFldr)
        {
            m_element.Remove();
            DestFldr.m_element.Add(m_element);
            //write the destination first, so that an interrupted move loses nothing
            DestFldr.m_store.Save();
            m_store.Save();
            m_store = DestFldr.m_store;
            return this;
        }

        public void Delete()
        {
            m_element.Remove();
            m_store.Save();
        }
    }
}
