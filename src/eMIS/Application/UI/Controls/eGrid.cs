/*
 * Builds an emis.Grid from the parameters after removing the init child. It then appends that
 * child's text as raw script and registers every event named in the events attribute.
 */
using System;
using System.Xml;
using eMIS.Utility;

namespace eMIS.Web.UI
{
    public class eGrid : eControl, IControl
    {
        public eGrid()
        {
            Type = "Grid";
 
        }
        public override string InitScript()
        {
            string script = "";
            string clsName = Name;
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(Parameters);
            XmlNode initNode = xmldoc.DocumentElement.SelectSingleNode("init");
            // Without an init child nothing is inserted. With one, its script runs right after the
            // constructor and before the events are added.
            string beforeInit = (initNode == null) ? "" : initNode.InnerText;
            if (initNode != null) xmldoc.DocumentElement.RemoveChild(initNode);

            script += "var " + clsName + "= new emis.Grid(" + XmlHelper.ToJSON(xmldoc.DocumentElement.OuterXml) + ".obj);\n";
            script += beforeInit;

            string[] events = xmldoc.DocumentElement.GetAttribute("events").Split(',');
            int len = events.Length;
            for (int n = 0; n < len; n++)
            {
                if (events[n] != "")
                    script += clsName + ".events.add(" + events[n] + ".type," + events[n] + ".handle);\n";
            }
            return script;
        }
    }
}
