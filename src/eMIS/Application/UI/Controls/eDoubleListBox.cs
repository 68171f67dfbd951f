/*
 * Sets the type to DoubleListBox, so eControl's default InitScript creates an emis.DoubleListBox.
 */
using System;

namespace eMIS.Web.UI
{
    public class eDoubleListBox : eControl, IControl
    {
        public eDoubleListBox()
        {
            Type = "DoubleListBox";
        }
    }
}
