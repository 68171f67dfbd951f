/*
 * Creates an emis.Request from the parameters, then appends an ASP.NET server block. On each
 * request that block writes one Name.params[key]=value statement per query-string entry, with key
 * and value JavaScript-string encoded.
 */
using System;
using eMIS.Utility;

namespace eMIS.Web.UI
{
    public class eRequest : eControl, IControl
    {
        public eRequest()
        {
            Type = "Request";
        }
        public override string InitScript()
        {
            string json = XmlHelper.ToJSON(Parameters);
            json = json.Substring(9, json.Length - 10);//{OBJ:X} ->X
            string script = "var " + Name + "= new emis.Request(" + json + ");\n";

            script += "<%\n";
            script += "string[] "+Name+"_keys = Request.QueryString.AllKeys;\n";
            script += "for (int i=0,l="+Name+"_keys.Length;i<l;i++)";
            script += "\n{\n";
            // Keys and values are both read by index, so the i-th key is paired with the i-th
            // value.
            script += "Response.Write(\""+Name+".params[\\\"\"+System.Web.HttpUtility.JavaScriptStringEncode("+Name+"_keys[i])+\"\\\"]=\\\"\"+System.Web.HttpUtility.JavaScriptStringEncode(Request.QueryString[i].ToString())+\"\\\";\");";
            script += "\n}\n";
            script += "%>";
            return script;
        }

    }
}
