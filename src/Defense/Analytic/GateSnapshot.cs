using Defense.Core.Assets;

namespace Defense.Analytic
{
    // analytics: the player started a gate's timer
    public class GateSnapshot
    {
        public GateSnapshot(GateAsset asset)
        {
            this.asset = asset;
        }

        private GateAsset asset;

        public override string ToString() { return "gate started " + asset.id; }
    }
}
