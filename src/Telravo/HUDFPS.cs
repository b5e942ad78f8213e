/*
 * Displays a smoothed frame rate and the target frame rate in the Text component on the same
 * object, in debug builds only. Update sums per-frame rates and, each time updateInterval seconds
 * pass, writes their average, colors it and resets the sums. The two console commands show or hide
 * the text through _IsOn.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Telravo.RuntimeConsole;

namespace Telravo
{
    public class HUDFPS : MonoBehaviour, IRuntimeConsoleHandler
    {
        private float _fps;
        private int _frames;
        private float _remainingUpdateTime;

        public float updateInterval = 0.5f;
        private Text _text;
        private bool _IsOn = true; 

        public List<ConsoleCommand> GetCommands()
        {
            return new List<ConsoleCommand>(){
                new ConsoleCommand("fpsenable", "Показать fps", _ => _SetText(_), new string[]{}),
                new ConsoleCommand("fpsdisable", "Cкрыть fps", _ => _ClearText(_), new string[]{}),
            };
        }

        private void Awake()
        {
            // Outside debug builds the whole object is destroyed; in debug builds it survives
            // scene loads, unless no Text is found, in which case only this component is disabled.
            if (Debug.isDebugBuild)
            {
                _text = this.GetComponent<Text>();
                if ((Object)this._text == (Object)null)
                {
                    Debug.Log((object)"UtilityFramesPerSecond needs a UI.Text component!");
                    this.enabled = false;
                    return;
                }
                Object.DontDestroyOnLoad((Object)this.gameObject);
            }
            else
            {
                Object.Destroy((Object)this.gameObject);
            }
        }

        private void Start()
        {
            _remainingUpdateTime = updateInterval;
        }

        private void _SetText(string[] arguments)
        {
            _IsOn = true;
            this._text.gameObject.SetActive(true);
        }

        private void _ClearText(string[] arguments)
        {
            _IsOn = false;
            this._text.gameObject.SetActive(false);
        }

        private void Update()
        {
            if (!Debug.isDebugBuild)
            {
                return;
            }
            if (!_IsOn)
            {
                return;
            }

            _remainingUpdateTime -= Time.deltaTime;
            // Adds the scaled rate of this frame, e.g. timeScale 1 and deltaTime 0.02 add 50.
            _fps += Time.timeScale / Time.deltaTime;
            _frames++;
            if ((double)_remainingUpdateTime <= 0.0)
            {
                // Averages over the interval: 25 frames of 50 sum to 1250, giving 50, shown as
                // "50:60" when targetFrameRate is 60 and colored green.
                float num = _fps / (float)_frames;
                string str = string.Format("{0:F0}:{1}", (object)num, (object)Application.targetFrameRate);
                _text.text = str;
                if ((double)num < 10.0)
                    _text.color = Color.red;
                else if ((double)num < 30.0)
                    _text.color = Color.yellow;
                else
                    _text.color = Color.green;
                _remainingUpdateTime = updateInterval;
                _fps = 0.0f;
                _frames = 0;
            }
        }
    }
}
