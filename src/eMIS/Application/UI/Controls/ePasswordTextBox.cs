/*
 * Sets the type to PasswordTextBox, so the default InitScript creates an emis.PasswordTextBox.
 */
using System;

namespace eMIS.Web.UI
{
    public class ePasswordTextBox : eControl, IControl
    {
        public ePasswordTextBox()
        {
            Type = "PasswordTextBox";
        }
    }
}
