namespace Defense.Analytic
{
    // analytics: the player sped a gate's timer up
    public class GateEvent
    {
        public GateEvent(string id, int status)
        {
            this.id = id;
            this.status = status;
        }

        private string id;
        private int status;

        public override string ToString() { return "gate sped up " + id + " " + status; }
    }
}
