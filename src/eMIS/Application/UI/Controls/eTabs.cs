/*
 * Sets the type to Tabs, so eControl's default InitScript creates an emis.Tabs.
 */
using System;

namespace eMIS.Web.UI
{
    public class eTabs : eControl, IControl
    {
        public eTabs()
        {
            Type = "Tabs";
        }
    }
}
