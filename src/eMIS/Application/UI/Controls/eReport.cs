/*
 * Creates an emis.Report from the parameters converted to JSON. It matches eControl's default
 * InitScript except that it does not check the disabled flag.
 */
using System;
using eMIS.Utility;

namespace eMIS.Web.UI
{
    public class eReport : eControl, IControl
    {
        public eReport()
        {
            Type = "Report";
        }
        public override string InitScript()
        {
            string json = XmlHelper.ToJSON(Parameters);
            json = json.Substring(9, json.Length - 10);//{OBJ:X} ->X
            string str = "var " + Name + "= new emis.Report(" + json + ");\n";
            return str;
        }
    }
}
