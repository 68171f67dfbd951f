/*
 * Sets the type to SingleTableTree, so the default InitScript creates an emis.SingleTableTree.
 */
using System;

namespace eMIS.Web.UI
{
    public class eSingleTableTree : eControl, IControl
    {
        public eSingleTableTree()
        {
            Type = "SingleTableTree";
        }
    }
}
