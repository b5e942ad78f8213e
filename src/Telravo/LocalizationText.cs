/*
 * Keeps a Unity UI Text showing localized text by caching a source string and passing it through
 * one of several LocalizationManager resolvers, whose result replaces the displayed text. The
 * source comes from LocalizationKey, or from the Text's current content when the key is empty.
 * Each Apply method checks the result against its own fixed string and shows the source instead
 * when they match. Subscribe methods register a refresh callback with LocalizationManager and
 * apply text at once, while Start does the same through the LanguageChanged event. Every Apply
 * reads _refText and _textOriginal, so Awake or one of the cache methods must run first.
 */
namespace Telravo
{
	using UnityEngine;
	using UnityEngine.UI;

    [RequireComponent(typeof(Text))]
    public class LocalizationText : MonoBehaviour
    {
        /// <summary>
        /// When non-empty, this becomes the source instead of the Text's authored content.
        /// </summary>
        public string LocalizationKey;
        /// <summary>
        /// Source handed to every resolver. Only Awake and the cache, reload and reset methods set
        /// it, never an Apply method, so a later language change resolves from the original string
        /// rather than from already-translated text.
        /// </summary>
        private string _textOriginal;
        private Text _refText;


        public void SubscribeToRefresh()
        {
            // Removing before adding keeps a repeated call to this method from registering
            // OnLanguageChanged twice for this component.
            LocalizationManager.LanguageChanged -= new Delegates.Callback(OnLanguageChanged);
            LocalizationManager.LanguageChanged += new Delegates.Callback(OnLanguageChanged);
        }


        public void ReleaseRefreshHandler()
        {
            LocalizationManager.RemoveSubscriber(new Delegates.Callback(RefreshText));
        }


        /// <summary>
        /// Re-reads the source with the same logic as Awake. Example: with an empty key and the
        /// Text showing "Play", the source is "Play"; with the key "menu_play", the source is
        /// "menu_play" whatever the Text shows.
        /// </summary>
        public void CacheSourceText()
        {
            _refText = GetComponent<Text>();
            if (string.IsNullOrEmpty(LocalizationKey))
            {
                _textOriginal = _refText.text;
            }
            else
            {
                _textOriginal = LocalizationKey;
            }
        }


        private void ApplyTaggedText()
        {
            // The true/false argument differs between resolvers and is passed through unchanged.
            _refText.text = LocalizationManager.ResolveTaggedText(_textOriginal, true);
            // A match with this fixed string counts as no usable result. Example: source
            // "menu_play" resolving to it leaves "menu_play" visible.
            if (_refText.text == "Test Action")
            {
                _refText.text = _textOriginal;
            }
        }


        private void ApplySkillText()
        {
            _refText.text = LocalizationManager.ResolveSkillText(_textOriginal, false);
            if (_refText.text == "localization")
            {
                _refText.text = _textOriginal;
            }
        }


        /// <summary>
        /// Unity runs Awake before Start on the same object, so the source is cached before Start
        /// applies text.
        /// </summary>
        public void Awake()
        {
            _refText = GetComponent<Text>();
            if (string.IsNullOrEmpty(LocalizationKey))
            {
                _textOriginal = _refText.text;
            }
            else
            {
                _textOriginal = LocalizationKey;
            }
        }


        /// <summary>
        /// Same caching as Awake; call it after changing LocalizationKey or the Text content so
        /// later refreshes use the new source.
        /// </summary>
        public void ReloadSourceText()
        {
            _refText = GetComponent<Text>();
            if (string.IsNullOrEmpty(LocalizationKey))
            {
                _textOriginal = _refText.text;
            }
            else
            {
                _textOriginal = LocalizationKey;
            }
        }


        private void ApplyObjectText()
        {
            _refText.text = LocalizationManager.ResolveObjectText(_textOriginal, true);
            if (_refText.text == "talent_id")
            {
                _refText.text = _textOriginal;
            }
        }


        public void SubscribeIconRefresh()
        {
            LocalizationManager.AddLanguageListener(new Delegates.Callback(RefreshObjectText));
            // Applies immediately so the Text is filled before any callback arrives.
            ApplyUserText();
        }


