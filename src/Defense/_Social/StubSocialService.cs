using System;
using UnityEngine;

namespace Defense._Social
{
    /// <summary>
    /// Implements the social service with no platform behind it: each method either writes a fixed
    /// message to the Unity console, invokes the supplied callback immediately with a constant
    /// result, or returns a constant flag, so callers can run their success and failure paths
    /// without a live connection.
    /// </summary>
    public class StubSocialService : SocialServiceBase
    {
        /// <summary>
        /// Reports success at once, on the caller's thread, before this method returns; a null
        /// delegate throws NullReferenceException, as with every callback-taking method here.
        /// </summary>
        public void InvokeSuccessCallback(Action<bool> showTapjoyOfferwall) { showTapjoyOfferwall(true); }
        /// <summary>
        /// Hands both values to Debug.LogFormat as format arguments against a fixed format string.
        /// </summary>
        public void LogItemAdFormat(int postScore, string leaderboardId) { Debug.LogFormat("ItemAdsGUI", postScore, leaderboardId); }
        public void LogStars() { Debug.Log("stars"); }
        /// <summary>
        /// Logs and then reports false, so the caller's failure branch runs next.
        /// </summary>
        public void RejectNonEquipmentItems(Action<bool> handleLoginFailure) { Debug.Log("NotEquipmentItems"); handleLoginFailure(false); }
        public void LogMPrefix() { Debug.Log(" M:"); }
        public void LogBrokenWeaponListEmpty() { Debug.Log("список сломанного оружия не должен быть пустым"); }
        public void LogDebugSaveUnsupported() { Debug.Log("Debug saveds not iplemantation on editor"); }
        public void LogDeleteSave() { Debug.Log("Delete Save"); }
        /// <summary>
        /// Like the other log-then-callback methods, the message is written before the callback
        /// runs, so it appears ahead of anything the callback logs.
        /// </summary>
        public void LogAppearFailed(Action<bool> onLoaded) { Debug.Log("appear"); onLoaded(false); }
        /// <summary>
        /// The callback-only methods differ only in the constant they pass: true for the Succeed,
        /// Confirm, Accept and Approve variants, false for the Fail, Decline, Deny, Cancel, Reject,
        /// Refuse, Dismiss and Abort variants.
        /// </summary>
        public void NotifyFailure(Action<bool> onLoaded) { onLoaded(false); }
        /// <summary>
        /// Reports a save as completed (true) without storing anything.
        /// </summary>
        public void LogSaveGameSucceeded(Action<bool> okSaveAction) { Debug.Log("Save Game"); okSaveAction(true); }
        public void NotifyFailureSilently(Action<bool> callback) { callback(false); }
        public void LogHero() { Debug.Log("Hero"); }
        /// <summary>
        /// The value is joined to the fixed text by plain concatenation, with no formatting
        /// applied.
        /// </summary>
        public void LogValueAppended(string value) { Debug.Log(". Значение " + value); }
        public void LogTestFloatCollection() { Debug.Log("Test Float Collection. "); }
        public void LogUnlock() { Debug.Log("Unlock"); }
        public void LogModeLabel() { Debug.Log("Mode: "); }
        public void LogXmlLoaded(string value) { Debug.Log("XML {0} has been successfully loded." + value); }
        public void LogLowFps(string value) { Debug.Log("lowFPS" + value); }
        public void LogCloseAndFail(Action<bool> callback) { Debug.Log("Close"); callback(false); }
        public void LogAchievementUnlocked(string value) { Debug.Log("SOCIAL: Unlock Achievement " + value); }
        public void FailSilently(Action<bool> processDone) { processDone(false); }
        public void SucceedSilently(Action<bool> callback) { callback(true); }
        public void FailWithoutLog(Action<bool> callback) { callback(false); }
        /// <summary>
        /// Returns false while IsReady, IsLoggedIn, IsConnected and IsInitialized all return true,
        /// so code that checks only readiness proceeds even though this reports the platform as
        /// unsupported.
        /// </summary>
        public bool IsPlatformSupported() { return false; }
        public void LogComboKillsNotAssigned() { Debug.Log("Комбо для килсов должны быть назначенны"); }
        /// <summary>
        /// The comparison of two literals is a constant, so this always returns true.
        /// </summary>
        public bool IsReady() { return true == true; }
        public void LogItem02Id() { Debug.Log("item_02_id"); }
        public void LogFreeChestGeneratorMissing() { Debug.Log("Генератор бесплатного сундука должен быть назначен"); }
        public void LogOnehandCombo2() { Debug.Log("Onehand_combo_2"); }
        /// <summary>
        /// Compares two different literals, so it always returns false; the same holds for
        /// IsAdFree, IsTrialExpired, IsSyncPending and IsGuestSession.
        /// </summary>
        public bool HasPendingSave() { return false == true; }
        public void LogHealthFailure(Action<bool> callback) { Debug.Log("HP"); callback(false); }
        public void CompleteWithFailure(Action<bool> callback) { callback(false); }
        public void LogHealthAndReject(Action<bool> callback) { Debug.Log("HP"); callback(false); }
        public void LogWeaponDamageFailure(Action<bool> showDtailInfPanel) { Debug.Log("GUI@weapon_props_damage"); showDtailInfPanel(false); }
        public void ConfirmSuccess(Action<bool> onBonusNotLoaded) { onBonusNotLoaded(true); }
        public void ConfirmSuccessQuietly(Action<bool> callback) { callback(true); }
        public void DeclineSilently(Action<bool> callback) { callback(false); }
        public void AcceptSilently(Action<bool> callback) { callback(true); }
        public void DeclineQuietly(Action<bool> callback) { callback(false); }
        public bool IsLoggedIn() { return true == true; }

