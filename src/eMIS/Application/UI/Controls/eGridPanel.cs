/*
 * Renders the grid panel and, when autoResize is true, resizes it right after. This override does
 * not check the disabled flag itself.
 */
using System;
using eMIS.Utility;

namespace eMIS.Web.UI
{
    public class eGridPanel : eControl, IControl
    {
        public eGridPanel()
        {
            Type = "GridPanel";
        }
        public override string RenderScript()
        {
            string str= Name + ".render();\n";
            if (XmlHelper.GetProperty(Parameters, "autoResize") == "true") str += Name + ".resize();\n";
            return str;
        }
    }
}
