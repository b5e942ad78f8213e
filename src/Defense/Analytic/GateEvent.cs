namespace Defense.Analytic
{
    // analytics: the player sped a gate's timer up
    public class GateEvent : AnalyticEvent
    {
        public GateEvent(string id, int status) : base("gate sped up " + id + " " + status) { }
    }
}
