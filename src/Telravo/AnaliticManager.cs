using UnityEngine;

namespace Telravo
{
    // The game's analytics front: no analytics service is part of the project, so each event goes to the log.
    public class AnaliticManager : Singleton<AnaliticManager>
    {
        public void SendEvent(object analyticsEvent)
        {
            Debug.Log("analytics: " + analyticsEvent);
        }
    }
}