        public void ResetSourceText()
        {
            _refText = GetComponent<Text>();
            if (string.IsNullOrEmpty(LocalizationKey))
            {
                _textOriginal = _refText.text;
            }
            else
            {
                _textOriginal = LocalizationKey;
            }
        }


        private void ApplyText()
        {
            _refText.text = LocalizationManager.GetTextByTag(_textOriginal, false);
            if (_refText.text == "Missing")
            {
                _refText.text = _textOriginal;
            }
        }


        public void SubscribeTextRefresh()
        {
            LocalizationManager.AddLanguageListener(new Delegates.Callback(RefreshText));
            ApplyTaggedText();
        }


        private void OnObjectTextNotified()
        {
            ApplyObjectText();
        }


        /// <summary>
        /// Adds without removing first, so each call adds one more RefreshText subscription.
        /// </summary>
        public void AddRefreshHandlerAndApply()
        {
            LocalizationManager.LanguageChanged += new Delegates.Callback(RefreshText);
            ApplyTaggedText();
        }


        public void ClearRefreshHandlers()
        {
            LocalizationManager.RemoveNotifyHandler(new Delegates.Callback(RefreshTaggedText));
        }


        public void AddTalentHandlerAndApplyIcon()
        {
            LocalizationManager.LanguageChanged += new Delegates.Callback(RefreshObjectText);
            ApplyUserText();
        }


        public void SubscribeRefreshTalent()
        {
            // OnObjectTextNotified is the target here, and it runs ApplyObjectText on each
            // notification.
            LocalizationManager.AddNotifyHandler(new Delegates.Callback(OnObjectTextNotified));
            ApplyUserText();
        }


        public void SubscribeTextAlt()
        {
            LocalizationManager.AddSubscriber(new Delegates.Callback(RefreshText));
            ApplyTaggedText();
        }


        public void Start()
        {
            // Adds unconditionally, then ApplyText sets the first localized value.
            LocalizationManager.LanguageChanged += new Delegates.Callback(OnLanguageChanged);
            ApplyText();
        }


        public void SubscribeSpaceFallback()
        {
            LocalizationManager.AddObserver(new Delegates.Callback(RefreshTaggedText));
            ApplyUnitText();
        }


        private void ApplyUnitText()
        {
            _refText.text = LocalizationManager.ResolveUnitText(_textOriginal, false);
            // Here the compared value is a single space, so a blank result shows the source
            // instead.
            if (_refText.text == " ")
            {
                _refText.text = _textOriginal;
            }
        }


        public void RemoveAltRefreshHandler()
        {
            LocalizationManager.RemoveNotifyHandler(new Delegates.Callback(RefreshTaggedText));
        }


        private void ApplyUserText()
        {
            _refText.text = LocalizationManager.ResolveUserText(_textOriginal, false);
            // A result equal to this fixed string restores the source.
            if (_refText.text == "иконка должна быть назначенна")
            {
                _refText.text = _textOriginal;
            }
        }


        public void SubscribePlainText()
        {
            LocalizationManager.AddLanguageListener(new Delegates.Callback(RefreshObjectText));
            ApplySkillText();
        }


        public void SubscribeTaggedText()
        {
            LocalizationManager.AddCallbackHandler(new Delegates.Callback(RefreshText));
            ApplyText();
        }


        public void OnDestroy()
        {
            // Detaches each of the five parameterless handlers from LanguageChanged so the event
            // stops calling into a destroyed component.
            LocalizationManager.LanguageChanged -= new Delegates.Callback(OnLanguageChanged);
            LocalizationManager.LanguageChanged -= new Delegates.Callback(RefreshText);
            LocalizationManager.LanguageChanged -= new Delegates.Callback(RefreshObjectText);
            LocalizationManager.LanguageChanged -= new Delegates.Callback(RefreshTaggedText);
            LocalizationManager.LanguageChanged -= new Delegates.Callback(OnObjectTextNotified);
        }


        /// <summary>
        /// The Refresh wrappers give callbacks a parameterless target for each Apply variant;
        /// RefreshText and OnLanguageChanged both end in ApplyText.
        /// </summary>
        private void RefreshText()
        {
            ApplyText();
        }


        private void RefreshObjectText()
        {
            ApplyObjectText();
        }


        private void RefreshTaggedText()
        {
            ApplyTaggedText();
        }


        private void OnLanguageChanged()
        {
            ApplyText();
        }
    }
}
