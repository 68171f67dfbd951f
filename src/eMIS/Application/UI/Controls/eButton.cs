/*
 * Generates the client script for a button. The text of the click child becomes the body of a
 * function named Name_click. The rest of the parameter XML becomes the config passed to
 * emis.Button.
 */
using System;
using eMIS.Utility;
using System.Xml;

namespace eMIS.Web.UI
{
    public class eButton : eControl, IControl
    {
        public eButton()
        {
            Type = "Button";
        }
        public override string InitScript()
        {
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(Parameters);
            // A click child is required, because SelectSingleNode returns null when there is none.
            XmlNode node = xd.DocumentElement.SelectSingleNode("click");
            string click = node.InnerText;
            xd.DocumentElement.RemoveChild(node);

            string json = XmlHelper.ToJSON(xd);
            json = json.Substring(9, json.Length - 10);//{OBJ:X} ->X
            string script;
            script = "var " + Name + "= new emis.Button(" + json + ");\n";
            script = script + "function " + Name + "_click() {\n" + click + "\n}\n";

            return script;
        }
    }
}
