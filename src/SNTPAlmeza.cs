/*
 * Keeps one flag saying whether the scene most recently reported by Unity's
 * SceneManager.sceneLoaded event has a name other than GameConfig.LevelSceneName. Awake runs the
 * base setup and then subscribes OnSceneLoaded. The many other protected virtual setup methods
 * each run either base.Awake or the base QueryOutsideLoadScene, then subscribe one of several
 * private handlers, and every handler writes the same flag with the same comparison. Every bool
 * accessor, including the QueryOutsideLoadScene override, returns that flag, so they all give the
 * same answer at any moment.
 */
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable

namespace Defense
{
    /// <summary>
    /// Subclass of Telravo.SNTPController that overrides its Awake and QueryOutsideLoadScene so
    /// that the scene query is answered from a cached flag.
    /// </summary>
    public class SNTPAlmeza : Telravo.SNTPController
    {
        /// <summary>
        /// Starts as false, so until a subscribed handler runs every accessor reports being in the
        /// level scene; only the sceneLoaded handlers write it.
        /// </summary>
        private bool isOutsideLevelScene;

        /// <summary>
        /// Subscribed only by BeginSceneTracking.
        /// </summary>
        private void OnSceneLoadedTracking(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            // String != is an ordinal, case-sensitive comparison: with a level name of "Level",
            // loading "Menu" sets true, "Level" sets false, and "level" also sets true. With
            // LoadSceneMode.Additive the flag follows the name of the scene just added, not the
            // active scene.
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected virtual void StartWatchingScenes()
        {
            // Runs the base class setup before subscribing, in the same order that Awake uses.
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedStart;
        }

        protected virtual void ResumeWatchingScenes()
        {
            // Reaches the base class implementation rather than the override in this class, and
            // its result is discarded; only the subscription that follows affects the flag.
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedResume;
        }

        /// <summary>
        /// Subscribed by ResumeWatchingScenes, ConnectSceneWatch, InitSceneWatch, PrimeSceneWatch
        /// and RunSceneObserver.
        /// </summary>
        private void OnSceneLoadedResume(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected virtual void ReattachSceneWatch()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedReattach;
        }

        protected virtual bool QueryOffTargetScene()
        {
            // Returns the value stored by the last handler that ran; it does not look up the
            // current scene itself.
            return this.isOutsideLevelScene;
        }

        protected virtual void StartSceneObserver()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedObserver;
        }

        protected virtual void BeginSceneObserver()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedBegin;
        }

        /// <summary>
        /// Subscribed only by ActivateSceneObserver.
        /// </summary>
        private void OnSceneLoadedActivate(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected virtual bool PollSceneMismatch()
        {
            return this.isOutsideLevelScene;
        }

        /// <summary>
        /// Subscribed only by OpenSceneWatch.
        /// </summary>
        void OnSceneLoadedOpen(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        /// <summary>
        /// Unity calls this when the component is destroyed.
        /// </summary>
        private void OnDestroy()
        {
            // Removes one subscribed entry of OnSceneLoaded for this instance; if none is in the
            // list the removal does nothing, and subscriptions of the other handlers are left as
            // they are.
            UnityEngine.SceneManagement.SceneManager.sceneLoaded -= this.OnSceneLoaded;
        }

        /// <summary>
        /// Subscribed by BeginSceneObserver and StartSceneMonitoring.
        /// </summary>
        private void OnSceneLoadedBegin(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected virtual bool InspectSceneDivergence()
        {
            return this.isOutsideLevelScene;
        }

        protected virtual void ActivateSceneWatch()
        {
            base.Awake();
            // += adds a further entry every time, even when the same handler is already
            // subscribed, so calling several methods that share a handler makes it run once per
            // entry; the flag ends the same because each run writes the same value.
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedReattach;
        }

        protected virtual bool ProbeSceneOffTarget()
        {
            return this.isOutsideLevelScene;
        }

        protected virtual void BeginSceneTracking()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedTracking;
        }

        protected virtual void EnableSceneTracking()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedEnable;
        }

        protected virtual bool ExamineSceneAway()
        {
            return this.isOutsideLevelScene;
        }

        protected virtual void RegisterSceneWatch()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedReattach;
        }

