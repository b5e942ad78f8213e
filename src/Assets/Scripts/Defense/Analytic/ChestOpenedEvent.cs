/*
 * Reports an opened chest by its id, or "free" without one.
 */
using Defense.Core.Assets;

namespace Defense.Analytic
{
    // a chest opened
    public class ChestOpenedEvent : AnalyticEvent
    {
        public ChestOpenedEvent(ChestAsset chest) : base("chest opened " + (chest != null ? chest.id : "free")) { }
    }
}
