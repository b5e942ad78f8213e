using Defense.Core.Assets;

namespace Defense.Analytic
{
    // a chest opened
    public class OLJBAIJMELF
    {
        private readonly ChestAsset chest;

        public OLJBAIJMELF(ChestAsset chest)
        {
            this.chest = chest;
        }

        public override string ToString()
        {
            return "chest opened " + chest.id;
        }
    }
}
