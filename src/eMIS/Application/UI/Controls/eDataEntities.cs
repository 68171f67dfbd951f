/*
 * Sets the type to DataEntities, so eControl's default InitScript creates an emis.DataEntities.
 */
using System;

namespace eMIS.Web.UI
{
    public class eDataEntities : eControl, IControl
    {
        public eDataEntities()
        {
            Type = "DataEntities";
        }
    }
}
