/*
 * Turns an event definition into script. The root element's text becomes the body of function
 * event_Name(sender). An emis.ObjectEvent named Name then gets eventType as its type and that
 * function as its handle.
 */
using System;
using System.Xml;
using eMIS.Utility;

namespace eMIS.Web.UI
{
    public class eEvent : eControl, IControl
    {
        public eEvent()
        {
            Type = "Event";
        }
        public override string InitScript()
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(Parameters);
            string clsName = Name;
            string script = "\n";
            script += "function event_" + clsName + "(sender) {\n";
            script += xmldoc.DocumentElement.InnerText;
            script += "\n}\n";

            script += "var " + clsName + " = new emis.ObjectEvent();";
            // Entity, grid and tree scripts read this type and handle when they list this name in
            // their events attribute.
            script += clsName + ".type=\"" + XmlHelper.GetProperty(Parameters, "eventType") + "\";";
            script += clsName + ".handle=event_" + clsName + ";";
            script += "\n";

            return script;
        }

    }
}
