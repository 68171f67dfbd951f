/*
 * Sets the type to CheckBox, so eControl's default InitScript creates an emis.CheckBox.
 */
using System;

namespace eMIS.Web.UI
{
    public class eCheckBox : eControl, IControl
    {
        public eCheckBox()
        {
            Type = "CheckBox";
        }
    }
}
