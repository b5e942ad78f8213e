/*
 * Reports a completed purchase as text built from the asset's market id and its diamond count.
 */
using Defense.Core.Assets;

namespace Defense.Analytic
{
    // a purchase went through
    public class MJHGIIEGHHI : AnalyticEvent
    {
        public MJHGIIEGHHI(PuchasedAsset asset) : base("purchase " + asset.marketID + " diamonds " + asset.diamonds) { }
    }
}
