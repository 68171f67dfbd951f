/*
 * Uses a two-step setup: an empty emis.DataSetDropDown is created, then init receives the obj
 * member of the parameters converted to JSON.
 */
using System;
using eMIS.Utility;

namespace eMIS.Web.UI
{
    public class eDataSetDropDown : eControl, IControl
    {
        public eDataSetDropDown()
        {
            Type = "DataSetDropDown";
        }
        public override string InitScript()
        {
            string script="var " + Name + "= new emis.DataSetDropDown();";
            script+=Name + ".init(" + XmlHelper.ToJSON(Parameters) + ".obj);\n";
            return script;
        } 
    }
}
