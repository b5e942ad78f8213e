using UnityEngine;

namespace Telravo
{
    public static class SpriteSizes
    {
        /// <summary>
        /// Указанный спрайт имнеет подходящие длину и ширину (в единицах измерения Unity)?
        /// </summary>
        public static bool MatchesSpriteSize(int width, int height, Sprite sprite)
        {
            if (sprite == null)
            {
                return true;
            }

            // Bounds are scaled by 100 and floored, e.g. 1.28 units gives 128. A null sprite
            // counts as a match.
            return Mathf.FloorToInt(sprite.bounds.size.x * 100) == width && Mathf.FloorToInt(sprite.bounds.size.y * 100) == height;
        }
    }
}
