using Defense.Core.Assets;

namespace Defense.Analytic
{
    // a purchase went through
    public class MJHGIIEGHHI
    {
        private readonly PuchasedAsset asset;

        public MJHGIIEGHHI(PuchasedAsset asset)
        {
            this.asset = asset;
        }

        public override string ToString()
        {
            return "purchase " + asset.marketID + " diamonds " + asset.diamonds;
        }
    }
}
