/*
 * Sets the type to RadioList, so eControl's default InitScript creates an emis.RadioList.
 */
using System;

namespace eMIS.Web.UI
{
    public class eRadioList : eControl, IControl
    {
        public eRadioList()
        {
            Type = "RadioList";
        }
    }
}
