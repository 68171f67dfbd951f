/*
 * Emits an emis.JsonData whose rs array holds one inner array per rows child, built from that
 * child's text. It calls load when autoLoad is true.
 */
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
            StringBuilder sb = new StringBuilder();
            foreach (XmlNode node in nl)
            {
                sb.Append(",[," + node.InnerText + "]");
            }
            string script="\n";
            script += "var " + Name+ "= new emis.JsonData();\n";
            // Example: rows 1,2 and 3,4 give ",[,1,2],[,3,4]". Dropping the leading comma yields
            // rs=[[,1,2],[,3,4]], whose inner arrays leave index 0 empty. No rows give rs=[].
            script += Name + ".rs=[" + (sb.Length > 0 ? sb.ToString().Substring(1) : "") + "];";
            if (XmlHelper.GetProperty(Parameters, "autoLoad") == "true") script += Name + ".load();\n";
            script += "\n";
            return script;
        }

    }
}
