namespace Defense.Analytic
{
    // a purchase whose receipt did not validate
    public class NJCENNCHIED : AnalyticEvent
    {
        public NJCENNCHIED() : base("purchase receipt invalid") { }
    }
}
