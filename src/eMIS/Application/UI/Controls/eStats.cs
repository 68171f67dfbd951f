/*
 * Sets the type to Stats, held in a constant, so the default InitScript creates an emis.Stats.
 */
namespace eMIS.Web.UI
{
    public class eStats : eControl, IControl
    {
        private const string type = "Stats";
        public eStats()
        {
            Type = type;
        }
    }
}
