/*
 * Builds an emis.Tree from the parameters' obj member and registers each name in the events
 * attribute through its type and handle. It calls load when autoLoad is true.
 */
using System;
using System.Xml;
using eMIS.Utility;

namespace eMIS.Web.UI
{
    public class eTree : eControl, IControl
    {
        public eTree()
        {
            Type = "Tree";
        }
        public override string InitScript()
        {
            XmlDocument xd = new XmlDocument();
            string script = "\n";
            string clsName = Name;
            string parameters = Parameters;
            xd.LoadXml(parameters);

            script += "var " + clsName + "= new emis.Tree(" + XmlHelper.ToJSON(parameters) + ".obj);\n";

            // The names must refer to event objects, as eEvent declares, that are emitted earlier.
            // Empty entries are skipped, including the single one produced by a missing attribute.
            string[] events = xd.DocumentElement.GetAttribute("events").Split(',');
            int len=events.Length;
            for(int n=0;n<len;n++)
            {
                if(events[n]!="")
                    script += clsName + ".events.add(" + events[n] + ".type,"+events[n]+".handle);\n";
            }
            if (XmlHelper.GetProperty(Parameters, "autoLoad") == "true") script += Name + ".load();\n";
            script += "\n";
            return script;
        }
    }
}
