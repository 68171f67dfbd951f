/*
 * Places raw script on the page. InitScript adds nothing, and both RenderScript overloads return
 * the root element's text between newlines, ignoring any customUITo target.
 */
using System;
using System.Xml;

namespace eMIS.Web.UI
{
    public class eScript : eControl, IControl
    {
        public eScript()
        {
            Type = "Script";
        }
       public override string InitScript()
        {
            return "";
        }
        public override string RenderScript()
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(Parameters);
            string str = "\n";
            str += xmldoc.DocumentElement.InnerText;
            str += "\n";
            return str;
        }
        public override string RenderScript(string customUITo)
        {
            return RenderScript();
        }
    }
}
