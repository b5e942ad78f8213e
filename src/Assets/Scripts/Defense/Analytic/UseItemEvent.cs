using Defense.Core.Assets;

namespace Defense.Analytic
{
    // an item used in a level
    public class UseItemEvent : AnalyticEvent
    {
        public UseItemEvent(ItemAsset item) : base("item used " + item.id) { }
    }
}
