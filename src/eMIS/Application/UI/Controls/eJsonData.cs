using System;
using System.Text;
using System.Xml;
using eMIS.Utility;

namespace eMIS.Web.UI
{
    public class eJsonData : eControl, IControl
    {
        public eJsonData()
        {
            Type = "JsonData";
        }

        public override string InitScript()
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(Parameters);
            XmlNodeList nl = xmldoc.DocumentElement.SelectNodes("rows");
            XmlNode node = nl[0];
            StringBuilder sb = new StringBuilder();
            while (node != null)
            {
                sb.Append(",[," + node.InnerText + "]");
                node = node.NextSibling;
            }
            string script="\n";
            script += "var " + Name+ "= new emis.JsonData();\n";
            script += Name + ".rs=[" + (sb.Length > 0 ? sb.ToString().Substring(1) : "") + "];";
            if (XmlHelper.GetProperty(Parameters, "autoLoad") == "true") script += Name + ".load();\n";
            script += "\n";
            return script;
        }

    }
}
