using UnityEngine;
using UnityEngine.UI;

#pragma warning disable

namespace Defense
{
    public class SNTPAlmeza : Telravo.SNTPController
    {
        private bool isOutsideLevelScene;

        private void OnSceneLoadedTracking(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected override void StartWatchingScenes()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedStart;
        }

        protected override void ResumeWatchingScenes()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedResume;
        }

        private void OnSceneLoadedResume(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected override void ReattachSceneWatch()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedReattach;
        }

        protected override bool QueryOffTargetScene()
        {
            return this.isOutsideLevelScene;
        }

        protected override void StartSceneObserver()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedObserver;
        }

        protected override void BeginSceneObserver()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedBegin;
        }

        private void OnSceneLoadedActivate(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected override bool PollSceneMismatch()
        {
            return this.isOutsideLevelScene;
        }

        void OnSceneLoadedOpen(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        private void OnDestroy()
        {
            UnityEngine.SceneManagement.SceneManager.sceneLoaded -= this.OnSceneLoaded;
        }

        private void OnSceneLoadedBegin(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected override bool InspectSceneDivergence()
        {
            return this.isOutsideLevelScene;
        }

        protected override void ActivateSceneWatch()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedReattach;
        }

        protected override bool ProbeSceneOffTarget()
        {
            return this.isOutsideLevelScene;
        }

        protected override void BeginSceneTracking()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedTracking;
        }

        protected override void EnableSceneTracking()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedEnable;
        }

        protected override bool ExamineSceneAway()
        {
            return this.isOutsideLevelScene;
        }

        protected override void RegisterSceneWatch()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedReattach;
        }

        protected override void ConnectSceneWatch()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedResume;
        }

        protected override void AttachSceneWatch()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedAttach;
        }

        private void OnSceneLoadedHandler(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected override void StartSceneMonitoring()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedBegin;
        }

        protected override bool HasLeftMainScene()
        {
            return this.isOutsideLevelScene;
        }

        private void OnSceneLoadedRevive(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected override void BeginSceneMonitoring()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedMonitor;
        }

        private void OnSceneLoadedReattach(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected override void ArmSceneWatch()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedStart;
        }

        private void OnSceneLoadedStart(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected override void InitSceneWatch()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedResume;
        }

        protected override bool ReadSceneNotMain()
        {
            return this.isOutsideLevelScene;
        }

        protected override bool FetchOutOfMenu()
        {
            return this.isOutsideLevelScene;
        }

        protected override bool TestOutsideHomeScene()
        {
            return this.isOutsideLevelScene;
        }

        protected override void OpenSceneWatch()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedOpen;
        }

        protected override bool CheckOutsideStartScene()
        {
            return this.isOutsideLevelScene;
        }

        protected override bool GetOutsideGameScene()
        {
            return this.isOutsideLevelScene;
        }

        protected override void PrimeSceneWatch()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedResume;
        }

        protected override bool PeekOutsideLobby()
        {
            return this.isOutsideLevelScene;
        }

        protected override bool ScanOutsideLevelScene()
        {
            return this.isOutsideLevelScene;
        }

        private void OnSceneLoadedObserver(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected override void EnableSceneObserver()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedStart;
        }

        private void OnSceneLoadedAttach(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected override void RunSceneObserver()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedResume;
        }

        protected override bool SampleOutsideBootScene()
        {
            return this.isOutsideLevelScene;
        }

        protected override bool GaugeOutsideTitleScene()
        {
            return this.isOutsideLevelScene;
        }

        protected override bool ViewOutsideSettingsScene()
        {
            return this.isOutsideLevelScene;
        }

        protected override bool SurveyOutsideShopScene()
        {
            return this.isOutsideLevelScene;
        }

        protected override void ActivateSceneObserver()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedActivate;
        }

        protected override void ReviveSceneObserver()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedRevive;
        }

        protected override void HookSceneObserver()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedRevive;
        }

        protected override bool QueryOutsideLoadScene()
        {
            return this.isOutsideLevelScene;
        }

        protected override bool InspectOutsideIntroScene()
        {
            return this.isOutsideLevelScene;
        }

        protected override bool ProbeOutsideCreditsScene()
        {
            return this.isOutsideLevelScene;
        }

        protected override bool ExamineOutsideOptionsScene()
        {
            return this.isOutsideLevelScene;
        }

        protected override void SetSceneHandler()
        {
            base.QueryOutsideLoadScene();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedHandler;
        }

        protected override void AttachSceneObserver()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoaded;
        }

        private void OnSceneLoaded(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected override bool TestOutsideArenaScene()
        {
            return this.isOutsideLevelScene;
        }

        private void OnSceneLoadedMonitor(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected override bool CheckOutsideMapScene()
        {
            return this.isOutsideLevelScene;
        }

        protected override void ConnectSceneObserver()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoadedReattach;
        }

        private void OnSceneLoadedEnable(UnityEngine.SceneManagement.Scene scene, UnityEngine.SceneManagement.LoadSceneMode mode)
        {
            this.isOutsideLevelScene = (scene.name != GameConfig.LevelSceneName);
        }

        protected override bool GetOutsideResultScene()
        {
            return this.isOutsideLevelScene;
        }

        protected override void Awake()
        {
            base.Awake();
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += this.OnSceneLoaded;
        }
    }
}
