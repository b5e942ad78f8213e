namespace Telravo.LevelUp {
    /// <summary>Tells listeners that the state of progress objects changed (called before a progress object queues its event).</summary>
    public static class ObjectHelper {
        public static NoArgEvent Refreshed = new NoArgEvent();

        /// <summary>
        /// Listeners run synchronously, before this call returns.
        /// </summary>
        public static void Refresh() {
            Refreshed.Invoke();
        }
    }
}
