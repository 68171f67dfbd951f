/*
 * Sets the type to CheckDropDown, so eControl's default InitScript creates an emis.CheckDropDown.
 */
using System;

namespace eMIS.Web.UI
{
    public class eCheckDropDown : eControl, IControl
    {
        public eCheckDropDown()
        {
            Type = "CheckDropDown";
        }
    }
}
