/*
 * Emits an ASP.NET server block rather than client script. At request time the block creates a
 * PopedomManager for the session's UserID and registers every DataEntity by entityID and name. It
 * passes the names of all Button controls, plus the items of Form controls whose itemsType is
 * edit. Finally it writes the script returned by GetJs inside a script tag. The page must define
 * PageID, and the wtid query value, when present, becomes TaskID.
 */
using System;
using System.Collections.Generic;

namespace eMIS.Web.UI
{
    public class ePopedomManager : eControl, IControl
    {
        private string businessId;
        private Dictionary<string, IControl> objects = null;
        
        public ePopedomManager()
        {
            Type = "PopedomManager";
        }
        public Dictionary<string, IControl> Objects
        {
            set
            {
                objects = value;
            }
        }
        public string BusinessID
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
            string str = "\n<%\n";
            str += "PopedomManager popedomManager = new PopedomManager(this.Context.Session[\"UserID\"].ToString());\n";
            // Each list starts empty and every entry is prefixed with a comma. So buttons btnSave
            // and btnDel give ",btnSave,btnDel", and no buttons give an empty string.
            string buttons = "string emis_popedom_buttons=\"";
            string formItems = "string emis_popedom_from_items=\"";
            IControl c = null;
            foreach (KeyValuePair<string, IControl> kvp in objects)
            {
                c = objects[kvp.Key];
                switch (c.Type)
                {
                    case "Button":
                        buttons = buttons + "," + c.Name;
                        break;
                    case "Form":
                        // Forms with any other itemsType contribute nothing. The items property
                        // text is appended unchanged, so any commas inside it pass through into
                        // the list.
                        if (c.GetProperty("itemsType") == "edit")
                            formItems = formItems + "," + c.GetProperty("items");
                        break;
                    case "DataEntity":
                        str = str + "\npopedomManager.AddEntity(\"" + c.GetProperty("entityID") + "\",\"" + c.Name + "\");\n";
                        break;
                    default:
                        break;
                }
            }
            buttons = buttons + "\";";
            formItems = formItems + "\";";
            str = str + buttons + "\n";
            str = str + formItems + "\n";
            str = str + "popedomManager.BusinessID=\"" + businessId + "\";\n";
            str += "popedomManager.Buttons=emis_popedom_buttons;\n";
            str += "popedomManager.FormItems=emis_popedom_from_items;\n";
            str += "popedomManager.PageID=PageID;\n";
            str += "if (Request.QueryString[\"wtid\"]!=null) popedomManager.TaskID=Request.QueryString[\"wtid\"];\n";
            str += "Response.Write(\"<script type='text/javascript'>\\n\");\n";
            str += "Response.Write(popedomManager.GetJs());\n";
            str += "Response.Write(\"</script>\\n\");\n";
            str += "%>\n";
            return str;
        }
        public override string RenderHtml(string customUITo)
        {
            return RenderHtml();
        }

    }
}
