using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using Telravo;
using Telravo.RuntimeConsole;
using Defense.Core.Assets;
using Defense.Core;
using Defense.LevelUp;

namespace Defense.LevelGame
{
    /// <summary>
    /// 레벨 게임을 플레이하기 위한 LevelGame Controller
    /// </summary>
    public partial class LevelController : Singleton<LevelController>, IRuntimeConsoleHandler
    {
        #region Coroutines

        /// <summary>
        /// 1초 후 룬 변경 이벤트를 호출하는 코루틴
        /// </summary>
        private IEnumerator StartingLevelGame(RunaAsset pRuna)
        {
            // This wait uses scaled time, so while Time.timeScale is zero the event stays pending.
            yield return new WaitForSeconds(1f);
            // Sends the rune passed when the coroutine started, even if another was chosen during
            // the wait.
            OnRunaChanged.Invoke(pRuna);
        }

        #endregion
    }
}
