using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Telravo;
using Sounds;
using Telravo.ABTestSystem;
using Telravo.AdvertisementSystem;
using Telravo.AnalyticSystem;
using Telravo.AnalyticSystem.Events;
using Telravo.ClientPlayer;
using Telravo.ClientServerController;
using Telravo.GameConstants;
using Telravo.LogSystem;
using Telravo.SceneManager;
using Telravo.ServerClientCommunication;
using Telravo.ServerClientCommunication.Lootbox;
using Telravo.SettingsContainer;
using Telravo.ShopSystem;
using Telravo.ShopSystem.Bundles;
using Telravo.ShopSystem.LootBoxes;
using Telravo.StorageSystem;
using Telravo.TowersData;
using Telravo.UserTutor;
using DefaultNamespace;
using Telravo.UISystem.PopupBlockingSystem;
using Telravo.RemoteLevels;
using Telravo.Languages.Local;
using Telravo.Languages;
using Telravo.Defense.LevelGame.Player;
using Telravo.ServerClientCommunication.Quests;
using Telravo.CampaignSystem;
using Telravo.Localization;
using Telravo.Defense.LevelGame.EnemyConfigs;
using Telravo.Defense.LevelGame.StartChance;
using Telravo.Defense.LevelGame.Way;
using Telravo.Defense.LevelGame.Waves;
using Telravo.Defense.LevelGame.Flamethrower;
using Telravo.ViewManagementSystem;
using Telravo.ViewManagementSystem.Loader;
using Telravo.Economy;
using Telravo.EventRules.Core;
using Telravo.Ballistic;
using Telravo.FrozenGameError;
using Telravo.FrozenGameError.Protectors;
using Telravo.InstaTipsForNewbies;
using Telravo.TowersData.StageMechanics;
using Telravo.WindowsStoreSupport;
using Telravo.ClientServerController.DataAdapters;
using Telravo.Defense.LevelGame.Portals;
using Telravo.Defense.LevelGame.EventRules.PortalEvents;
using Telravo.Defense.LevelGame.Monobehaviours;
using Telravo.CrossPromo;
using Telravo.TowersData.Grade;
using Telravo.UISystem.Loader;
using Telravo.VR;
using Telravo.Payments;
using Telravo.Language;
using TDLocalization;
using Telravo.ComponentsValidation;
using Telravo.ItemsMergeSystem;
using Telravo.TowersData.AmmoComponent;
using Telravo.BadNetworkExceptionHandle;
using Telravo.TeamSystem;
using Telravo.AnalyticSystem.ErrorReporting;
using Telravo.Identity;
using Telravo.TowerSystem;
using StorageSystem.UserData;
using Telravo.BattleSync;
using Telravo.TDLog;
using Telravo.UISystem.OverlayViewSystem;
using Telravo.UISystem.Notification;
using Telravo.Notification;
using Telravo.Defense.LevelGame.RandomCube;
using Telravo.UISystem.SceneActivateSystem;
using Telravo.ProceduralGeneration;
using Telravo.Defense.LevelGame.Components.PlayerPath;
using Telravo.TDGroundRendering;
using Telravo.Defense.LevelGame.Blackmarket;
using System.Linq;
using Actors.TowerGroups.HeroTower;
using Telravo.RemoteConfig;
using Telravo.Helpers;
using Debug = UnityEngine.Debug;
using Telravo.Gamepasses;
using Telravo.Defense.LevelGame.Endless;
using Telravo.DeferedActionsSystem;
using Telravo.NotificationSystem;
using Telravo.SocialNetworkService;
using Telravo.Defense.LevelGame.UI;
using Telravo.RuntimeConsole;
using myNamespace;
using Telravo.Defense.LevelGame.RuleEvents;
using Telravo.Defense.LevelGame.RuleEvents.Rules;
using Data.Events;
using Defense.LevelGame.Warning;
using Telravo.BallisticReload.Temporary;
using Defense.LevelGame.Data.Events;
using Defense.LevelGame.Warning.LevelBounds;
using Telravo.Commands;

namespace Defense.LevelGame
{
    public partial class LevelController : Telravo.Singleton<LevelController>, Telravo.RuntimeConsole.IRuntimeConsoleHandler
    {
		IEnumerator TrumpetGameOverRoutine()
		{
			yield return new WaitForSeconds(1f);
			Telravo.Singleton<PlayerController>.Instance2.FOGOLEFBKAC(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().gameTrumpet, false);
			StartCoroutine(GameOverRoutine());
		}

		IEnumerator EWaitForNextWave()
		{
			WaveIndex++;
			if (WaveIndex < LevelAsset.waves.Count)
			{
				StartWave(LevelAsset.waves[WaveIndex].wave[0]);
				yield return new DelayInstruction(LevelAsset.waves[WaveIndex].wave[0].time);
				OnWaveStarted.Invoke();
				if (!IsLevelRunning)
				{
					StartCoroutine("EWaitForNextWave");
				}
			}
		}
    }
}
