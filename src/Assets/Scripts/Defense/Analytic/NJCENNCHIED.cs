namespace Defense.Analytic
{
    // a purchase whose receipt did not validate
    public class NJCENNCHIED
    {
        public override string ToString()
        {
            return "purchase receipt invalid";
        }
    }
}
