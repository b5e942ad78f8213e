using Defense.Core.Assets;

namespace Defense.Analytic
{
    // analytics: the player started a gate's timer
    public class GateSnapshot : AnalyticEvent
    {
        public GateSnapshot(GateAsset asset) : base("gate started " + asset.id) { }
    }
}
