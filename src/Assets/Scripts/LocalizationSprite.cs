/*
 * Replaces the sprite on this object's SpriteRenderer and UI Image with the sprite of the same
 * suffix from an atlas for the current language, loaded from Resources. Localize runs at Start and
 * again on each LocalizationManager.LanguageChanged event, and OnDestroy unsubscribes.
 */
using UnityEngine;
namespace Telravo
{
    /// <summary>
    /// Attach this script to the game object that has the sprite.
    /// </summary>
    public class LocalizationSprite : MonoBehaviour
	{
		public string ResourcePathPrefix;
		
        void Start()
        {
			Localize();
			LocalizationManager.LanguageChanged += OnLanguageChanged;
        }

		private void OnDestroy()
		{
			LocalizationManager.LanguageChanged -= OnLanguageChanged;
		}

		private void OnLanguageChanged()
		{
			Localize();
		}

        void Localize()
        {
            // First try the sprite renderer
            SpriteRenderer sr = gameObject.GetComponent<SpriteRenderer>();
            if (sr != null) sr.sprite = GetLocalizedSprite(sr.sprite);

            // Next try the UI image
            UnityEngine.UI.Image comp = GetComponent<UnityEngine.UI.Image>();
			if (comp != null)
			{
				comp.sprite = GetLocalizedSprite (comp.sprite);
				// Resizes the Image to the new sprite's pixel size.
				comp.SetNativeSize ();
			}
        }

		private UnityEngine.Sprite GetLocalizedSprite(UnityEngine.Sprite sprite)
		{
			UnityEngine.SystemLanguage language = LocalizationManager.CurrentLanguage;
			if(sprite == null){return null;}
			string[] parts = sprite.texture.name.Split(new char[]{'_'});
			if(parts.Length < 2 ){UnityEngine.Debug.LogWarning("Неверный формат имени атласа: " + sprite.texture.name);return null;}

            string prefix = string.IsNullOrEmpty(ResourcePathPrefix) ? string.Empty : ResourcePathPrefix + "/";
			// Example: texture "English_Menu", language French and prefix "UI" load
			// "UI/French_Menu".
			UnityEngine.Sprite[] sprites = UnityEngine.Resources.LoadAll<UnityEngine.Sprite>( prefix + language + "_" + parts[1]);
			// Sprites are matched on the text from their last underscore, e.g. "_3" in "Button_3".
			string suffix = sprite.name.Substring(sprite.name.LastIndexOf("_"));
			foreach (UnityEngine.Sprite item in sprites)
			{
				if (item.name.Substring(item.name.LastIndexOf("_")) == suffix){return item;}
			}
			// A null result clears the renderer's or image's sprite.
			return null;
		}
    }
}
