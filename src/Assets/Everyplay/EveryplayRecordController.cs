/*
 * Ties Everyplay screen recording to level events. When recording is supported, enabled and no
 * upload is underway, Start subscribes to the wave-cleared, level-ended and level-ready events;
 * otherwise it hides the record button. A cleared wave starts a recording if none is running.
 * Level end or level ready writes replay metadata and then stops the recording after a realtime
 * delay. OnDestroy stops any active recording, marks the replay unavailable and unsubscribes.
 */
using UnityEngine;
using System.Collections;
using Defense.LevelGame;

namespace Defense._Everyplay
{
	public class EveryplayRecordController : MonoBehaviour {
		public GameObject RecordButton;
		
		/// <summary>
		/// Written as "version" in both metadata paths.
		/// </summary>
		public const int MetadataVersion = 3;
		
		private void Start () {
			if (Everyplay.IsRecordingSupported() && EveryplayController.IsEnableRecording() && !EveryplayController.IsUploading)
			{
				LevelController.OnWaveCleared.AddListener(this.StartRecordingEveryplayEvent);
				LevelController.OnLevelEnded.AddListener(this.FailedLevelWithRecordingEveryplayEvent);
				LevelController.LevelReady.AddListener(this.PassedLevelWithRecordingEveryplayEvent);
			}
			else
			{
				// Without the listeners nothing would ever record, so the button is hidden.
				this.RecordButton.SetActive(false);
			}
		}
		
		private void OnDestroy()
		{
			if(Everyplay.IsRecording())
			{
				Everyplay.StopRecording();
				// A recording cut short by destruction is flagged so it is not offered as a
				// replay.
				EveryplayController.MakeReplayAsUnavalible();
			}
			
			// The level events are static, so removing these keeps them from calling into a
			// destroyed component.
			LevelController.OnWaveCleared.RemoveListener(this.StartRecordingEveryplayEvent);
			LevelController.OnLevelEnded.RemoveListener(this.FailedLevelWithRecordingEveryplayEvent);
			LevelController.LevelReady.RemoveListener(this.PassedLevelWithRecordingEveryplayEvent);
		}
		
		private void StartRecordingEveryplayEvent()
		{
			if (!Everyplay.IsRecording())
			{
				Everyplay.StartRecording();
			}
		}

		private void PassedLevelWithRecordingEveryplayEvent()
		{
			// A running level takes the infinity path, which names the level via the lock system
			// and adds difficulty; otherwise the localized level asset name is used.
			if(Telravo.Singleton<LevelController>.Instance2.IsLevelRunning)
				SetPassedInfinityLevelMetadata(true);
			else
				SetPassedWithoutMetadata(true);

			StartCoroutine(CompletelyWaitAndMakeReplayAsAvalible());
		}
		
		private void FailedLevelWithRecordingEveryplayEvent()
		{
			if(Telravo.Singleton<LevelController>.Instance2.IsLevelRunning)
				SetPassedInfinityLevelMetadata(false);
			else 
				SetPassedWithoutMetadata(false);

			StartCoroutine(CompletelyWaitAndMakeReplayAsAvalible());
		}

		private void SetPassedInfinityLevelMetadata(bool win)
		{
			string levelName = Telravo.Singleton<LevelUp.LevelUpManager>.Instance2.Profile.GetLevelNameForLockSystem(true);
			
			Everyplay.SetMetadata("level",levelName);
			Everyplay.SetMetadata("player", Telravo.Singleton<LevelUp.LevelUpManager>.Instance2.GetTotalSpentPoints());
			Everyplay.SetMetadata("win", win);
			Everyplay.SetMetadata("version", MetadataVersion);
			Everyplay.SetMetadata("difficulty", Telravo.Singleton<LevelUp.LevelUpManager>.Instance2.Profile.Difficulty);
			
			// Stars are written only for a win.
			if(win)
				Everyplay.SetMetadata("stars",Telravo.Singleton<LevelController>.Instance2.Energy.AmountOfWonStars());
		}
		private void SetPassedWithoutMetadata(bool win)
		{
			string levelName = Telravo.LocalizationManager.GetTextByTag(Telravo.Singleton<LevelController>.Instance2.LevelAsset.name_tag, true);
			
			Everyplay.SetMetadata("level",levelName);
			Everyplay.SetMetadata("player", Telravo.Singleton<LevelUp.LevelUpManager>.Instance2.GetTotalSpentPoints());
			Everyplay.SetMetadata("win", win);
			Everyplay.SetMetadata("version", MetadataVersion);
			
			if(win)
				Everyplay.SetMetadata("stars",Telravo.Singleton<LevelController>.Instance2.Energy.AmountOfWonStars());
		}

		#region Base
		private IEnumerator CompletelyWaitAndMakeReplayAsAvalible()
		{
			// Realtime waiting ignores Time.timeScale, so the delay still ends while the game is
			// paused at scale 0.
			yield return new WaitForSecondsRealtime(GameConfig.ScaledIntervalSeconds);

			if(Everyplay.IsRecording())
			{
				Everyplay.StopRecording();               
			}  
		}
		#endregion
	}
}
