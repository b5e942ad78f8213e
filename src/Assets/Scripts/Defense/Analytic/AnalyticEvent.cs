namespace Defense.Analytic
{
    // an analytics event: what the game reports, as one line of text
    public abstract class AnalyticEvent
    {
        private readonly string text;

        protected AnalyticEvent(string text)
        {
            this.text = text;
        }

        public override string ToString()
        {
            return text;
        }
    }
}