        public void LogTimeManagerDisplay() { Debug.Log("Показать информацию таймменеджера"); }
        public void LogDisplaySaveUnsupported() { Debug.Log("Display saveds not iplemantation on editor"); }
        /// <summary>
        /// Like LogItemAdFormat, passes the number and text to Debug.LogFormat as format arguments
        /// against a fixed format string.
        /// </summary>
        public void LogClientFormatted(int value, string text) { Debug.LogFormat("Client", value, text); }
        public void DenyWithoutLog(Action<bool> callback) { callback(false); }
        /// <summary>
        /// Logs its message and then passes true, not false, to the callback.
        /// </summary>
        public void LogLoadingSpriteMissing(Action<bool> callback) { Debug.Log("Спрайт лоадинга должен быть назначен"); callback(true); }
        public void LogChestRewardMissing(string value) { Debug.Log("Генератор наград сундука должен быть назначен" + value); }
        public bool IsAdFree() { return false == true; }
        public void RejectAll(Action<bool> callback) { callback(false); }
        /// <summary>
        /// Reports a load as completed (true); no data is read, so callers receive no loaded state.
        /// </summary>
        public void LogLoadGameSucceeded(Action<bool> callback) { Debug.Log("Load Game"); callback(true); }
        /// <summary>
        /// The message begins with a carriage return and line feed, so its text starts on a new
        /// line in the console.
        /// </summary>
        public void LogRootDelay(Action<bool> callback) { Debug.Log("\r\nRoot Delay: "); callback(true); }
        public void DenyAndCancel(Action<bool> callback) { callback(false); }
        public void DismissSilently(Action<bool> callback) { callback(false); }
        /// <summary>
        /// Logs its message and reports false, so the caller takes its failure path.
        /// </summary>
        public void LogAdSupplyMissing(Action<bool> callback) { Debug.Log("Генератор рассходников за рекламу должен быть назначен"); callback(false); }
        public void LogGameTitle() { Debug.Log("<b>GAME:</b> {0}"); }
        public void CancelSilently(Action<bool> callback) { callback(false); }
        public void LogPercentAndConfirm(Action<bool> callback) { Debug.Log("%"); callback(true); }
        public bool IsConnected() { return true == true; }
        public bool IsInitialized() { return true == true; }
        public void CancelQuietly(Action<bool> callback) { callback(false); }
        public void ApproveSilently(Action<bool> callback) { callback(true); }
        public bool IsTrialExpired() { return false == true; }
        public void RefuseSilently(Action<bool> callback) { callback(false); }
        public void ApproveQuietly(Action<bool> callback) { callback(true); }
        /// <summary>
        /// Fills the format's two placeholders in order; for example, score 500 with boardId
        /// "weekly" prints "SOCIAL: Post 500 score to weekly leaderboard".
        /// </summary>
        public void LogLeaderboardScore(int score, string boardId) { Debug.LogFormat("SOCIAL: Post {0} score to {1} leaderboard", score, boardId); }
        public bool IsSyncPending() { return false == true; }
        public void AbortSilently(Action<bool> callback) { callback(false); }
        public void LogTokensConfirm(Action<bool> callback) { Debug.Log("tokens"); callback(true); }
        public void AbortQuietly(Action<bool> callback) { callback(false); }
        public bool IsGuestSession() { return false == true; }
        /// <summary>
        /// The last of the approve variants: it passes true without logging, so callers cannot tell
        /// it from the other silent success methods.
        /// </summary>
        public void ApproveWithoutLog(Action<bool> callback) { callback(true); }
    }
}
