// Stand-in for SharePoint's server object model (namespace Microsoft.SharePoint), which cannot be had here.
// Written from the program's calls, with only the members it uses. The farm's content is kept in one XML
// file: the environment variable SHAREPOINT_FARM names it, else farm.xml beside the program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    internal static class Farm
    {
        internal static string FilePath
        {
            get
            {
                return Environment.GetEnvironmentVariable("SHAREPOINT_FARM")
                    ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "farm.xml");
            }
        }

        internal static XDocument Load()
        {
            return XDocument.Load(FilePath);
        }

        internal static XElement Find(IEnumerable<XElement> candidates, Guid id, string kind)
        {
            XElement found = candidates.FirstOrDefault(e => (Guid)e.Attribute("ID") == id);
            if (found == null)
            {
                throw new SPException("The " + kind + " " + id + " could not be found in the farm.");
            }
            return found;
        }

        // As in SharePoint, a site collection or site can no longer be read once it has been disposed.
        internal static XElement Open(XElement element, bool disposed)
        {
            if (disposed)
            {
                throw new InvalidOperationException((string)element.Attribute("Url") + " has been disposed and can no longer be used.");
            }
            return element;
        }
    }

    public static class SPSecurity
    {
        // There are no accounts to switch in the stand-in: the code runs at once, so calls nest.
        public static void RunWithElevatedPrivileges(Action secureCode)
        {
            secureCode();
        }
    }

    public class SPException : Exception
    {
        public SPException(string message) : base(message) { }
    }

    public class SPSite : IDisposable
    {
        private readonly XElement element;
        private bool disposed;

        // Opening by ID reads the farm file afresh.
        public SPSite(Guid id) : this(Farm.Find(Farm.Load().Descendants("Site"), id, "site collection")) { }

        internal SPSite(XElement element)
        {
            this.element = element;
        }

        public Guid ID { get { return (Guid)element.Attribute("ID"); } }

        public IEnumerable<SPWeb> AllWebs
        {
            get { return Farm.Open(element, disposed).Descendants("Web").Select(w => new SPWeb(w)).ToList(); }
        }

        public SPWeb OpenWeb(Guid id)
        {
            return new SPWeb(Farm.Find(Farm.Open(element, disposed).Descendants("Web"), id, "site"));
        }

        public void Dispose()
        {
            disposed = true;
        }

        public override string ToString()
        {
            return (string)element.Attribute("Url");
        }
    }

    public class SPWeb : IDisposable
    {
        private readonly XElement element;
        private bool disposed;

        internal SPWeb(XElement element)
        {
            this.element = element;
        }

        public Guid ID { get { return (Guid)element.Attribute("ID"); } }

        public SPListCollection Lists { get { return new SPListCollection(Farm.Open(element, disposed).Elements("List")); } }

        public bool AllowUnsafeUpdates { get; set; }

        public void Dispose()
        {
            disposed = true;
        }

        public override string ToString()
        {
            return (string)element.Attribute("Url");
        }
    }

    public class SPListCollection : IEnumerable<SPList>
    {
        private readonly List<XElement> elements;

        internal SPListCollection(IEnumerable<XElement> elements)
        {
            this.elements = elements.ToList();
        }

        public SPList this[Guid id]
        {
            get { return new SPList(Farm.Find(elements, id, "list")); }
        }

        public IEnumerator<SPList> GetEnumerator()
        {
            return elements.Select(e => new SPList(e)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SPList
    {
        private readonly XElement element;

        internal SPList(XElement element)
        {
            this.element = element;
        }

        public Guid ID { get { return (Guid)element.Attribute("ID"); } }

        public int ReadSecurity
        {
            get { return (int)element.Attribute("ReadSecurity"); }
            set { element.SetAttributeValue("ReadSecurity", value); }
        }

        public int WriteSecurity
        {
            get { return (int)element.Attribute("WriteSecurity"); }
            set { element.SetAttributeValue("WriteSecurity", value); }
        }

        // Writes the list's settings back to the farm file.
        public void Update()
        {
            element.Document.Save(Farm.FilePath);
        }

        public override string ToString()
        {
            return (string)element.Attribute("Title");
        }
    }
}
