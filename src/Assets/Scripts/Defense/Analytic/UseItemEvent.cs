using Defense.Core.Assets;

namespace Defense.Analytic
{
    // an item used in a level
    public class UseItemEvent
    {
        private readonly ItemAsset item;

        public UseItemEvent(ItemAsset item)
        {
            this.item = item;
        }

        public override string ToString()
        {
            return "item used " + item.id;
        }
    }
}
