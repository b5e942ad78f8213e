/*
 * Shows a floating damage or message text: a Show call fills text, size, colour and font from a
 * DamageInfo2 and fixes a target point Offset away from the object's position. Update then glides
 * the object toward that point each frame, fades the text once FadeDelay seconds have passed, and
 * destroys the object through BehaviourManager when it is close. A Show call must come first,
 * since it sets the target and start time that Update reads.
 */
using Defense.LevelGame;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
    public class DamageInfo : MonoBehaviour
    {
        public float DefaultMoveSpeed;

        public int MaxFontSize;

        public Vector2 Offset;
        public Vector2 DefaultOffset;

        public UnityEngine.UI.Text DamageText;

        public int MinFontSize;

        public int PlainFontSize;

        public Font TextFont;

        public Color PositiveColor;
        public Color CriticalColor;
        public Color MessageColor;
        public Color NormalColor;
        public Color NegativeColor;
        public Color ResetColor;
        public Color WarningColor;
        public Color HealColor;
        public Color LabelColor;

        public float FadeDuration;

        public float FadeDelay;

        public int Priority;

        [Range(0f, 1f)]
        public float FontScale;

        /// <summary>
        /// World-space point that Update moves toward; set only by the Show methods.
        /// </summary>
        Vector2 targetPosition;

        /// <summary>
        /// Unscaled time when the text was shown, compared against FadeDelay.
        /// </summary>
        float spawnTime;

        public float MoveSpeed;

        internal void ShowMiss(DamageInfo2 info)
        {
            if (info.DamageKind != DamageKind.Text)
            {
                // Size follows the rounded damage and is clamped, e.g. 40 damage with FontScale
                // 0.5 gives 20 before clamping to MinFontSize..MaxFontSize.
                int num = Mathf.RoundToInt(info.ComputeTotalDamage());
                DamageText.text = num.ToString();
                DamageText.fontSize = Mathf.Clamp((int)(num * FontScale), MinFontSize, MaxFontSize);
                switch (info.DamageKind)
                {
                    case DamageKind.Regular:
                        // Regular hits are coloured by comparing Power with Multiplier.
                        DamageText.color = (info.Power > info.Multiplier) ? PositiveColor : NegativeColor;
                        break;
                    case DamageKind.Critical:
                        DamageText.color = CriticalColor;
                        // The 1.2 factor comes after the clamp, so a critical hit can exceed
                        // MaxFontSize; 20 becomes 24.
                        DamageText.fontSize = (int)(DamageText.fontSize * 1.2);
                        break;
                    case DamageKind.Miss:
                        DamageText.color = MessageColor;
                        DamageText.text = "MISS";
                        DamageText.font = TextFont;
                        break;
                    case DamageKind.Normal:
                        DamageText.color = NormalColor;
                        break;
                    case DamageKind.Heal:
                        DamageText.color = HealColor;
                        DamageText.fontSize = (int)(DamageText.fontSize * 0.8);
                        break;
                    case DamageKind.Label:
                        DamageText.color = LabelColor;
                        DamageText.text = info.Payload;
                        DamageText.font = TextFont;
                        break;
                }
            }
            else
            {
                // Plain text ignores damage and restores Offset and MoveSpeed to their defaults,
                // which other kinds leave as they were.
                DamageText.text = info.Payload;
                DamageText.fontSize = PlainFontSize;
                DamageText.color = ResetColor;
                DamageText.font = TextFont;
                Offset = DefaultOffset;
                MoveSpeed = DefaultMoveSpeed;
            }
            // Offset is read after the branch so the plain-text reset takes effect.
            targetPosition = transform.position + (Vector3)Offset;
            spawnTime = Time.realtimeSinceStartup;
        }

        internal void ShowGameplayLabel(DamageInfo2 info) { ShowMiss(info); }
        internal void ShowPipeCounter(DamageInfo2 info) { ShowMiss(info); }
        internal void ShowLoadGame(DamageInfo2 info) { ShowMiss(info); }
        internal void ShowDisposeLabel(DamageInfo2 info) { ShowMiss(info); }
        internal void ShowSeparator(DamageInfo2 info) { ShowMiss(info); }

        public void Update()
        {
            // The fraction applies per frame, so the text eases out and slows near the target.
            transform.position = Vector2.Lerp(transform.position, targetPosition, Time.deltaTime * MoveSpeed);
            // Fade timing uses unscaled time while movement uses scaled deltaTime.
            if (Time.realtimeSinceStartup - spawnTime > FadeDelay)
            {
                DamageText.CrossFadeAlpha(0f, FadeDuration, false);
            }
            // The object is removed once within 0.5 units of the target.
            if (Vector2.Distance(transform.position, targetPosition) < 0.5f)
            {
                BehaviourManager.Instance.DestroyGameObject(gameObject, 0f);
            }
        }
    }
}
