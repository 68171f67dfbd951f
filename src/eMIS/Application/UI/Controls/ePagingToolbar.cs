/*
 * Sets the type to PagingToolbar, so the default InitScript creates an emis.PagingToolbar.
 */
using System;

namespace eMIS.Web.UI
{
    public class ePagingToolbar : eControl, IControl
    {
        public ePagingToolbar()
        {
            Type = "PagingToolbar";
        }
    }
}
