/*
 * Sets the type to RecursionTree, so eControl's default InitScript creates an emis.RecursionTree.
 */
using System;

namespace eMIS.Web.UI
{
    public class eRecursionTree : eControl, IControl
    {
        public eRecursionTree()
        {
            Type = "RecursionTree";
        }
    }
}
