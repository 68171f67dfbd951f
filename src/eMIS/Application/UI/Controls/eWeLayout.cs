/*
 * A container control whose OuterHtml writes a west/east layout in a one-row table: a west pane, a
 * 4px column-resize splitter and an east pane that holds CustomUIHtml. An inline script calling
 * afterRender follows. RenderScript renders the object and resizes it only when autoResize is
 * true.
 */
using System;
using System.Text;
using eMIS.Utility;

namespace eMIS.Web.UI
{
    public class eWeLayout : eControl, IControl, IContainer
    {
        private string customUIHtml = null;
        public eWeLayout()
        {
            Type = "WeLayout";
        }
        public string CustomUIHtml
        {
            set
            {
                customUIHtml = value;
            }
            get
            {
                return customUIHtml;
            }
        }
        public string OuterHtml()
        {
            string sName = Name;
            StringBuilder sb = new StringBuilder();
            //HTML部分
            sb.Append("<div id='" + sName + "_side' class='emis-layout-border'><table border='0' cellpadding='0' cellspacing='0'><tr>");
            sb.Append("<td><div id='" + sName + "_w' ></div></td>");
            sb.Append("<td><div id='" + sName + "_split' style='width:4px;cursor:col-resize;'></div></td>");
            sb.Append("<td><div id='" + sName + "_e' >");
            // With no custom HTML, the east pane stays empty.
            if (customUIHtml != null) sb.Append(customUIHtml);
            sb.Append("</div></td></tr></table>");
            sb.Append("</div>");
            //自调用部分
            sb.AppendLine("<script type='text/javascript'>");
            // Calls a page-level afterRender function, not a method of the object named Name.
            sb.AppendLine("afterRender();");
            sb.AppendLine("</script>");
            return sb.ToString();
        }
        public override string RenderScript()
        {
            string str = Name + ".render();\n";
            if (XmlHelper.GetProperty(Parameters, "autoResize") == "true") str += Name + ".resize();\n";
            return str;
        }
    }
}
