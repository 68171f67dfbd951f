/*
 * Builds an emis.Panel from the parameters' obj member. In the same init script it renders the
 * panel when autoRender is true and resizes it when autoResize is true.
 */
using System;
using eMIS.Utility;

namespace eMIS.Web.UI
{
    public class ePanel : eControl, IControl
    {
        public ePanel()
        {
            Type = "Panel";
        }
        public override string InitScript()
        {
            string str = "\n";
            string parameters = Parameters;
            string clsName = Name;
            str += "var " + Name + "= new emis.Panel(" + XmlHelper.ToJSON(parameters) + ".obj);\n";
            if (XmlHelper.GetProperty(parameters, "autoRender") == "true") str += clsName + ".render();\n";
            if (XmlHelper.GetProperty(parameters, "autoResize") == "true") str += clsName + ".resize();\n";
            return str;
        }
    }
}
