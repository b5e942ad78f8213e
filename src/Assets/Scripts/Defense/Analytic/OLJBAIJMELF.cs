using Defense.Core.Assets;

namespace Defense.Analytic
{
    // a chest opened
    public class OLJBAIJMELF : AnalyticEvent
    {
        public OLJBAIJMELF(ChestAsset chest) : base("chest opened " + (chest != null ? chest.id : "free")) { }
    }
}
