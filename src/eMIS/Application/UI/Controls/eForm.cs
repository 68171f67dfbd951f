/*
 * Sets the type to Form, so eControl's default InitScript creates an emis.Form.
 */
using System;

namespace eMIS.Web.UI
{
    public class eForm : eControl, IControl
    {
        public eForm()
        {
            Type = "Form";
        }

    }
}
