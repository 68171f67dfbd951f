/*
 * Uses a two-step setup: an empty emis.ComboBox is created, then init receives the obj member of
 * the parameters converted to JSON.
 */
using System;
using eMIS.Utility;

namespace eMIS.Web.UI
{
    public class eComboBox : eControl, IControl
    {
        public eComboBox()
        {
            Type = "ComboBox";
        }
        public override string InitScript()
        {
            string script = "var " + Name + "= new emis.ComboBox();";
            script += Name + ".init(" + XmlHelper.ToJSON(Parameters) + ".obj);\n";
            return script;
        }
    }
}
