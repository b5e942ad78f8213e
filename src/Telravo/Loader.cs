/*
 * Persistent scene switcher. At Start it runs the LevelUpManager load for the games asset. When
 * loading finishes, it either activates the player or opens the main menu. Every load goes through
 * RememberScene first, which lets LoadLastSceneNotAcync return to the previous distinct scene. The
 * many alias methods at the end forward to the synchronous or asynchronous loader.
 */
using Defense;
using Defense.Core.Assets;
using Defense.LevelUp;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Telravo
{
    public class Loader : Singleton<Loader>
    {
        /// <summary>
        /// Name of the scene that was left most recently. It is set only when a load moves to a
        /// different scene.
        /// </summary>
        private string lastScene;

        public string CurrentScene
        {
            get { return SceneManager.GetActiveScene().name; }
        }

        public string ActiveSceneName
        {
            get { return CurrentScene; }
        }

        private void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }

        /// <summary>
        /// The first routing decision waits for the LevelUpManager load to finish, because that
        /// decision happens in OnLoaded.
        /// </summary>
        private void Start()
        {
            GamesAsset games = Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset();
            Singleton<LevelUpManager>.Instance2.RunLoadCoroutine(games, OnLoaded);
        }

        // a first start (the tutorial still to be played) goes to the tutorial level, as the hero window's Play does
        private void OnLoaded()
        {
            // If the level-0 trigger has fired, the player is activated in the scene that is
            // already open. Otherwise the main menu is loaded synchronously.
            if (PlayerStateChecks.IsTriggered(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
                Singleton<PlayerController>.Instance2.SetPlayerActive(true);
            else
                LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
        }

        public void LoadSceneAsync(string sceneName, bool showLoading)
        {
            RememberScene(sceneName);
            SceneManager.LoadSceneAsync(sceneName);
        }

        public void LoadSceneNotAsync(string sceneName, bool showLoading)
        {
            RememberScene(sceneName);
            SceneManager.LoadScene(sceneName);
        }
        // a scene that loads itself again (a screen refreshed) keeps the scene it was opened from
        private void RememberScene(string sceneName)
        {
            // This must run before the load, while the active scene is still the one being left.
            // Example: from Menu, opening Shop sets lastScene to Menu. Reopening Shop from Shop
            // keeps lastScene as Menu, so going back still reaches Menu.
            if (sceneName != CurrentScene)
                lastScene = CurrentScene;
        }

        public void LoadLastSceneNotAcync()
        {
            LoadSceneNotAsync(lastScene, true);
        }

        /// <summary>
        /// These three forward to LoadSceneNotAsync.
        /// </summary>
        public void LoadScene(string sceneName, bool showLoading) { LoadSceneNotAsync(sceneName, showLoading); }
        public void LoadSceneDirect(string sceneName, bool showLoading) { LoadSceneNotAsync(sceneName, showLoading); }
        public void AttemptToLoadLevel(string sceneName, bool showLoading) { LoadSceneNotAsync(sceneName, showLoading); }
        /// <summary>
        /// These three forward to LoadSceneAsync.
        /// </summary>
        public void StartLoadingAnimator(string sceneName, bool showLoading) { LoadSceneAsync(sceneName, showLoading); }
        public void CallLoadingAnimator(string sceneName, bool showLoading) { LoadSceneAsync(sceneName, showLoading); }
        public void FadeInOrOut(string sceneName, bool showLoading) { LoadSceneAsync(sceneName, showLoading); }
        /// <summary>
        /// These three forward to LoadSceneNotAsync.
        /// </summary>
        public void NLFHHJFMOEL(string sceneName, bool showLoading) { LoadSceneNotAsync(sceneName, showLoading); }
        public void LoadSceneSync(string sceneName, bool showLoading) { LoadSceneNotAsync(sceneName, showLoading); }
        public void OpenScene(string sceneName, bool showLoading) { LoadSceneNotAsync(sceneName, showLoading); }
        /// <summary>
        /// The remaining four forward to LoadSceneAsync.
        /// </summary>
        public void KECALJNJIGA(string sceneName, bool showLoading) { LoadSceneAsync(sceneName, showLoading); }
        public void HHKFMMFKOCJ(string sceneName, bool showLoading) { LoadSceneAsync(sceneName, showLoading); }
        public void LoadSceneInBackground(string sceneName, bool showLoading) { LoadSceneAsync(sceneName, showLoading); }
        public void JKPLNDJDLEF(string sceneName, bool showLoading) { LoadSceneAsync(sceneName, showLoading); }
    }
}
