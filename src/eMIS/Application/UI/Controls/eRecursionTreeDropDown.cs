/*
 * Uses a two-step setup: an empty emis.RecursionTreeDropDown is created, then init receives the
 * obj member of the parameters converted to JSON.
 */
using System;
using eMIS.Utility;

namespace eMIS.Web.UI
{
    public class eRecursionTreeDropDown : eControl, IControl
    {
        public eRecursionTreeDropDown()
        {
            Type = "RecursionTreeDropDown";
        }
        public override string InitScript()
        {
            string script = "var " + Name + "= new emis.RecursionTreeDropDown();";
            script += Name + ".init(" + XmlHelper.ToJSON(Parameters) + ".obj);\n";
            return script;
        }
    }
}
