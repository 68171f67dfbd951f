/*
 * Emits the client data entity. The sql and objectID attributes and every tables child are removed
 * before the parameters become the emis.Entity config. Each name in the events attribute is then
 * registered, and load is called when autoLoad is true.
 */
using System;
using System.Xml;
using eMIS.Utility;


namespace eMIS.Web.UI
{
    public class eDataEntity : eControl, IControl
    {
        public eDataEntity()
        {
            Type = "DataEntity";
        }
        public override string InitScript()
        {
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(Parameters);
            if (xd.DocumentElement.Attributes["sql"] != null)
                xd.DocumentElement.RemoveAttribute("sql");
            if (xd.DocumentElement.Attributes["objectID"] != null)
                xd.DocumentElement.RemoveAttribute("objectID");
            XmlNodeList nl = xd.DocumentElement.SelectNodes("tables");
            for (int i = 0; i < nl.Count; i++)
                xd.DocumentElement.RemoveChild(nl[i]);

            string json = XmlHelper.ToJSON(xd);
            json = json.Substring(9, json.Length - 10);//{OBJ:X} ->X

            string script = "\n";
            script += "var " + Name + "= new emis.Entity(" + json + ");\n";

            // Each comma-separated name must be a script variable with type and handle fields, as
            // eEvent declares, and it must be emitted earlier. An empty attribute splits into one
            // empty string, which is skipped.
            string[] events = xd.DocumentElement.GetAttribute("events").Split(',');
            int len = events.Length;
            for (int n = 0; n < len; n++)
            {
                if (events[n] != "")
                    script += Name + ".events.add(" + events[n] + ".type," + events[n] + ".handle);\n";
            }
            if (XmlHelper.GetProperty(Parameters, "autoLoad") == "true")
                script += Name + ".load();\n";
            script += "\n";
            return script;
        }
    }
}
