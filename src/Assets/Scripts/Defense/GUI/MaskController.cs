/*
 * Grows an image's fill over a set duration: StartProgress records the start time, and Update then
 * sets the fill each frame.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
    public class MaskController : MonoBehaviour
    {
        public Image progressImage;

        private float startProgresTime;
        private float progressTime;
        private bool bInwork;


        public void StartProgress(float progressTime)
        {
            this.progressTime = progressTime;
            startProgresTime = Time.time;
            bInwork = true;
        }

        void Awake()
        {
            // Empty fill until StartProgress runs.
            progressImage.fillAmount = 0f;
        }

        void Update()
        {
            if (bInwork == false) return;

            // Elapsed share of the duration; with progressTime 2 and one second passed, this is
            // 0.5.
            float progress = (Time.time - startProgresTime) / progressTime;

            progressImage.fillAmount = progress;



        }
    }
}
