/*
 * Sets the type to MultiLineTextBox, so the default InitScript creates an emis.MultiLineTextBox.
 */
using System;

namespace eMIS.Web.UI
{
    public class eMultiLineTextBox : eControl, IControl
    {
        public eMultiLineTextBox()
        {
            Type = "MultiLineTextBox";
        }
    }
}
