// Stand-in for SharePoint's server object model (namespace Microsoft.SharePoint.Administration), which
// cannot be had here. It walks the farm file that Microsoft.SharePoint's stand-in reads.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Administration
{
    public class SPWebService
    {
        public static SPWebService ContentService { get { return new SPWebService(); } }

        public IEnumerable<SPWebApplication> WebApplications
        {
            get { return Farm.Load().Root.Elements("WebApplication").Select(e => new SPWebApplication(e)).ToList(); }
        }
    }

    public class SPWebApplication
    {
        private readonly XElement element;

        internal SPWebApplication(XElement element)
        {
            this.element = element;
        }

        public IEnumerable<SPSite> Sites
        {
            get { return element.Elements("Site").Select(e => new SPSite(e)).ToList(); }
        }
    }
}
