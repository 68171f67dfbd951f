/*
 * Sets the type to Window, so eControl's default InitScript creates an emis.Window.
 */
using System;

namespace eMIS.Web.UI
{
    public class eWindow : eControl, IControl
    {
        public eWindow()
        {
            Type = "Window";
        }
    }
}
