/*
 * Shows the top winning Everyplay replays for the current level and mirrors the local recorder's
 * state in a dialog. Awake fires a popup trigger, sets the title, wires the buttons, sends a
 * search request and subscribes to EveryplayController.StateChanged. OnSearchReady stores the
 * parsed results in records and adds one prefab item per result under ReplayListRoot. Each frame,
 * Update reads records to show loading or empty text and, while the upload panel is visible, sizes
 * the progress bar from EveryplayController.UploadProgress. Several lifecycle overrides measure
 * the bar width into _progressLenth, which Update uses for that sizing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Telravo;
using Defense.Core.Assets;
using Telravo.Serialized;
using Defense.GUI;
using Defense._Everyplay;
using Defense;

namespace Defense
{
	namespace _Everyplay
	{
		public class EveryplaySettingGUI : DialogWindowsController
		{
			public const string GameId = "YOUR_EVERYPLAY_GAME_ID";
			/// <summary>
			/// Sent as the limit parameter of the search query, so at most this many replay items
			/// are requested.
			/// </summary>
			public const int ResultLimit = 3;

			[Header("general")]
			/// <summary>
			/// General everyplay open popup button
			/// </summary>
			public Button ShowReplayButton;

			/// <summary>
			/// Stop recording
			/// </summary>
			public Button RecordButton;

			/// <summary>
			/// General close popup button
			/// </summary>
			public Button BackButton;

			[Header("Top Replays")]
			/// <summary>
			/// Loading or empty status of the top replays list
			/// </summary>
			public Text StatusText;

			/// <summary>
			/// locate in popup title about level
			/// </summary>
			public Text TitleText;

			/// <summary>
			/// scroll content
			/// </summary>
			public GameObject ReplayListRoot;

			/// <summary>
			/// replay item prefab
			/// </summary>
			public EveryplayReplayContainerGUI ReplayItemPrefab;

			/// <summary>
			/// empty or loading indicator game object
			/// </summary>
			public GameObject StatusPanel;

			[Header("Share")]
			/// <summary>
			/// Share last replay button
			/// </summary>
			public Button ShareButton;

			/// <summary>
			/// Play last replay button
			/// </summary>
			public Button PlayLastButton;

			[Header("Upload")]
			public Image UploadProgressBar;

			/// <summary>
			/// Upload procentage text
			/// </summary>
			public Text UploadProgressText;

			[Header("EnableReplay")]
			/// <summary>
			/// Start recording
			/// </summary>
			public Button EnableReplayButton;

			[Header("GUI")]
			public GameObject RecordingPanel;
			public GameObject UploadPanel;
			public GameObject ReadyPanel;
			public GameObject ProcessingPanel;
			public GameObject ErrorPanel;

			/// <summary>
			/// Stays null until a search response is parsed; GetStatusText treats null as loading
			/// and an empty list as no results.
			/// </summary>
			private List<object> records;
			/// <summary>
			/// Full width of the upload bar; while it is 0, Update's offset is 0 and the bar is not
			/// shortened.
			/// </summary>
			private float _progressLenth;

			/// <summary>
			/// Used as the BackButton listener: hides the level HUD before loading the main menu
			/// scene.
			/// </summary>
			private static void GoToMainMenu()
			{
				GuiMessenger.HideLevelHud();
				Telravo.Singleton<Telravo.Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
			}

			public virtual void OnDialogOpened()
			{
				base.StartBackRoutine();
				_progressLenth = this.UploadProgressBar.GetComponent<RectTransform>().rect.width;
			}

			private void Awake()
			{
				var trowIAPPopup = Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().everyplayPopupTrigger;
				PlayerStateChecks.FireTriggerNow(trowIAPPopup);
				LevelAsset levelOverAsset = Singleton<AssetDataBaseManager>.Instance2.GetCurrentLevel();
				StringLocalizationAsset levelName = levelOverAsset.name_tag;
				// The title uses the false variant of the level name tag, while the search below
				// uses the true variant.
				TitleText.text = LocalizationManager.GetTextByTag(levelName, false);
				ShowReplayButton.onClick.AddListener(Everyplay.Show);
				ShareButton.onClick.AddListener(Everyplay.ShowSharingModal);
				PlayLastButton.onClick.AddListener(Everyplay.PlayLastRecording);
				BackButton.onClick.AddListener(GoToMainMenu);
				EnableReplayButton.onClick.AddListener(EnableRecording);
				RecordButton.onClick.AddListener(DisableRecording);
				string curr = LocalizationManager.GetTextByTag(levelName, true);
				// Spaces are replaced so the level name can be placed in the request's query
				// string.
				curr = curr.Replace(" ", "%20");
				// Asks for videos whose metadata.level equals the name and metadata.win is "true",
				// sorted by version descending, player ascending, stars descending, then likes
				// descending; the reply goes to OnSearchReady or OnSearchFailed.
				Everyplay.MakeRequest
				(
					"get",
					"search?game_id=" + GameId + "&filter={\"metadata.level\":\"" + curr + "\",\"metadata.win\":\"true\"}&sort={\"metadata.version\":\"desc\",\"metadata.player\":\"asc\",\"metadata.stars\":\"desc\",\"likes_count\":\"desc\"}&type=video&limit=" + ResultLimit,
					null,
					OnSearchReady,
					OnSearchFailed
				);
				EveryplayController.StateChanged.AddListener(UpdateEvRecordingStatus);
				// Called once after subscribing so the panels match the current state without
				// waiting for the first change.
				UpdateEvRecordingStatus();
			}

			private void Update()
			{
				string text = GetStatusText();
				if (string.IsNullOrEmpty(text))
				{
					StatusPanel.SetActive(false);
				}
				else
				{
					StatusText.text = text;
					StatusPanel.SetActive(true);
				}
				if (UploadPanel.activeSelf)
				{
					// With a 200-wide bar and progress 0.25, offsetMax.x = -(0.75 × 200) = -150,
					// leaving 50 visible.
					UploadProgressBar.rectTransform.offsetMax = new Vector2((0f - (1f - EveryplayController.UploadProgress)) * _progressLenth, 0f);
					// The cast truncates, so 0.999 shows as 99%.
					UploadProgressText.text = (int)(EveryplayController.UploadProgress * 100f) + "%";
				}
			}

			/// <summary>
			/// Only logs; records stays null, so the status text keeps showing loading.
			/// </summary>
			private void OnSearchFailed(string error)
			{
				Debug.Log("Search request error " + error);
			}

			public virtual void HideBackButtonOnShow()
			{
				GuiMessenger.HideHudElements();
				Telravo.Singleton<Telravo.Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
			}

			public override void CloseButton()
			{
				GuiMessenger.HideLevelHud();
				Telravo.Singleton<Telravo.Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
			}

			public virtual void ClearOnShowHook()
			{
				base.RunMainRoutine();
				_progressLenth = this.UploadProgressBar.GetComponent<RectTransform>().rect.width;
			}

			public override void DestroyViewOnClose()
			{
				base.StartBackRoutine();
				_progressLenth = this.UploadProgressBar.GetComponent<RectTransform>().rect.width;
			}

			private void OnSearchReady(string json)
			{
				// Unity's equality reports a destroyed object as null, so a response arriving
				// after the dialog is gone is ignored.
				if (this == null)
				{
					return;
				}
				// The foreach casts each element to a dictionary, so every result is expected to
				// be a JSON object.
				this.records = (EveryplayMiniJSON.Json.Deserialize(json)) as List<object>;
				foreach (Dictionary<string, object> dataRecord in this.records)
				{
					AddRecord(dataRecord);
				}
			}

			public override void Start() {
				base.Start();
				_progressLenth = this.UploadProgressBar.GetComponent<RectTransform>().rect.width;
			}

			public virtual void ClearOnPauseHook()
			{
				GuiMessenger.HideLevelHud();
				Telravo.Singleton<Telravo.Loader>.Instance2.NLFHHJFMOEL(GameConfig.MainMenuSceneName, true);
			}

			public virtual void ClearOnEnableHook()
			{
				base.RunMainRoutine();
				_progressLenth = this.UploadProgressBar.GetComponent<RectTransform>().rect.width;
			}

			public override void UnregisterBackButtonOnHide()
			{
				base.StartNoticeCoroutine();
				_progressLenth = this.UploadProgressBar.GetComponent<RectTransform>().rect.width;
			}

			/// <summary>
			/// Both toggles only pass the flag to EveryplayController; panel changes come through
			/// UpdateEvRecordingStatus.
			/// </summary>
			private static void EnableRecording()
			{
				EveryplayController.SetEnableRecording(true);
			}

			private static void DisableRecording()
			{
				EveryplayController.SetEnableRecording(false);
			}

			private void UpdateEvRecordingStatus()
			{
				ReplayStatus replayStatus = EveryplayController.GetReplayStatus();
				// At most one status panel is active; a status outside these five hides them all.
				RecordingPanel.SetActive(replayStatus == ReplayStatus.Recording);
				UploadPanel.SetActive(replayStatus == ReplayStatus.Uploading);
				ReadyPanel.SetActive(replayStatus == ReplayStatus.Ready);
				ProcessingPanel.SetActive(replayStatus == ReplayStatus.Processing);
				ErrorPanel.SetActive(replayStatus == ReplayStatus.Error);
				// The record button is hidden while a replay is processing or in error.
				RecordButton.gameObject.SetActive(replayStatus != ReplayStatus.Processing && !(replayStatus == ReplayStatus.Error));
			}

			/// <summary>
			/// An empty string tells Update to hide the status panel.
			/// </summary>
			private string GetStatusText()
			{
				if (records == null)
				{
					return LocalizationManager.GetTextByTag("everyplay@top_status_loading", false);
				}
				if (records.Count == 0)
				{
					return LocalizationManager.GetTextByTag("everyplay@top_status_empty", false);
				}
				return string.Empty;
			}

			private void AddRecord(Dictionary<string, object> record)
			{
				EveryplayReplayContainerGUI everyplayReplayContainerGUI = Instantiate<EveryplayReplayContainerGUI>(ReplayItemPrefab);
				// Passing false keeps the prefab's local layout instead of its world position, so
				// it fits the scroll content.
				everyplayReplayContainerGUI.transform.SetParent(ReplayListRoot.transform, false);
				everyplayReplayContainerGUI.SetAsset(record);
			}

		}
	}
}
