/*
 * Reacts to scene changes and to the talent scroll window's ContainersLoaded event by sending
 * Sell, Upgrade, Unequip, Equip and Refresh requests through GuiMessenger for entries of
 * Asset.contents. OnStarted subscribes OnTalentPageSelected. The overrides OnActiveSceneChanged
 * and OnSceneExited choose an action by comparing the scene name with GameConfig's main-menu and
 * hero scene names. Each ContainersLoaded handler unsubscribes itself before it acts, so one
 * subscription gives one action. Some requests pass a callback that schedules a further step
 * through the base class's delay helpers, such as selling entry 3 and then, after a 0.1 delay,
 * entry 4.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Defense.GUI;
using Defense.Core.Assets;

namespace Defense.Macros
{
    /// <summary>
    /// The indices used here run from 0 to 8, so each handler needs its index to exist in
    /// Asset.contents.
    /// </summary>
    public class TalentUpdateMacros : BaseMacros
    {
        /// <summary>
        /// Upgrades entry 2 and passes DelaySellContent7 as the callback argument, which in turn
        /// schedules the sale of entry 7.
        /// </summary>
        void OnTalentWindowSelected()
        {
            // Unsubscribing first keeps this handler from running again on a later
            // ContainersLoaded invocation, which would otherwise repeat the upgrade.
            ScrollWindows<TalentAsset, TalentContainerGUIController>.ContainersLoaded.RemoveListener(OnTalentWindowSelected);
            GuiMessenger.Upgrade(Asset.contents[2],DelaySellContent7);
        }
        protected virtual void AddTalentWindowListener()
        {
            ScrollWindows<TalentAsset, TalentContainerGUIController>.ContainersLoaded.AddListener(OnTalentWindowSelected);
        }
        /// <summary>
        /// The two name checks are independent ifs, so each scene name gets its own action.
        /// </summary>
        protected override void OnActiveSceneChanged(Scene sn)
        {
            if (sn.name == GameConfig.MainMenuSceneName)
            {
                // On the main menu the sale of entry 1 goes through NextFrameInvokeAlt instead of
                // being sent at once.
                NextFrameInvokeAlt(SellContent1);
            }
            if (sn.name == GameConfig.HeroSceneName)
            {
                // The sale of entry 2 is issued before DisposeMacro is called.
                GuiMessenger.Sell(Asset.contents[2],null);
                DisposeMacro();
            }
        }
        /// <summary>
        /// Only this handler is subscribed by OnStarted. On the next ContainersLoaded after that,
        /// it sells entry 3 and drops its subscription.
        /// </summary>
        void OnTalentPageSelected()
        {
            ScrollWindows<TalentAsset, TalentContainerGUIController>.ContainersLoaded.RemoveListener(OnTalentPageSelected);
            // The callback does not sell entry 4 directly. It schedules SellContent4 through
            // DelayedInvoke with a delay argument of 0.1.
            GuiMessenger.Sell(Asset.contents[3],()=> { DelayedInvoke(0.1f,SellContent4);});
        }
        void SellContent1()
        {
            GuiMessenger.Sell(Asset.contents[1],null);
        }
        protected virtual void AddTalentWindowListenerB()
        {
            ScrollWindows<TalentAsset, TalentContainerGUIController>.ContainersLoaded.AddListener(OnTalentWindowSelected);
        }
        /// <summary>
        /// The lettered HandleSceneLoaded variants share this shape. They differ only in the
        /// deferral helper used for the main menu and in the GuiMessenger call made before
        /// disposal.
        /// </summary>
        protected virtual void HandleSceneLoadedB(Scene sn)
        {
            if (sn.name == GameConfig.MainMenuSceneName)
            {
                DeferInvokeAlt(UnequipContent1);
            }
            if (sn.name == GameConfig.HeroSceneName)
            {
                GuiMessenger.Refresh(Asset.contents[5],null);
                DisposeMacro();
            }
        }
        protected virtual void AddTalentWindowListenerC()
        {
            ScrollWindows<TalentAsset, TalentContainerGUIController>.ContainersLoaded.AddListener(OnTalentWindowSelected);
        }
        protected virtual void HandleSceneLoadedC(Scene sn)
        {
            if (sn.name == GameConfig.MainMenuSceneName)
            {
                DeferInvoke(UpgradeContent0);
            }
            if (sn.name == GameConfig.HeroSceneName)
            {
                GuiMessenger.Sell(Asset.contents[7],null);
                DisposeMacro();
            }
        }
        protected virtual void AddTalentWindowListenerD()
        {
            ScrollWindows<TalentAsset, TalentContainerGUIController>.ContainersLoaded.AddListener(OnTalentPageSelected);
        }
        /// <summary>
        /// Serves subscriptions made by the AddTalentPageResetListener methods. It unequips entry
        /// 8, the highest index here, so Asset.contents needs at least nine entries.
        /// </summary>
        void OnTalentPageReset()
        {
            ScrollWindows<TalentAsset, TalentContainerGUIController>.ContainersLoaded.RemoveListener(OnTalentPageReset);
            GuiMessenger.Unequip(Asset.contents[8],DelaySellContent7Long);
        }
        /// <summary>
        /// Callback step for OnTalentRefreshSelected, which schedules unequipping entry 6 through
        /// DelayedInvokeQueued.
        /// </summary>
        void QueueUnequipContent6()
        {
            DelayedInvokeQueued(891f,UnequipContent6);
        }
        void DelaySellContent7()
        {
            DelayedInvokeFourth(406f, SellContent7);
        }
        protected virtual void HandleSceneLoadedD(Scene sn)
        {
            if (sn.name == GameConfig.MainMenuSceneName)
            {
                DeferInvokeAlt(UnequipContent1Alt);
            }
            if (sn.name == GameConfig.HeroSceneName)
            {
                GuiMessenger.Equip(Asset.contents[3],null);
                DisposeMacro();
            }
        }
        void UnequipContent1()
        {
            GuiMessenger.Unequip(Asset.contents[1],null);
        }
        void SellContent7()
        {
            GuiMessenger.Sell(Asset.contents[7],null);
        }
        /// <summary>
        /// Startup subscribes only OnTalentPageSelected. The other handlers are added only through
        /// the virtual Add methods.
        /// </summary>
        protected override void OnStarted()
        {
            ScrollWindows<TalentAsset, TalentContainerGUIController>.ContainersLoaded.AddListener(OnTalentPageSelected);
        }
        protected virtual void AddTalentPageResetListener()
        {
            ScrollWindows<TalentAsset, TalentContainerGUIController>.ContainersLoaded.AddListener(OnTalentPageReset);
        }
        void UnequipContent1Alt()
        {
            GuiMessenger.Unequip(Asset.contents[1],null);
        }
        protected virtual void HandleSceneLoadedE(Scene sn)
        {
            if (sn.name == GameConfig.MainMenuSceneName)
            {
                DeferInvokeAlt(UnequipContent1Alt);
            }
            if (sn.name == GameConfig.HeroSceneName)
            {
                GuiMessenger.Unequip(Asset.contents[7],null);
                DisposeMacro();
            }
        }
        void UnequipContent6()
        {
            GuiMessenger.Unequip(Asset.contents[6],null);
        }
        void UpgradeContent0()
        {
            GuiMessenger.Upgrade(Asset.contents[0],null);
        }
        void SellContent0()
        {
            GuiMessenger.Sell(Asset.contents[0],null);
        }
        protected virtual void AddTalentPageResetListenerB()
        {
            ScrollWindows<TalentAsset, TalentContainerGUIController>.ContainersLoaded.AddListener(OnTalentPageReset);
        }
        protected virtual void HandleSceneLoadedF(Scene sn)
        {
            if (sn.name == GameConfig.MainMenuSceneName)
            {
                DeferInvokeAlt(UnequipContent1Alt);
            }
            if (sn.name == GameConfig.HeroSceneName)
            {
                GuiMessenger.Unequip(Asset.contents[5],null);
                DisposeMacro();
            }
        }
        /// <summary>
        /// Both DelaySellContent7 variants end in SellContent7 and differ only in the delay
        /// argument passed to DelayedInvokeFourth.
        /// </summary>
        void DelaySellContent7Long()
        {
            DelayedInvokeFourth(1061f, SellContent7);
        }
        /// <summary>
        /// Leaving the main menu upgrades entry 0 through DeferInvoke, not the Alt helper used in
        /// OnActiveSceneChanged. Leaving the hero scene unequips entry 3 and then disposes the
        /// macro.
        /// </summary>
        protected override void OnSceneExited(Scene sn)
        {
            if (sn.name == GameConfig.MainMenuSceneName)
            {
                DeferInvoke(UpgradeContent0);
            }
            if (sn.name == GameConfig.HeroSceneName)
            {
                GuiMessenger.Unequip(Asset.contents[3],null);
                DisposeMacro();
            }
        }
        protected virtual void AddTalentPageResetListenerC()
        {
            ScrollWindows<TalentAsset, TalentContainerGUIController>.ContainersLoaded.AddListener(OnTalentPageReset);
        }
        void OnTalentRefreshSelected()
        {
            ScrollWindows<TalentAsset, TalentContainerGUIController>.ContainersLoaded.RemoveListener(OnTalentRefreshSelected);
            // Gives the chain refresh entry 7, then a queued, delayed unequip of entry 6.
            GuiMessenger.Refresh(Asset.contents[7],QueueUnequipContent6);
        }
        protected virtual void HandleSceneLoadedH(Scene sn)
        {
            if (sn.name == GameConfig.MainMenuSceneName)
            {
                DeferInvoke(UpgradeContent0);
            }
            if (sn.name == GameConfig.HeroSceneName)
            {
                GuiMessenger.Refresh(Asset.contents[5],null);
                DisposeMacro();
            }
        }
        protected virtual void AddTalentPageResetListenerD()
        {
            ScrollWindows<TalentAsset, TalentContainerGUIController>.ContainersLoaded.AddListener(OnTalentPageReset);
        }
        protected virtual void AddTalentWindowListenerF()
        {
            ScrollWindows<TalentAsset, TalentContainerGUIController>.ContainersLoaded.AddListener(OnTalentWindowSelected);
        }
        /// <summary>
        /// On the main menu, selling entry 0 goes through DeferInvokeAlt. On the hero scene, entry
        /// 2 is equipped before disposal.
        /// </summary>
        protected virtual void HandleSceneLoadedI(Scene sn)
        {
            if (sn.name == GameConfig.MainMenuSceneName)
            {
                DeferInvokeAlt(SellContent0);
            }
            if (sn.name == GameConfig.HeroSceneName)
            {
                GuiMessenger.Equip(Asset.contents[2],null);
                DisposeMacro();
            }
        }
        /// <summary>
        /// Last step of the OnTalentPageSelected chain, reached through the 0.1 DelayedInvoke.
        /// </summary>
        void SellContent4()
        {
            GuiMessenger.Sell(Asset.contents[4],null);
        }
    }
}
