/*
 * Gathers every control's InitScript into one inline script block. The block starts with a global
 * businessId variable that other generated scripts read, such as the upload URL in eFileUpload.
 * Objects must be set before RenderHtml, because the default null makes the loop throw.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace eMIS.Web.UI
{
    public class eObjectsInit : eControl, IControl
    {
        private string businessId;
        private Dictionary<string, IControl> objects = null;

        public eObjectsInit()
        {
            Type = "ObjectsInit";
        }
        public Dictionary<string, IControl> Objects
        {
            set
            {
                objects = value;
            }
        }
        public string BusinessId
        {
            set
            {
                businessId = value;
            }
            get
            {
                return businessId;
            }
        }

        public override string InitScript()
        {
            return "";
        }
        public override string RenderHtml()
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("<script type='text/javascript'>");
            str.AppendLine("var businessId=\"" + businessId + "\";");
            // Scripts follow the dictionary's enumeration order. A control whose script names
            // another one, such as an entity listing events, needs that other control enumerated
            // first.
            foreach (KeyValuePair<string, IControl> kvp in objects)
            {
                str.AppendLine(objects[kvp.Key].InitScript());
            }
            str.AppendLine("</script>");
            return str.ToString();
        }
        public override string RenderHtml(string customUITo)
        {
            return RenderHtml();
        }
    }
}
