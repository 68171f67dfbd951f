/*
 * Sets the type to MultiTableTree, so eControl's default InitScript creates an
 * emis.MultiTableTree.
 */
using System;

namespace eMIS.Web.UI
{
    public class eMultiTableTree : eControl, IControl
    {
        public eMultiTableTree()
        {
            Type = "MultiTableTree";
        }
    }
}