        protected virtual void ConnectSceneWatch()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedResume;
        }

        protected virtual void AttachSceneWatch()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedAttach;
        }

        /// <summary>
        /// Subscribed only by SetSceneHandler.
        /// </summary>
        private void OnSceneLoadedHandler(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected virtual void StartSceneMonitoring()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedBegin;
        }

        protected virtual bool HasLeftMainScene()
        {
            return this.isOutsideLevelScene;
        }

        /// <summary>
        /// Subscribed by ReviveSceneObserver and HookSceneObserver.
        /// </summary>
        private void OnSceneLoadedRevive(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected virtual void BeginSceneMonitoring()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedMonitor;
        }

        /// <summary>
        /// Subscribed by ReattachSceneWatch, ActivateSceneWatch, RegisterSceneWatch and
        /// ConnectSceneObserver.
        /// </summary>
        private void OnSceneLoadedReattach(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected virtual void ArmSceneWatch()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedStart;
        }

        /// <summary>
        /// Subscribed by StartWatchingScenes, ArmSceneWatch and EnableSceneObserver.
        /// </summary>
        private void OnSceneLoadedStart(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected virtual void InitSceneWatch()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedResume;
        }

        protected virtual bool ReadSceneNotMain()
        {
            return this.isOutsideLevelScene;
        }

        protected virtual bool FetchOutOfMenu()
        {
            return this.isOutsideLevelScene;
        }

        protected virtual bool TestOutsideHomeScene()
        {
            return this.isOutsideLevelScene;
        }

        protected virtual void OpenSceneWatch()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedOpen;
        }

        protected virtual bool CheckOutsideStartScene()
        {
            return this.isOutsideLevelScene;
        }

        protected virtual bool GetOutsideGameScene()
        {
            return this.isOutsideLevelScene;
        }

        protected virtual void PrimeSceneWatch()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedResume;
        }

        protected virtual bool PeekOutsideLobby()
        {
            return this.isOutsideLevelScene;
        }

        /// <summary>
        /// Like every other bool accessor here, it returns the same flag.
        /// </summary>
        protected virtual bool ScanOutsideLevelScene()
        {
            return this.isOutsideLevelScene;
        }

        /// <summary>
        /// Subscribed only by StartSceneObserver.
        /// </summary>
        private void OnSceneLoadedObserver(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected virtual void EnableSceneObserver()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedStart;
        }

        /// <summary>
        /// Subscribed only by AttachSceneWatch.
        /// </summary>
        private void OnSceneLoadedAttach(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected virtual void RunSceneObserver()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedResume;
        }

        protected virtual bool SampleOutsideBootScene()
        {
            return this.isOutsideLevelScene;
        }

        protected virtual bool GaugeOutsideTitleScene()
        {
            return this.isOutsideLevelScene;
        }

        protected virtual bool ViewOutsideSettingsScene()
        {
            return this.isOutsideLevelScene;
        }

        protected virtual bool SurveyOutsideShopScene()
        {
            return this.isOutsideLevelScene;
        }

        protected virtual void ActivateSceneObserver()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedActivate;
        }

        protected virtual void ReviveSceneObserver()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedRevive;
        }

        protected virtual void HookSceneObserver()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedRevive;
        }

        /// <summary>
        /// Because this overrides the base query, callers going through the base type get this
        /// class's cached flag, while the explicit base.QueryOutsideLoadScene calls in the setup
        /// methods still reach the base implementation.
        /// </summary>
        protected override bool QueryOutsideLoadScene()
        {
            return this.isOutsideLevelScene;
        }

        protected virtual bool InspectOutsideIntroScene()
        {
            return this.isOutsideLevelScene;
        }

        protected virtual bool ProbeOutsideCreditsScene()
        {
            return this.isOutsideLevelScene;
        }

        protected virtual bool ExamineOutsideOptionsScene()
        {
            return this.isOutsideLevelScene;
        }

        protected virtual void SetSceneHandler()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedHandler;
        }

        /// <summary>
        /// Adds OnSceneLoaded, the same handler that Awake adds, so after both have run it sits in
        /// the list twice.
        /// </summary>
        protected virtual void AttachSceneObserver()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoaded;
        }

        /// <summary>
        /// The one handler that OnDestroy unsubscribes; Awake and AttachSceneObserver add it.
        /// </summary>
        private void OnSceneLoaded(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected virtual bool TestOutsideArenaScene()
        {
            return this.isOutsideLevelScene;
        }

        /// <summary>
        /// Subscribed only by BeginSceneMonitoring.
        /// </summary>
        private void OnSceneLoadedMonitor(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected virtual bool CheckOutsideMapScene()
        {
            return this.isOutsideLevelScene;
        }

        protected virtual void ConnectSceneObserver()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedReattach;
        }

        /// <summary>
        /// Subscribed only by EnableSceneTracking.
        /// </summary>
        private void OnSceneLoadedEnable(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        /// <summary>
        /// Returns false both inside the level scene and before any handler has run, so these two
        /// cases cannot be told apart from here.
        /// </summary>
        protected virtual bool GetOutsideResultScene()
        {
            return this.isOutsideLevelScene;
        }

        /// <summary>
        /// Unity calls Awake once for the instance; base.Awake runs first so the base setup is done
        /// before the flag starts to track loads.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            // From here on, every scene load, whether single or additive, rewrites the flag until
            // OnDestroy removes this subscription.
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoaded;
        }
    }
}
