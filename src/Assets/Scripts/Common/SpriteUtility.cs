/*
 * Copies the pixels of a sprite's rectangle out of its source texture into a new standalone
 * Texture2D of the same size.
 */
using UnityEngine;
using System;

namespace Telravo
{
    public static class SpriteUtility
    {

        public static Texture2D CreateTextureFromSprite(Sprite sprite)
        {
            if (sprite == null)
            {
                throw new ArgumentNullException("sprite");
            }
            Texture2D t = new Texture2D((int)sprite.textureRect.width, (int)sprite.textureRect.height);

            // GetPixels needs the source texture to be readable; the rect values are truncated to
            // ints, so fractional edges are dropped.
            Color[] pixels = sprite.texture.GetPixels(
                (int)sprite.textureRect.x,
                (int)sprite.textureRect.y,
                (int)sprite.textureRect.width,
                (int)sprite.textureRect.height);

            t.SetPixels(pixels);
            t.Apply();
            return t;
        }
    }
}
