using System;
using System.Collections;
using Telravo.Serialized;
using Telravo.Soomla;
using UnityEngine;

namespace Telravo.LevelUp {
    /// <summary>
    /// Base of every timed progress object (chest, gate, talent, amulet, card shop, offer, event, item ads,
    /// wave progress). The timer is started for a duration, its end time is persisted with the object,
    /// and the object is ready (completed) only once that time is over.
    /// </summary>
    [Serializable]
    public class LevelUpTimerObject : LevelUpObject {
        [SerializeField]
        private bool started;

        [SerializeField]
        private long endticks;

        [NonSerialized]
        private TimeSpan duration;

        [NonSerialized]
        private string timerName;

        [NonSerialized]
        private bool watching;

        /// <summary>
        /// Not saved, so after a reload WasSpeedUp is false even for a skipped timer.
        /// </summary>
        [NonSerialized]
        private bool speedUp;

        public LevelUpTimerObject(StorageManager storageManager, Scriptable asset, TimeSpan duration, string key, ConditionBase condition, string timerName)
            : base(storageManager, asset, condition, key) {
            this.duration = duration;
            this.timerName = timerName;
        }

        public LevelUpTimerObject(StorageManager storageManager, Scriptable asset, TimeSpan duration, string key)
            : this(storageManager, asset, duration, key, null, string.Empty) {
        }

        private static DateTime Now {
            get {
                // When synchronization succeeds mid-run, Now jumps by the offset, and every
                // running timer ends earlier or later by that amount.
                return Singleton<SNTPController>.Instance2.Now;
            }
        }

        /// <summary>The time left until the timer is over; zero once it is over or when it was never started.</summary>
        public TimeSpan GetTimeLeft() {
            if (!started) {
                return TimeSpan.Zero;
            }
            TimeSpan left = new DateTime(endticks) - Now;
            // Reaching the end here completes the object, so reading the time left can raise
            // OnComplete and save.
            if (left.TotalSeconds <= 0.0) {
                CheckTimeOver();
                return TimeSpan.Zero;
            }
            return left;
        }

        public TimeSpan GetRemainingTime() { return GetTimeLeft(); }
        public TimeSpan ResetRemainingTimeSpan() { return GetTimeLeft(); }
        public TimeSpan EndTime() { return GetTimeLeft(); }

        /// <summary>True once the timer was started (and not reset since).</summary>
        public bool IsStarted() {
            return started;
        }

        public bool GFJCBCIJNNJ() {
            return started;
        }

        public bool OCIEFHLDCIM() {
            return started;
        }

        public bool WasStarted() {
            return started;
        }

        public bool isAvalible() {
            return started;
        }

        /// <summary>True when the timer was finished early (skipped) rather than run out.</summary>
        public bool WasSpeedUp {
            get { return speedUp; }
        }

        /// <summary>Starts the timer again for its own duration.</summary>
        public void Restart() {
            StartTimer(duration);
        }

        public void StartTimer() {
            StartTimer(duration);
        }

        /// <summary>Starts the timer for the given time; it is over (and the object completed) at now + time.</summary>
        public void StartTimer(TimeSpan time) {
            started = true;
            speedUp = false;
            // For example, Now 12:00:00 plus 30 minutes gives an end of 12:30:00. A zero or
            // negative time completes at once in the check below.
            endticks = (Now + time).Ticks;
            SaveToNew();
            CheckTimeOver();
            // Watch does nothing once the object is complete, so a timer that finishes at once
            // starts no coroutine.
            Watch();
        }

        /// <summary>Finishes the timer now (skip): the object completes at once.</summary>
        public void SkipTimer() {
            IHJKCLJPEJF();
        }

        public void DeductTime() { IHJKCLJPEJF(); }

        public void IHJKCLJPEJF() {
            started = true;
            speedUp = true;
            // The end equals now, so the <= test in CheckTimeOver holds and the object completes
            // at once.
            endticks = Now.Ticks;
            SaveToNew();
            CheckTimeOver();
        }

        /// <summary>Called once the time is over: the object becomes complete.</summary>
        protected virtual void OnCompleteStarted() {
            // MarkComplete queues ChoiceReady, raises OnComplete and saves. It does nothing if the
            // object is already complete.
            MarkComplete();
        }

        /// <summary>Makes the object not complete again, so that the timer can be restarted and complete once more.</summary>
        public override void OnReset2() {
            // LevelUpObject keeps "complete" private and has no working setter back to false: overwrite the persisted field.
            JsonUtility.FromJsonOverwrite("{\"complete\":false}", this);
            started = false;
            SaveToNew();
            // After the reset, the base queues CardsReady.
            base.OnReset2();
        }

        protected override void OnPreSave() {
            base.OnPreSave();
            // Every save of a started timer checks for completion and makes sure a watcher runs.
            if (started) {
                CheckTimeOver();
                Watch();
            }
        }

        private void CheckTimeOver() {
            // IsCompleted(false) reads the live flag, never the snapshot, so completion fires only
            // once.
            if (started && !IsCompleted(false) && new DateTime(endticks) <= Now) {
                OnCompleteStarted();
            }
        }

        private void Watch() {
            // The watching flag keeps one coroutine per object. None starts while the application
            // is quitting.
            if (watching || IsCompleted(false) || Singleton<StorageBehavior>.IsApplicationQuitting) {
                return;
            }
            watching = true;
            // This object is not a MonoBehaviour, so the coroutine runs on StorageBehavior.
            Singleton<StorageBehavior>.Instance2.StartCoroutine(WatchRoutine());
        }

        private IEnumerator WatchRoutine() {
            while (started && !IsCompleted(false) && new DateTime(endticks) > Now) {
                // Polled once per real second, so completion can come up to a second late. The
                // time scale has no effect.
                yield return new WaitForSecondsRealtime(1f);
            }
            watching = false;
            CheckTimeOver();
        }
    }
}
