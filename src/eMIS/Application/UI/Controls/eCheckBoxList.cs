/*
 * Sets the type to CheckBoxList, so eControl's default InitScript creates an emis.CheckBoxList.
 */
using System;

namespace eMIS.Web.UI
{
    public class eCheckBoxList : eControl, IControl
    {
        public eCheckBoxList()
        {
            Type = "CheckBoxList";
        }
    }
}
