/*
 * A container control whose OuterHtml writes a north/south layout: a north pane, a 4px row-resize
 * splitter and a scrolling south pane that holds CustomUIHtml. An inline script then runs the
 * client object's afterRender and resize. RenderScript renders the object and resizes it only when
 * autoResize is true.
 */
using System;
using System.Text;
using eMIS.Utility;

namespace eMIS.Web.UI
{
    public class eNsLayout : eControl, IControl, IContainer
    {
        private string customUIHtml = null;
        public eNsLayout()
        {
            Type = "NsLayout";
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
            sb.Append("<div id='" + sName + "_side' class='emis-layout-border'>");
            sb.Append("<div id='" + sName + "_n' ></div>");
            sb.Append("<div id='" + sName + "_split' style='height:4px;cursor:row-resize;'></div>");
            sb.Append("<div id='" + sName + "_s' style='overflow:auto;'>");
            // With no custom HTML, the south pane stays empty.
            if (customUIHtml != null) sb.Append(customUIHtml);
            sb.Append("</div>");
            sb.AppendLine("</div>");
            //自调用部分
            sb.AppendLine("<script type='text/javascript'>");
            // This inline script uses the object named Name, so that object's init script must
            // already have run when this markup is parsed.
            sb.AppendLine("delete " + sName+ ".paras.south;");
            sb.AppendLine(sName + ".afterRender();" + sName + ".resize();");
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
