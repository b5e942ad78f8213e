/*
 * Waits for the main menu scene and then runs one of several short, callback-driven hint
 * sequences. Each scene handler compares the scene's name with GameConfig.MainMenuSceneName and,
 * on a match, hands one hint starter to a scheduling helper from BaseMacros. A starter logs a
 * message and calls a GuiMessenger operation on an Asset.contents entry, passing the next step as
 * the callback. That step waits through a delayed-invoke helper and then makes a second
 * GuiMessenger call. Each chain ends by calling DisposeMacro and then setting movement or controls
 * on the PlayerController singleton. Several chains share their wait and later steps, so changing
 * one shared step changes every chain that reaches it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Telravo;
using Defense.GUI;

namespace Defense.Macros
{
    /// <summary>
    /// The handlers do nothing for any other scene name; the pairing of scheduler and starter is
    /// the only difference between them. For example, OnSceneLoadedDragEnd, OnSceneLoadedDragEndAlt
    /// and OnSceneLoadedDragLog all start ShowDragHint, the first through DeferInvoke and the other
    /// two through DeferInvokeAlt.
    /// </summary>
    public class TestMacross : BaseMacros
    {
        protected virtual void OnSceneLoadedEnableInput(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                NextFrameInvokeAlt(new System.Action(ShowInputHint));
            }
        }
        protected virtual void OnSceneLoadedFollowUp(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                DeferInvokeAlt(new System.Action(ShowPlayerHint));
            }
        }
        protected virtual void OnSceneLoadedDragEnd(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                DeferInvoke(new System.Action(ShowDragHint));
            }
        }
        protected virtual void OnSceneLoadedTimeScale(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                DeferInvokeAlt(new System.Action(ShowTimeScaleHint));
            }
        }
        protected virtual void OnSceneLoadedEnable(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                NextFrameInvokeAlt(new System.Action(ShowEnableHint));
            }
        }
        protected virtual void OnSceneLoadedMarker(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                DeferInvokeAlt(new System.Action(ShowMarkerHint));
            }
        }
        protected virtual void OnSceneLoadedAvatar(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                DeferInvoke(new System.Action(ShowAvatarHint));
            }
        }
        /// <summary>
        /// Behaves the same as OnSceneLoadedCreateTutorial: both schedule ShowTutorialHint through
        /// NextFrameInvokeAlt when the main menu becomes active.
        /// </summary>
        protected override void OnActiveSceneChanged(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                NextFrameInvokeAlt(new System.Action(ShowTutorialHint));
            }
        }
        protected virtual void OnSceneLoadedDragEndAlt(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                DeferInvokeAlt(new System.Action(ShowDragHint));
            }
        }
        protected virtual void OnSceneLoadedTutorial(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                DeferInvoke(new System.Action(ShowTutorialHintAlt));
            }
        }
        protected virtual void OnSceneLoadedEnableAlt(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                NextFrameInvokeAlt(new System.Action(ShowEnableHint));
            }
        }
        protected virtual void OnSceneLoadedSkill(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                DeferInvoke(new System.Action(ShowSkillHint));
            }
        }
        /// <summary>
        /// Starts the same ShowTimeScaleHint as OnSceneLoadedTimeScale, but through DeferInvoke
        /// rather than DeferInvokeAlt.
        /// </summary>
        protected virtual void OnSceneLoadedSkillUse(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                DeferInvoke(new System.Action(ShowTimeScaleHint));
            }
        }
        protected virtual void OnSceneLoadedMarkerAlt(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                NextFrameInvokeAlt(new System.Action(ShowMarkerHint));
            }
        }
        protected virtual void OnSceneLoadedTutorialAlt(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                DeferInvokeAlt(new System.Action(ShowTutorialHintAlt));
            }
        }
        protected virtual void OnSceneLoadedCreateTutorial(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                NextFrameInvokeAlt(new System.Action(ShowTutorialHint));
            }
        }
        protected virtual void OnSceneLoadedAssetLog(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                DeferInvokeAlt(new System.Action(ShowAssetHint));
            }
        }
        protected virtual void OnSceneLoadedDragLog(Scene scene)
        {
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                DeferInvokeAlt(new System.Action(ShowDragHint));
            }
        }

        /// <summary>
        /// Starts the input chain: Unequip on entry 0, then WaitInputHint, then Sell on entry 1,
        /// then EnableMovement. Like the other chains, it reads entries 0 and 1 of Asset.contents.
        /// </summary>
        private void ShowInputHint()
        {
            Debug.Log("?null");
            GuiMessenger.Unequip(Asset.contents[0], new System.Action(WaitInputHint));
        }
        private void WaitInputHint()
        {
            // The delay value 271f is passed to DelayedInvokeFourth unchanged; each wait step uses
            // its own helper variant and value.
            DelayedInvokeFourth(271f, new System.Action(ShowInputHintNext));
        }
        private void ShowInputHintNext()
        {
            GuiMessenger.Sell(Asset.contents[1], new System.Action(EnableMovement));
        }
        /// <summary>
        /// DisposeMacro runs before the toggle; this chain leaves movement enabled.
        /// </summary>
        private void EnableMovement()
        {
            DisposeMacro();
            Singleton<PlayerController>.Instance2.SetMovementEnabled(true);
        }
        private void ShowPlayerHint()
        {
            Debug.Log("player");
            GuiMessenger.Unequip(Asset.contents[0], new System.Action(WaitPlayerHint));
        }
        /// <summary>
        /// Both ShowPlayerHint and ShowMarkerHint continue here, so both chains end in
        /// FinishPlayerHint with movement disabled.
        /// </summary>
        private void WaitPlayerHint()
        {
            DelayedInvokeQueued(1191f, new System.Action(ShowPlayerHintNext));
        }
        private void ShowPlayerHintNext()
        {
            GuiMessenger.Unequip(Asset.contents[1], new System.Action(FinishPlayerHint));
        }
        private void FinishPlayerHint()
        {
            DisposeMacro();
            Singleton<PlayerController>.Instance2.SetMovementEnabled(false);
        }
        private void ShowDragHint()
        {
            Debug.Log("DragEnded");
            GuiMessenger.Unequip(Asset.contents[1], new System.Action(WaitDragHint));
        }
        /// <summary>
        /// Both ShowDragHint and ShowAvatarHint continue here.
        /// </summary>
        private void WaitDragHint()
        {
            DelayedInvokeFourth(1755f, new System.Action(ShowDragHintNext));
        }
        /// <summary>
        /// Reached from WaitDragHint and from WaitTimeScaleHint, so the drag, avatar and time-scale
        /// chains all finish in FinishDragHint.
        /// </summary>
        private void ShowDragHintNext()
        {
            GuiMessenger.Equip(Asset.contents[0], new System.Action(FinishDragHint));
        }
        private void FinishDragHint()
        {
            DisposeMacro();
            Singleton<PlayerController>.Instance2.SetMovementEnabled(false);
        }
        private void ShowTimeScaleHint()
        {
            Debug.Log("Time Scale set: {0}");
            GuiMessenger.Unequip(Asset.contents[1], new System.Action(WaitTimeScaleHint));
        }
        private void WaitTimeScaleHint()
        {
            // The time-scale chain has no second GuiMessenger step or finish step of its own.
            // After DelayedInvokeQueued with 1838f, it joins the drag chain at ShowDragHintNext.
            DelayedInvokeQueued(1838f, new System.Action(ShowDragHintNext));
        }
        private void ShowEnableHint()
        {
            Debug.Log("Enable");
            GuiMessenger.Equip(Asset.contents[1], new System.Action(WaitEnableHint));
        }
        /// <summary>
        /// Both ShowEnableHint and ShowTutorialHintAlt continue here, with 538f through
        /// DelayedInvokeFourth.
        /// </summary>
        private void WaitEnableHint()
        {
            DelayedInvokeFourth(538f, new System.Action(ShowEnableHintNext));
        }
        private void ShowEnableHintNext()
        {
            GuiMessenger.Sell(Asset.contents[1], new System.Action(FinishEnableHint));
        }
        /// <summary>
        /// Unlike the movement chains, this one ends by calling SetControlsEnabled(true).
        /// </summary>
        private void FinishEnableHint()
        {
            DisposeMacro();
            Singleton<PlayerController>.Instance2.SetControlsEnabled(true);
        }
        private void ShowMarkerHint()
        {
            Debug.Log("x");
            // Has no wait step of its own: after Sell on entry 0 it joins the player chain at
            // WaitPlayerHint and ends with movement disabled.
            GuiMessenger.Sell(Asset.contents[0], new System.Action(WaitPlayerHint));
        }
        private void ShowAvatarHint()
        {
            Debug.Log("avatar_url");
            // Uses Refresh on entry 0 and then joins the drag chain at WaitDragHint, so it ends in
            // FinishDragHint.
            GuiMessenger.Refresh(Asset.contents[0], new System.Action(WaitDragHint));
        }
        private void ShowTutorialHint()
        {
            Debug.Log("Creat Tutorial");
            GuiMessenger.Sell(Asset.contents[0], new System.Action(WaitTutorialHint));
        }
        private void WaitTutorialHint()
        {
            // Uses the plain DelayedInvoke with 0.1f, the smallest delay value in this class.
            DelayedInvoke(0.1f, new System.Action(ShowTutorialHintNext));
        }
        private void ShowTutorialHintNext()
        {
            // The finish step is written inline as a lambda; its body matches FinishDragHint, so
            // this chain leaves movement disabled.
            GuiMessenger.Sell(Asset.contents[1], new System.Action(() =>
            {
                DisposeMacro();
                Singleton<PlayerController>.Instance2.SetMovementEnabled(false);
            }));
        }
        private void ShowTutorialHintAlt()
        {
            Debug.Log("Creat Tutorial");
            // Logs the same text as ShowTutorialHint, but calls Refresh on entry 1 and continues
            // into the enable chain. It therefore ends with controls enabled rather than movement
            // disabled.
            GuiMessenger.Refresh(Asset.contents[1], new System.Action(WaitEnableHint));
        }
        private void ShowSkillHint()
        {
            Debug.Log("Используеться скилл");
            // The only chain that starts with Upgrade. Its flow is: Upgrade on entry 0, wait 399f
            // through DelayedInvoke, Sell on entry 0, then FinishSkillHint.
            GuiMessenger.Upgrade(Asset.contents[0], new System.Action(WaitSkillHint));
        }
        private void WaitSkillHint()
        {
            DelayedInvoke(399f, new System.Action(ShowSkillHintNext));
        }
        private void ShowSkillHintNext()
        {
            GuiMessenger.Sell(Asset.contents[0], new System.Action(FinishSkillHint));
        }
        /// <summary>
        /// Same ending as FinishEnableHint: dispose first, then enable controls.
        /// </summary>
        private void FinishSkillHint()
        {
            DisposeMacro();
            Singleton<PlayerController>.Instance2.SetControlsEnabled(true);
        }
        private void ShowAssetHint()
        {
            Debug.Log("Asset");
            // The asset chain runs Refresh on entry 1, waits 968f through DelayedInvokeFourth,
            // calls Equip on entry 0 and then FinishAssetHint.
            GuiMessenger.Refresh(Asset.contents[1], new System.Action(WaitAssetHint));
        }
        private void WaitAssetHint()
        {
            DelayedInvokeFourth(968f, new System.Action(ShowAssetHintNext));
        }
        private void ShowAssetHintNext()
        {
            GuiMessenger.Equip(Asset.contents[0], new System.Action(FinishAssetHint));
        }
        private void FinishAssetHint()
        {
            // Like EnableMovement, this leaves movement enabled after disposing the macro.
            DisposeMacro();
            Singleton<PlayerController>.Instance2.SetMovementEnabled(true);
        }
    }
}
