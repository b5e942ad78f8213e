/*
 * Eases a UI fill bar toward a level set by UpdateImage, tinting it full, warning or critical by
 * how full it currently shows.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
    public class DurabilituController : MonoBehaviour
    {
        public Image FillImage;

        public float LerpSpeed;

        public Color FullColor;
        public Color WarningColor;
        public Color CriticalColor;

        float image;
        Color tempColor ;

        private void Awake()
        {
            tempColor = FullColor;
            image = 1;
        }

        private void Update()
        {
            // Each frame closes a fraction of the remaining gap; with LerpSpeed 5 at 60 fps that
            // is about 8 percent.
            FillImage.fillAmount = Mathf.Lerp(FillImage.fillAmount, image, Time.deltaTime * LerpSpeed);
            FillImage.color = Color.Lerp(FillImage.color, tempColor, Time.deltaTime * LerpSpeed);

            // Tests the shown fill, not the target, so the tint picked here is only blended in
            // from the next frame.
            if (FillImage.fillAmount > 0.31f)
            {
                tempColor = FullColor;
            }
            else if (FillImage.fillAmount > 0.11f)
            {
                tempColor = WarningColor;
            }
            else
            {
                tempColor = CriticalColor;
            }
        }

        public void UpdateImage(float input)
        {
            image = input;
        }
    }
}
