/*
 * Keeps one persistent object that owns Unity's global time scale and screen sleep setting, so
 * gameplay can pause and resume without losing the chosen speed. TimeScale remembers the
 * configured speed, while Pause writes either zero or that speed to Time.timeScale, sets the sleep
 * timeout and raises PauseChanged. OverridePause adds a single-owner lock on top of Pause, and a
 * scene load clears that lock by resuming. Time spent with the application suspended is summed
 * separately, and console commands report the sleep state and switch debug logging.
 */
using Telravo.RuntimeConsole;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
namespace Telravo
{
    public class TimeManager : Singleton<TimeManager>, IRuntimeConsoleHandler
    {
        /// <summary>
        /// The configured speed is kept apart from Time.timeScale so that a pause to zero can be
        /// undone by restoring it. For example, a speed of 0.5 goes to 0 on pause and back to 0.5
        /// on resume.
        /// </summary>
        private float m_TimeScale = 1;
        public static OneArgEvent<bool> PauseChanged = new OneArgEvent<bool>();

        private GameObject LastPauseObject;
        public TimeSpan totalPausedTime = TimeSpan.Zero;
        public DateTime pauseStartTime = DateTime.Now;

        /// <summary>
        /// Together with LastPauseObject, this records that OverridePause issued the current pause
        /// and which object may lift it.
        /// </summary>
        private bool bIsCurrentPause = false;

        private bool debugMode = false;

        /// <summary>
        /// This sleep timeout is restored on resume. The value -2 is Unity's system-setting value,
        /// which Pause also forces while paused.
        /// </summary>
        private int defaultSleepTimeOut = -2;

        public void SetSleepTimeOut(int sleepTimeout)
        {
            defaultSleepTimeOut = sleepTimeout;
            Screen.sleepTimeout = sleepTimeout;
        }

        public float TimeScale
        {
            get { return m_TimeScale; }
            // The new speed takes effect at once, even during a pause.
            set { m_TimeScale = value; Time.timeScale = value; }
        }

        public void Pause(bool pause)
        {
            ApplyTimeScale(pause ? 0f : TimeScale);
            Screen.sleepTimeout = pause ? -2 : defaultSleepTimeOut;
            PauseChanged.Invoke(pause);
        }

        public void OverridePause(bool pause, GameObject pauseObject)
        {
            // The pause is taken only when time runs at the configured speed and no owner holds
            // it. A second caller is ignored, not queued.
            if(Time.timeScale == TimeScale && pause && !bIsCurrentPause && LastPauseObject == null)
			{
                Pause(true);
                bIsCurrentPause = true;
                LastPauseObject = pauseObject;
            }
            else
			{
                // Only the object that took the pause can lift it, and only while time is still
                // stopped.
                if (Time.timeScale == 0 && !pause && bIsCurrentPause && LastPauseObject == pauseObject)
				{
                    Pause(false);
                    bIsCurrentPause = false;
                    LastPauseObject = null;
				}
			}
        }

        void Awake()
        {
            DontDestroyOnLoad(gameObject);
            // The configured speed is applied before any Start method runs.
            Time.timeScale = m_TimeScale;
        }

        void Start()
        {
            SetSleepTimeOut(defaultSleepTimeOut);
            // Each scene load drops the owner reference and resumes any pause the owner held, so
            // the new scene does not start frozen.
            SceneManager.sceneLoaded += (scene, a) =>
            {
                LastPauseObject = null;
                if (bIsCurrentPause)
                {
                    Pause(false);
                    bIsCurrentPause = false;
                }
            };
        }

        public void SetTimeScale(float value)
        {
            TimeScale = value;
            ApplyTimeScale(TimeScale);
        }

        private void ApplyTimeScale(float value)
        {
            Time.timeScale = value;
            Debug(string.Format("Time Scale set: {0}", value));
        }

        void Debug(string text)
        {
            if (!debugMode)
                return;
            UnityEngine.Debug.Log(text);
        }

        public void OnApplicationPause(bool focusStatus)
        {
            // Unity passes true on suspend and false on resume. Each resume adds the time since
            // the last suspend to totalPausedTime.
            if (focusStatus)
                pauseStartTime = DateTime.Now;
            else
                totalPausedTime += DateTime.Now - pauseStartTime;
        }

        /// <summary>
        /// This wait counts real time, so it still ends while Time.timeScale is 0 during a pause.
        /// </summary>
        public IEnumerator WaitForRealSeconds(float time)
        {
            float start = Time.realtimeSinceStartup;
            while (Time.realtimeSinceStartup < start + time)
            {
                yield return null;
            }
        }

        private void ShowInfo(string[] args)
        {
            string object_name = string.Empty;
            // The values -1 and -2 are Unity's never-sleep and system-setting values. Any other
            // value is a timeout in seconds.
            switch (Screen.sleepTimeout)
            {
                case -1:
                    object_name = "Never sleep";
                    break;
                case -2:
                    object_name = "SystemSetting";
                    break;
                default:
                    object_name = Screen.sleepTimeout.ToString();
                    break;
            }
            UnityEngine.Debug.Log(object_name);
        }

        private void ToggleDebug(string[] args)
        {
            // This switch controls only the time scale messages written through Debug.
            debugMode = !debugMode;
        }

        private void ShowTotalPlayTime(string[] args)
        {
        }

        public List<ConsoleCommand> GetCommands() {
            return new List<ConsoleCommand> {
                new ConsoleCommand(
                    "timemanagerinfo",
                    "Показать информацию таймменеджера",
                    ShowInfo,
                    new string[0]),
                new ConsoleCommand(
                    "timemanagerdebug",
                    "Включить/Выключить дебаг таймменеджера",
                    ToggleDebug,
                    new string[0]),
                new ConsoleCommand(
                    "totalplaytime",
                    "Показать время игры",
                    ShowTotalPlayTime,
                    new string[0])
            };
        }
    }
}
