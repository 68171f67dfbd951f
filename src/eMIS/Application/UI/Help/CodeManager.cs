/*
 * Regenerates every page of one business. It reads the business's Properties.xml through
 * ConfigurationFile, then asks PageManager to make the file for each page element, by its name
 * attribute, in document order.
 */
using System.Xml;
using eMIS.Data;
using eMIS.DAL;
using eMIS.Utility;

namespace eMIS.Web.UI
{
    public class CodeManager
    {
        private string businessId;
        private eDbOperator dbOperator;
        private XmlDocument doc = new XmlDocument();
        
        private ConfigurationFile configurationFile=null;

        public CodeManager(eDbOperator dbOperator, string businessID)
        {
            businessId = businessID;
            this.dbOperator = dbOperator;
            configurationFile = new ConfigurationFile(dbOperator);
        }

        public void MakeFile()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(configurationFile.GetFileText(businessId, "Properties.xml"));
            XmlNodeList nl = doc.DocumentElement.SelectNodes("page");
            PageManager pm = new PageManager(dbOperator);
            string pageName;
            for (int i = 0; i < nl.Count; i++)
            {
                // Every page element needs a name attribute. A missing one stops the loop with an
                // exception, so the later pages are not made.
                pageName = nl[i].Attributes["name"].Value;
                pm.MakeFile(businessId, pageName);
            }

        }
    }
}
