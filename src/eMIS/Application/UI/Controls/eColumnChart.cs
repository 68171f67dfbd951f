/*
 * Builds an emis.ColumnChart from the parameters and assigns the chart XML from
 * XmlHelper.GetReplaced. JsPath makes eJsRegister load the FusionCharts script.
 */
using System;
using eMIS.Utility;

namespace eMIS.Web.UI
{
    public class eColumnChart : eControl, IControl
    {
        public eColumnChart()
        {
            Type = "ColumnChart";
            JsPath = "/flashcharts/JSClass/FusionCharts.js";
        }

        public override string InitScript()
        {
            string script;
            script = "var " + Name + "= new emis.ColumnChart(" + XmlHelper.ToJSON(Parameters) + ".obj);\n";
            // The replaced text is placed inside a double-quoted script literal exactly as
            // returned.
            script += Name + ".xml=\"" + XmlHelper.GetReplaced(Parameters) + "\";\n";
            return script;
        }
    }
}
