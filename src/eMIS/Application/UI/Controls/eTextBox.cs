/*
 * Sets the type to TextBox, so eControl's default InitScript creates an emis.TextBox.
 */
using System;

namespace eMIS.Web.UI
{
    public class eTextBox : eControl, IControl
    {
        public eTextBox()
        {
            Type = "TextBox";
        }
    }
}
