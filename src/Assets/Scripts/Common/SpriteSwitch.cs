/*
 * Swaps the sprite on this object's SpriteRenderer among named sprites set in the inspector, and
 * back to whatever sprite it showed at Start. Awake copies the serialized key and sprite pairs
 * into a dictionary, and Start caches the renderer and its starting sprite. The switching methods
 * need both to have run, since before Start the renderer field is null.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Telravo
{
    [RequireComponent(typeof(SpriteRenderer))]
    public class SpriteSwitch : MonoBehaviour
    {
        [System.Serializable]
        public struct SpriteDictionaty
        {
            public string key;
            public Sprite sprite;
        }

        public SpriteDictionaty[] spriteEntries;
        /// <summary>
        /// Public and filled in Awake, so other code can add or replace keys at run time.
        /// </summary>
        public Dictionary<string, Sprite> spriteLookup = new Dictionary<string, Sprite>();
        private SpriteRenderer _renderer;
        private Sprite defaultSprite;

        public SpriteSwitch()
        {
        }

        void Awake()
        {
            if (this.spriteEntries != null)
            {
                foreach (SpriteDictionaty spriteDictionary in spriteEntries)
                {
                    // Add throws if two entries share a key or a key is null, which stops the loop
                    // and leaves the remaining entries out of the lookup.
                    this.spriteLookup.Add(spriteDictionary.key, spriteDictionary.sprite);
                }
            }
        }

        public void SwichSprite(string spriteKey)
        {
            // A key that was never added throws KeyNotFoundException, and the current sprite stays
            // as it was.
            this._renderer.sprite = this.spriteLookup[spriteKey];
        }

        public void SwitchToDefault()
        {
            this._renderer.sprite = this.defaultSprite;
        }

        private void Start()
        {
            _renderer = GetComponent<SpriteRenderer>();
            // Whatever sprite the renderer holds at this moment becomes the target of every
            // restore method.
            this.defaultSprite = this._renderer.sprite;

        }

        public void ShowDefaultSprite()
        {
            this._renderer.sprite = this.defaultSprite;
        }

        public void RevertToDefaultSprite()
        {
            this._renderer.sprite = this.defaultSprite;
        }

        public void ShowSprite(string spriteKey)
        {
            this._renderer.sprite = this.spriteLookup[spriteKey];
        }

        public void ShowSpriteByKey(string spriteKey)
        {
            this._renderer.sprite = this.spriteLookup[spriteKey];
        }

        public void SelectSprite(string spriteKey)
        {
            this._renderer.sprite = this.spriteLookup[spriteKey];
        }

        public void SelectSpriteByKey(string spriteKey)
        {
            this._renderer.sprite = this.spriteLookup[spriteKey];
        }

        public void RestoreDefaultSprite()
        {
            this._renderer.sprite = this.defaultSprite;
        }

        public void ChooseSprite(string spriteKey)
        {
            this._renderer.sprite = this.spriteLookup[spriteKey];
        }

        public void ClearToDefaultSprite()
        {
            this._renderer.sprite = this.defaultSprite;
        }

        public void RevertSprite()
        {
            this._renderer.sprite = this.defaultSprite;
        }
    }
}
