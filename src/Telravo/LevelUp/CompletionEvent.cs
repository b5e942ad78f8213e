using System;
using UnityEngine.Events;

namespace Telravo.LevelUp {
    /// <summary>Raised once a progress object or a condition is completed (no arguments).</summary>
    [Serializable]
    public class CompletionEvent : UnityEvent {
    }
}
