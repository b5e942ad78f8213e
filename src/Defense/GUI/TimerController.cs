/*
 * A Unity UI component that shows a countdown in the Text on the same object and hides itself once
 * the countdown runs out. A caller hands it a delegate that returns the remaining time through one
 * of the many source methods. Each of those methods sets the object active or inactive and then
 * stores the delegate. Update polls the delegate every frame, writes the formatted time into the
 * cached label, and deactivates the object at zero or below. Awake must have cached the label
 * before the first Update.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
    /// <summary>
    /// Guarantees that a Text exists, so the GetComponent call in Awake has something to find.
    /// </summary>
    [RequireComponent(typeof (Text))]
    public class TimerController : MonoBehaviour
    {
        /// <summary>
        /// Update calls this delegate twice per frame, so it should be cheap and return the same
        /// value on both calls.
        /// </summary>
        public delegate TimeSpan RemainingTimeProvider();

        private Text label;
        private RemainingTimeProvider timeProvider;

        /// <summary>
        /// Days are folded into the hour count, and the hour field is dropped when that total is
        /// not positive. For example, 1 day, 2 h, 3 min, 4 s gives 24 + 2 = 26 and "26:03:04",
        /// while 0 h, 5 min, 7 s gives "05:07".
        /// </summary>
        private string Parse(TimeSpan time)
        {
            int num = time.Days*24;
            string result = (((time.Hours + num <= 0) ? string.Empty : string.Format("{0:00}:", time.Hours + num)) +
                        string.Format("{0:00}:", time.Minutes)) + string.Format("{0:00}", time.Seconds);

            return result;
        }

        private void Update()
        {
            // With no delegate stored, the label keeps whatever text it last had.
            if (timeProvider == null)
            {
                return;
            }
            label.text = Parse(timeProvider());
            // The second call reads the time again. A provider whose value moves between the two
            // calls can display one value and hide based on the other.
            if (timeProvider().TotalSeconds <= 0.0)
            {
                // An inactive object gets no Update calls. The timer stays hidden until one of the
                // methods that calls SetActive(true) runs.
                base.gameObject.SetActive(false);
            }
        }

        private void Awake()
        {
            label = base.gameObject.GetComponent<Text>();
        }

        /// <summary>
        /// This method and all the methods below it store the delegate the same way. Each differs
        /// only in the active state it sets first: the Hidden and Off variants deactivate, and the
        /// Visible, Shown and SetAsset variants activate.
        /// </summary>
        public void AttachSourceHidden(RemainingTimeProvider timer)
        {
            gameObject.SetActive(false);
            timeProvider = timer;
        }

        public void AttachSourceVisible(RemainingTimeProvider timer)
        {
            gameObject.SetActive(true);
            timeProvider = timer;
        }

        public void ReplaceSourceHidden(RemainingTimeProvider timer)
        {
            gameObject.SetActive(false);
            timeProvider = timer;
        }

        public void ReplaceSourceVisible(RemainingTimeProvider timer)
        {
            gameObject.SetActive(true);
            timeProvider = timer;
        }

        public void AssignSourceVisible(RemainingTimeProvider timer)
        {
            gameObject.SetActive(true);
            timeProvider = timer;
        }

        public void AssignSourceHidden(RemainingTimeProvider timer)
        {
            gameObject.SetActive(false);
            timeProvider = timer;
        }

        public void ReinstateSourceVisible(RemainingTimeProvider timer)
        {
            gameObject.SetActive(true);
            timeProvider = timer;
        }

        public void ReinstateSourceHidden(RemainingTimeProvider timer)
        {
            gameObject.SetActive(false);
            timeProvider = timer;
        }

        public void LinkSourceVisible(RemainingTimeProvider timer)
        {
            gameObject.SetActive(true);
            timeProvider = timer;
        }

        public void LinkSourceHidden(RemainingTimeProvider timer)
        {
            gameObject.SetActive(false);
            timeProvider = timer;
        }

        public void ConnectSourceHidden(RemainingTimeProvider timer)
        {
            gameObject.SetActive(false);
            timeProvider = timer;
        }

        public void ConnectSourceVisible(RemainingTimeProvider timer)
        {
            gameObject.SetActive(true);
            timeProvider = timer;
        }

        public void PinSourceHidden(RemainingTimeProvider timer)
        {
            gameObject.SetActive(false);
            timeProvider = timer;
        }

        public void PinSourceVisible(RemainingTimeProvider timer)
        {
            gameObject.SetActive(true);
            timeProvider = timer;
        }

        public void BindSourceVisible(RemainingTimeProvider timer)
        {
            gameObject.SetActive(true);
            timeProvider = timer;
        }

        public void MountSourceVisible(RemainingTimeProvider timer)
        {
            gameObject.SetActive(true);
            timeProvider = timer;
        }

        public void MountSourceShown(RemainingTimeProvider timer)
        {
            gameObject.SetActive(true);
            timeProvider = timer;
        }

        public void MountSourceHidden(RemainingTimeProvider timer)
        {
            gameObject.SetActive(false);
            timeProvider = timer;
        }

        public void ProvideSourceVisible(RemainingTimeProvider timer)
        {
            gameObject.SetActive(true);
            timeProvider = timer;
        }

        /// <summary>
        /// Behaves exactly like the Visible variants: it activates the object and stores the
        /// delegate.
        /// </summary>
        public void SetAsset(RemainingTimeProvider timer)
        {
            gameObject.SetActive(true);
            timeProvider = timer;
        }

        public void ProvideSourceHidden(RemainingTimeProvider timer)
        {
            gameObject.SetActive(false);
            timeProvider = timer;
        }

        public void ProvideSourceShown(RemainingTimeProvider timer)
        {
            gameObject.SetActive(true);
            timeProvider = timer;
        }

        /// <summary>
        /// Stores the delegate it is given rather than clearing the field. Passing null makes
        /// Update skip all work.
        /// </summary>
        public void DetachSourceHidden(RemainingTimeProvider timer)
        {
            gameObject.SetActive(false);
            timeProvider = timer;
        }

        public void QueueSourceVisible(RemainingTimeProvider timer)
        {
            gameObject.SetActive(true);
            timeProvider = timer;
        }

        public void QueueSourceShown(RemainingTimeProvider timer)
        {
            gameObject.SetActive(true);
            timeProvider = timer;
        }

        public void ReleaseSourceHidden(RemainingTimeProvider timer)
        {
            gameObject.SetActive(false);
            timeProvider = timer;
        }

        /// <summary>
        /// Same effect as the Hidden variants.
        /// </summary>
        public void ReleaseSourceOff(RemainingTimeProvider timer)
        {
            gameObject.SetActive(false);
            timeProvider = timer;
        }
    }
}
