using UnityEngine;

namespace Telravo.Soomla {
    /// <summary>
    ///     Persistent behaviour of the storage: runs the storage's coroutines, loads assets into a <see cref="StorageManager"/>
    ///     and tells every <see cref="StorageManager"/> when to flush its dirty values
    /// </summary>
    public class StorageBehavior : Singleton<StorageBehavior> {
        public static NoArgEvent OnDestroyEvent = new NoArgEvent();
        public static NoArgEvent OnApplicationFocusEvent = new NoArgEvent();

        private void Awake() {
            DontDestroyOnLoad(gameObject);
        }

        internal void LoadAsset(StorageManager storage, StorageAsset asset) {
            storage.LoadAssetValue(asset);
        }

        private void OnApplicationFocus(bool focus) {
            if (!focus)
                OnApplicationFocusEvent.Invoke();
        }

        private void OnApplicationPause(bool pause) {
            if (pause)
                OnApplicationFocusEvent.Invoke();
        }

        private void OnApplicationQuit() {
            OnDestroyEvent.Invoke();
        }

        private void OnDestroy() {
            OnDestroyEvent.Invoke();
        }
    }
}
