// Stand-in for Unity's touch and mouse input (engine not available here): the host passes the player's input
// as taps on objects, and a touch or drag on the screen as one finger it puts down, moves and lifts frame by frame
// (SetTouch / ClearTouch); the mouse stays where it is set.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        private static readonly List<Touch> touches = new List<Touch>();

        public static Vector3 mousePosition { get; set; }

        public static int touchCount { get { return touches.Count; } }

        public static Touch GetTouch(int index) { return touches[index]; }

        /// <summary>One finger on the screen at this position, in this phase, for the frames that follow.</summary>
        public static void SetTouch(Vector2 position, TouchPhase phase)
        {
            touches.Clear();
            touches.Add(new Touch { fingerId = 0, position = position, phase = phase });
        }

        /// <summary>No finger on the screen.</summary>
        public static void ClearTouch()
        {
            touches.Clear();
        }
    }
}
