/*
 * Sets the type to ListBox, so eControl's default InitScript creates an emis.ListBox.
 */
using System;

namespace eMIS.Web.UI
{
    public class eListBox : eControl, IControl
    {
        public eListBox()
        {
            Type = "ListBox";
        }
    }
}
